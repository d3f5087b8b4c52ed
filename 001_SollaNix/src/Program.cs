/*
 * Starts the Windows Forms app: it sets up visual styles and text rendering, registers the main
 * form, a client service and a transient Facturar form, then resolves Principal from the built
 * provider and runs it as the main window. The provider is disposed once that window closes.
 */
using SollaNix.Formularios;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace SollaNix
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ServiceCollection services = new();
            ConfigureServices(services);

            using ServiceProvider serviceProvider = services.BuildServiceProvider();
            var form1 = serviceProvider.GetRequiredService<Principal>();
            Application.Run(form1);
        }
        private static void ConfigureServices(ServiceCollection services)
        {
            services.AddScoped<Principal>();
            // No HttpClient is registered in this collection, so the container builds
            // ClientesServices through its parameterless constructor.
            services.AddScoped<IClientesServices, ClientesServices>();

            services.AddTransient<Facturar>();
        }
    }
}
