// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// This file starts the program: it loads semilla.json, opens the main API (port 5080), the
// e-invoicing gateway (port 5081, class Pasarela) and the mail server (port 2525, ServidorSmtp).
// Ports: arguments --api N --sfe N --smtp N, or SOLLANIX_PUERTO_API / _SFE / _SMTP.
// Seed: SOLLANIX_SEMILLA (default semilla.json beside the exe). Mail folder: SOLLANIX_CARPETA_CORREO
// (default "correo" beside the exe). While a file "sin-siat" is beside the exe (or at $SOLLANIX_SIN_SIAT), the
// gateway cannot reach the tax service (see AtenderPasarela).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var carpeta = AppDomain.CurrentDomain.BaseDirectory;
            int puertoApi = Puerto(args, "--api", "SOLLANIX_PUERTO_API", 5080);
            int puertoSfe = Puerto(args, "--sfe", "SOLLANIX_PUERTO_SFE", 5081);
            int puertoSmtp = Puerto(args, "--smtp", "SOLLANIX_PUERTO_SMTP", 2525);
            var rutaSemilla = Environment.GetEnvironmentVariable("SOLLANIX_SEMILLA");
            if (string.IsNullOrEmpty(rutaSemilla)) rutaSemilla = Path.Combine(carpeta, "semilla.json");
            var carpetaCorreo = Environment.GetEnvironmentVariable("SOLLANIX_CARPETA_CORREO");
            if (string.IsNullOrEmpty(carpetaCorreo)) carpetaCorreo = Path.Combine(carpeta, "correo");

            var semilla = (JObject)Json.Leer(File.ReadAllText(rutaSemilla, Encoding.UTF8));
            var api = new ApiPrincipal(semilla);
            var pasarela = new Pasarela(semilla["Pasarela"] as JObject ?? new JObject());

            new ServidorSmtp(puertoSmtp, carpetaCorreo).Iniciar();
            var escuchaApi = Escuchar(puertoApi, api.Atender);
            var escuchaSfe = Escuchar(puertoSfe, (metodo, ruta, cuerpo, autorizacion) => AtenderPasarela(pasarela, metodo, ruta, cuerpo));
            Console.WriteLine($"SollaNix server replacement: API http://127.0.0.1:{puertoApi}/  gateway http://127.0.0.1:{puertoSfe}/  SMTP 127.0.0.1:{puertoSmtp} ({carpetaCorreo})");
            Console.WriteLine("Seed: " + rutaSemilla);
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(escuchaApi); GC.KeepAlive(escuchaSfe);
            return 0;
        }

        private static int Puerto(string[] args, string opcion, string variable, int porDefecto)
        {
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == opcion && int.TryParse(args[i + 1], out var p)) return p;
            return int.TryParse(Environment.GetEnvironmentVariable(variable), out var v) ? v : porDefecto;
        }

        /// <summary>Gateway requests: the JSON from Pasarela with 200, 404 for KeyNotFoundException, else 500.</summary>
        private static Respuesta AtenderPasarela(Pasarela pasarela, string metodo, string ruta, string cuerpo)
        {
            // Switch to try offline invoicing: while the file SOLLANIX_SIN_SIAT (default "sin-siat" beside
            // the exe) exists, the tax service is unreachable and what needs it answers 503.
            var sinSiat = Environment.GetEnvironmentVariable("SOLLANIX_SIN_SIAT");
            if (File.Exists(string.IsNullOrEmpty(sinSiat) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sin-siat") : sinSiat)
                && Pasarela.NecesitaSiat(ruta, cuerpo))
                return new Respuesta(503, Respuesta.Mensaje("Sin conexion con el servicio de impuestos."));
            try { return new Respuesta(200, pasarela.Atender(metodo, ruta, cuerpo)); }
            catch (KeyNotFoundException ex) { return new Respuesta(404, Respuesta.Mensaje(ex.Message)); }
            catch (Exception ex) { return new Respuesta(500, Respuesta.Mensaje(ex.Message)); }
        }

        /// <summary>
        /// One HttpListener on 127.0.0.1:puerto. The handler gets the method, the raw path with its query
        /// (no leading slash), the body text and the Authorization header.
        /// </summary>
        private static HttpListener Escuchar(int puerto, Func<string, string, string, string, Respuesta> manejador)
        {
            var escucha = new HttpListener();
            escucha.Prefixes.Add($"http://127.0.0.1:{puerto}/");
            escucha.Start();
            Task.Run(async () =>
            {
                while (escucha.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await escucha.GetContextAsync(); }
                    catch (Exception) { if (!escucha.IsListening) break; continue; }
                    _ = Task.Run(() => Responder(ctx, manejador));
                }
            });
            return escucha;
        }

        private static void Responder(HttpListenerContext ctx, Func<string, string, string, string, Respuesta> manejador)
        {
            Respuesta r;
            string ruta = ctx.Request.RawUrl ?? "/";
            try
            {
                string cuerpo;
                using (var lector = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) cuerpo = lector.ReadToEnd();
                if (ruta.StartsWith("http", StringComparison.OrdinalIgnoreCase)) ruta = new Uri(ruta).PathAndQuery;
                r = manejador(ctx.Request.HttpMethod, ruta.TrimStart('/'), cuerpo, ctx.Request.Headers["Authorization"]);
            }
            catch (Exception ex) { r = new Respuesta(500, Respuesta.Mensaje(ex.Message)); }
            try
            {
                if (Environment.GetEnvironmentVariable("SOLLANIX_TRAZA") == "1")
                    Console.WriteLine($"{DateTime.Now:HH:mm:ss} {ctx.Request.HttpMethod} {ruta} -> {r.Estado}");
                var bytes = Encoding.UTF8.GetBytes(r.Cuerpo ?? "");
                ctx.Response.StatusCode = r.Estado;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception ex) { Console.WriteLine("Reply failed: " + ex.Message); }
        }
    }

    /// <summary>HTTP status and JSON body of one reply.</summary>
    public class Respuesta
    {
        public int Estado;
        public string Cuerpo;
        public Respuesta(int estado, string cuerpo) { Estado = estado; Cuerpo = cuerpo; }
        public static string Mensaje(string texto) => new JObject { ["Message"] = texto }.ToString(Newtonsoft.Json.Formatting.None);
    }
}
