/*
 * Drives the package screen and the package repository against the server replacement, each test
 * signing in as admin through Sesion.Iniciar first. The first test picks package 2 on
 * AdministraPaquetes, runs its save handler and reads the message box that Sesion recorded. The
 * second test calls PerfilesRepositorio directly and checks which packages are active and what a
 * run returns or throws.
 */
using System;
using System.Windows.Forms;
using Models;
using Newtonsoft.Json.Linq;
using SollaNix.Formularios;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>AdministraPaquetes: the server packages (SSIS) the administrator runs.</summary>
    public class PaquetesTests
    {
        [Fact]
        public void ProcesarCorreElPaqueteElegidoYCancelarCierra()
        {
            Sesion.Iniciar();
            var f = Sesion.Abrir("AdministraPaquetes");
            var combo = Sesion.Control<ComboBox>(f, "cmbPaquetes");
            // The combo fills asynchronously, so a value set before it has items would select
            // nothing.
            Sesion.Esperar(() => combo.Items.Count > 0);
            combo.SelectedValue = 2;

            Sesion.Llamar(f, "fbtnGrabar_Click", f, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Mensajes.Count > 0);
            Sesion.Control<Button>(f, "fbtnCancelar").PerformClick();

            Assert.Equal(new[] { "Proceso concluido!!" }, Sesion.Mensajes);
            // Cancelar must close the form; a closed non-modal form is disposed.
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void SoloCorreUnPaqueteActivoYQuedaSuHora()
        {
            Sesion.Iniciar();
            var repositorio = new PerfilesRepositorio(Principal.HttpClient);

            var activos = Sesion.Ejecutar(() => repositorio.PaqueteListaActivoAsync<PaqueteDto>(true));
            var corrida = JObject.Parse(Sesion.Ejecutar(() => repositorio.EjecutaPaqueteAsync("1")).Data);
            // Ejecutar rethrows through GetAwaiter().GetResult(), so the repository's own
            // exception and message reach ThrowsAny, not an AggregateException.
            var inactivo = Assert.ThrowsAny<Exception>(() => Sesion.Ejecutar(() => repositorio.EjecutaPaqueteAsync("3")));
            var desconocido = Assert.ThrowsAny<Exception>(() => Sesion.Ejecutar(() => repositorio.EjecutaPaqueteAsync("99")));

            Assert.Equal(new[] { 1, 2 }, activos.ConvertAll(p => p.PaqueteId));
            Assert.Equal(1, (int)corrida["PaqueteId"]);
            Assert.True(DateTime.Now - (DateTime)corrida["FechaHoraInicio"] < TimeSpan.FromMinutes(1));
            Assert.Equal("El paquete Migracion antigua de clientes esta inactivo.", inactivo.Message);
            Assert.Equal("No existe el paquete 99", desconocido.Message);
        }
    }
}
