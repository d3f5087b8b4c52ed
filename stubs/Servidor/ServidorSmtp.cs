// Part of the server replacement for SollaNix's e-invoicing gateway (a stand-in written from the
// client's calls): the small SMTP server the invoice forms mail through (Sfe_Funciones.EnviaMailSfe:
// SmtpClient with EnableSsl = true, host WHOST_SMPT, port WMAIL_PUERTO, credentials WMAIL_DE /
// WPASSWROD_MAIL). It listens on 127.0.0.1, offers STARTTLS (certificate made and trusted by
// certificado.sh) and AUTH LOGIN / PLAIN, and keeps each message in its own subfolder of the mail
// folder: mensaje.eml (the raw message), sobre.txt (envelope: user, sender, recipients) and every
// attachment decoded from base64 / quoted-printable under its own file name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Servidor
{
    public class ServidorSmtp
    {
        private readonly int _Puerto;
        private readonly string _Carpeta;
        private X509Certificate2 _Certificado;
        private TcpListener _Escucha;
        private static int _Contador;

        public ServidorSmtp(int puerto, string carpeta)
        {
            _Puerto = puerto;
            _Carpeta = carpeta;
        }

        /// <summary>Starts listening on 127.0.0.1 in a background thread and returns.</summary>
        public void Iniciar()
        {
            Directory.CreateDirectory(_Carpeta);
            _Certificado = CargarCertificado();
            if (_Certificado == null)
                Console.WriteLine("SMTP: no certificate found (run stubs/Servidor/certificado.sh); STARTTLS is not offered.");
            _Escucha = new TcpListener(IPAddress.Loopback, _Puerto);
            _Escucha.Start();
            var hilo = new Thread(() =>
            {
                while (true)
                {
                    TcpClient cliente;
                    try { cliente = _Escucha.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => Sesion(cliente)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true, Name = "SMTP" };
            hilo.Start();
        }

        /// <summary>PFX from SOLLANIX_SMTP_PFX, else smtp.pfx beside the exe or in a folder above it.</summary>
        private static X509Certificate2 CargarCertificado()
        {
            var rutas = new List<string>();
            var variable = Environment.GetEnvironmentVariable("SOLLANIX_SMTP_PFX");
            if (!string.IsNullOrEmpty(variable)) rutas.Add(variable);
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            for (int i = 0; dir != null && i < 5; i++, dir = dir.Parent)
            {
                rutas.Add(Path.Combine(dir.FullName, "smtp.pfx"));
                rutas.Add(Path.Combine(dir.FullName, "bin", "smtp.pfx"));
            }
            foreach (var ruta in rutas)
            {
                if (!File.Exists(ruta)) continue;
                try { return new X509Certificate2(ruta, "", X509KeyStorageFlags.Exportable); }
                catch (Exception ex) { Console.WriteLine($"SMTP: cannot load {ruta}: {ex.Message}"); }
            }
            return null;
        }

        private void Sesion(TcpClient cliente)
        {
            Stream flujo = cliente.GetStream();
            bool tls = false;
            string usuario = null, remitente = null;
            var destinatarios = new List<string>();
            try
            {
                using (cliente)
                {
                    var lector = new LectorLineas(flujo);
                    Escribir(flujo, "220 localhost ESMTP SollaNix servidor de reemplazo");
                    while (true)
                    {
                        string linea = lector.Linea();
                        if (linea == null) return;
                        string verbo = linea.Split(' ')[0].ToUpperInvariant();
                        string resto = linea.Length > verbo.Length ? linea.Substring(verbo.Length).Trim() : "";
                        switch (verbo)
                        {
                            case "EHLO":
                                var ofertas = new List<string> { "localhost", "8BITMIME", "SIZE 52428800" };
                                if (!tls && _Certificado != null) ofertas.Add("STARTTLS");
                                ofertas.Add("AUTH LOGIN PLAIN");
                                for (int i = 0; i < ofertas.Count; i++)
                                    Escribir(flujo, "250" + (i < ofertas.Count - 1 ? "-" : " ") + ofertas[i]);
                                break;
                            case "HELO":
                                Escribir(flujo, "250 localhost");
                                break;
                            case "STARTTLS":
                                if (tls || _Certificado == null) { Escribir(flujo, "454 TLS not available"); break; }
                                Escribir(flujo, "220 Ready to start TLS");
                                var ssl = new SslStream(flujo, false);
                                ssl.AuthenticateAsServer(_Certificado, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                                flujo = ssl;
                                lector = new LectorLineas(flujo);
                                tls = true;
                                usuario = remitente = null;
                                destinatarios.Clear();
                                break;
                            case "AUTH":
                                usuario = Autenticar(resto, flujo, lector);
                                if (usuario == null) Escribir(flujo, "535 Authentication failed");
                                else Escribir(flujo, "235 Authentication successful");
                                break;
                            case "MAIL":
                                remitente = Direccion(resto);
                                destinatarios.Clear();
                                Escribir(flujo, "250 OK");
                                break;
                            case "RCPT":
                                if (remitente == null) { Escribir(flujo, "503 MAIL first"); break; }
                                destinatarios.Add(Direccion(resto));
                                Escribir(flujo, "250 OK");
                                break;
                            case "DATA":
                                if (remitente == null || destinatarios.Count == 0) { Escribir(flujo, "503 MAIL and RCPT first"); break; }
                                Escribir(flujo, "354 End data with <CR><LF>.<CR><LF>");
                                var mensaje = new StringBuilder();
                                // The message is read to its end with no size check, although EHLO
                                // announces SIZE 52428800. A server that announces SIZE rejects
                                // larger messages with a 552 reply.
                                while (true)
                                {
                                    string l = lector.Linea();
                                    if (l == null) return;
                                    if (l == ".") break;
                                    if (l.StartsWith("..")) l = l.Substring(1);
                                    mensaje.Append(l).Append("\r\n");
                                }
                                // The accepted message is only written into the mail folder and is
                                // never relayed or delivered to the listed recipients, whereas a
                                // real mail server forwards it on. The client still gets the 250
                                // reply it would get from a real server.
                                string id = Guardar(mensaje.ToString(), usuario, remitente, destinatarios, tls);
                                Escribir(flujo, "250 OK queued as " + id);
                                remitente = null;
                                destinatarios.Clear();
                                break;
                            case "RSET":
                                remitente = null;
                                destinatarios.Clear();
                                Escribir(flujo, "250 OK");
                                break;
                            case "NOOP":
                                Escribir(flujo, "250 OK");
                                break;
                            case "QUIT":
                                Escribir(flujo, "221 Bye");
                                return;
                            default:
                                Escribir(flujo, "502 Command not implemented");
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SMTP session ended: " + ex.Message);
            }
        }

        /// <summary>AUTH LOGIN or PLAIN (with or without the initial response); returns the user name.</summary>
        private static string Autenticar(string argumentos, Stream flujo, LectorLineas lector)
        {
            // The password is never compared with anything. PLAIN returns the user from the second
            // NUL-separated field whatever the third field holds, and LOGIN only needs the
            // password line to decode as base64. A real SMTP server checks the credentials against
            // its accounts and answers 535 when they do not match.
            var partes = argumentos.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (partes.Length == 0) return null;
            string mecanismo = partes[0].ToUpperInvariant();
            if (mecanismo == "PLAIN")
            {
                string datos = partes.Length > 1 ? partes[1] : null;
                if (datos == null) { Escribir(flujo, "334 "); datos = lector.Linea(); }
                var campos = Base64(datos)?.Split('\0');
                return campos != null && campos.Length >= 3 && campos[1] != "" ? campos[1] : null;
            }
            if (mecanismo == "LOGIN")
            {
                string usuario;
                if (partes.Length > 1) usuario = Base64(partes[1]);
                else { Escribir(flujo, "334 VXNlcm5hbWU6"); usuario = Base64(lector.Linea()); }
                Escribir(flujo, "334 UGFzc3dvcmQ6");
                string clave = Base64(lector.Linea());
                return string.IsNullOrEmpty(usuario) || clave == null ? null : usuario;
            }
            return null;
        }

        private static string Base64(string texto)
        {
            try { return texto == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(texto.Trim())); }
            catch (FormatException) { return null; }
        }

        private static string Direccion(string argumento)
        {
            var m = Regex.Match(argumento, "<([^>]*)>");
            if (m.Success) return m.Groups[1].Value;
            int i = argumento.IndexOf(':');
            return (i >= 0 ? argumento.Substring(i + 1) : argumento).Trim();
        }

        private static void Escribir(Stream flujo, string linea)
        {
            var bytes = Encoding.ASCII.GetBytes(linea + "\r\n");
            flujo.Write(bytes, 0, bytes.Length);
            flujo.Flush();
        }

        /// <summary>Writes the message, its envelope and its decoded attachments into a new subfolder.</summary>
        private string Guardar(string mensaje, string usuario, string remitente, List<string> destinatarios, bool tls)
        {
            string id = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref _Contador);
            string dir = Path.Combine(_Carpeta, id);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "mensaje.eml"), mensaje, new UTF8Encoding(false));
            File.WriteAllText(Path.Combine(dir, "sobre.txt"),
                $"usuario: {usuario}\r\nde: {remitente}\r\npara: {string.Join(", ", destinatarios)}\r\ntls: {tls}\r\n", new UTF8Encoding(false));
            var nombres = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "mensaje.eml", "sobre.txt" };
            try { GuardarAdjuntos(mensaje, dir, nombres); }
            catch (Exception ex) { Console.WriteLine("SMTP: attachments of " + id + " not decoded: " + ex.Message); }
            Console.WriteLine($"SMTP: message from {remitente} to {string.Join(", ", destinatarios)} kept in {dir}");
            return id;
        }

        /// <summary>Walks the MIME tree; every part with a file name (or disposition attachment) becomes a file.</summary>
        private static void GuardarAdjuntos(string parte, string dir, HashSet<string> nombres)
        {
            int corte = parte.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string cabecera = corte >= 0 ? parte.Substring(0, corte) : parte;
            string cuerpo = corte >= 0 ? parte.Substring(corte + 4) : "";
            var campos = Cabeceras(cabecera);
            campos.TryGetValue("content-type", out var tipo);
            campos.TryGetValue("content-disposition", out var disposicion);
            campos.TryGetValue("content-transfer-encoding", out var codificacion);
            tipo = tipo ?? "text/plain";
            if (tipo.TrimStart().StartsWith("multipart/", StringComparison.OrdinalIgnoreCase))
            {
                string limite = Parametro(tipo, "boundary");
                if (limite == null) return;
                var trozos = cuerpo.Split(new[] { "--" + limite }, StringSplitOptions.None);
                for (int i = 1; i < trozos.Length; i++)
                {
                    string trozo = trozos[i];
                    if (trozo.StartsWith("--")) break;
                    if (trozo.StartsWith("\r\n")) trozo = trozo.Substring(2);
                    GuardarAdjuntos(trozo, dir, nombres);
                }
                return;
            }
            string nombre = Parametro(disposicion ?? "", "filename") ?? Parametro(tipo, "name");
            bool adjunto = (disposicion ?? "").TrimStart().StartsWith("attachment", StringComparison.OrdinalIgnoreCase);
            if (nombre == null && !adjunto) return;
            nombre = NombreArchivo(DecodificarPalabras(nombre ?? "adjunto.bin"), nombres);
            byte[] datos;
            string cod = (codificacion ?? "").Trim().ToLowerInvariant();
            if (cod == "base64") datos = Convert.FromBase64String(Regex.Replace(cuerpo, @"\s", ""));
            else if (cod == "quoted-printable") datos = QuotedPrintable(cuerpo);
            else datos = Encoding.UTF8.GetBytes(cuerpo);
            File.WriteAllBytes(Path.Combine(dir, nombre), datos);
        }

        /// <summary>Header fields (unfolded), keys lower case.</summary>
        private static Dictionary<string, string> Cabeceras(string texto)
        {
            var campos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string ultima = null;
            foreach (var linea in texto.Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                if ((linea.StartsWith(" ") || linea.StartsWith("\t")) && ultima != null) { campos[ultima] += " " + linea.Trim(); continue; }
                int i = linea.IndexOf(':');
                if (i <= 0) continue;
                ultima = linea.Substring(0, i).Trim().ToLowerInvariant();
                campos[ultima] = linea.Substring(i + 1).Trim();
            }
            return campos;
        }

        /// <summary>A parameter of a header value: name="x", name=x or RFC 2231 name*=utf-8''x / name*0=...</summary>
        private static string Parametro(string valor, string nombre)
        {
            var m = Regex.Match(valor, @"(?:^|;)\s*" + nombre + "\\s*=\\s*(?:\"([^\"]*)\"|([^;\\s]+))", RegexOptions.IgnoreCase);
            if (m.Success) return m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
            var partes = Regex.Matches(valor, @"(?:^|;)\s*" + nombre + "\\*(\\d*)\\*?\\s*=\\s*(?:\"([^\"]*)\"|([^;\\s]+))", RegexOptions.IgnoreCase);
            if (partes.Count == 0) return null;
            var sb = new StringBuilder();
            foreach (Match p in partes) sb.Append(p.Groups[2].Success ? p.Groups[2].Value : p.Groups[3].Value);
            string texto = sb.ToString();
            int j = texto.IndexOf("''", StringComparison.Ordinal);
            if (j >= 0) texto = Uri.UnescapeDataString(texto.Substring(j + 2));
            return texto;
        }

        /// <summary>Decodes RFC 2047 encoded words (=?charset?B?...?= / =?charset?Q?...?=).</summary>
        private static string DecodificarPalabras(string texto)
        {
            return Regex.Replace(Regex.Replace(texto, @"\?=\s+=\?", "?==?"), @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", m =>
            {
                Encoding juego;
                try { juego = Encoding.GetEncoding(m.Groups[1].Value); } catch (ArgumentException) { juego = Encoding.UTF8; }
                if (m.Groups[2].Value.ToUpperInvariant() == "B") return juego.GetString(Convert.FromBase64String(m.Groups[3].Value));
                return juego.GetString(QuotedPrintable(m.Groups[3].Value.Replace('_', ' ')));
            });
        }

        private static byte[] QuotedPrintable(string texto)
        {
            var salida = new MemoryStream();
            texto = texto.Replace("=\r\n", "");
            for (int i = 0; i < texto.Length; i++)
            {
                if (texto[i] == '=' && i + 2 < texto.Length && Uri.IsHexDigit(texto[i + 1]) && Uri.IsHexDigit(texto[i + 2]))
                {
                    salida.WriteByte(Convert.ToByte(texto.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    var b = Encoding.UTF8.GetBytes(texto[i].ToString());
                    salida.Write(b, 0, b.Length);
                }
            }
            return salida.ToArray();
        }

        /// <summary>A safe file name, made unique in the folder (x.pdf, x-2.pdf ...).</summary>
        private static string NombreArchivo(string nombre, HashSet<string> usados)
        {
            nombre = Path.GetFileName(nombre.Replace('\\', '/'));
            foreach (char c in Path.GetInvalidFileNameChars()) nombre = nombre.Replace(c, '_');
            if (string.IsNullOrWhiteSpace(nombre)) nombre = "adjunto.bin";
            string candidato = nombre;
            for (int n = 2; usados.Contains(candidato); n++)
                candidato = Path.GetFileNameWithoutExtension(nombre) + "-" + n + Path.GetExtension(nombre);
            usados.Add(candidato);
            return candidato;
        }

        /// <summary>
        /// Reads CRLF-terminated lines through its own buffer. A new reader is made after STARTTLS; the
        /// client sends nothing between STARTTLS and the handshake (RFC 3207), so no byte is lost.
        /// </summary>
        private class LectorLineas
        {
            private readonly Stream _Flujo;
            private readonly byte[] _Bufer = new byte[16384];
            private int _Inicio, _Fin;
            public LectorLineas(Stream flujo) { _Flujo = flujo; }
            public string Linea()
            {
                var bytes = new MemoryStream();
                while (true)
                {
                    if (_Inicio == _Fin)
                    {
                        _Inicio = 0;
                        _Fin = _Flujo.Read(_Bufer, 0, _Bufer.Length);
                        if (_Fin <= 0) { _Fin = 0; return bytes.Length == 0 ? null : Encoding.UTF8.GetString(bytes.ToArray()); }
                    }
                    int n = Array.IndexOf(_Bufer, (byte)'\n', _Inicio, _Fin - _Inicio);
                    if (n < 0) { bytes.Write(_Bufer, _Inicio, _Fin - _Inicio); _Inicio = _Fin; continue; }
                    bytes.Write(_Bufer, _Inicio, n - _Inicio);
                    _Inicio = n + 1;
                    break;
                }
                var texto = Encoding.UTF8.GetString(bytes.ToArray());
                return texto.EndsWith("\r") ? texto.Substring(0, texto.Length - 1) : texto;
            }
        }
    }
}
