// Part of the iTextSharp stand-in written for SollaNix: file paths, fonts and images for PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace iTextSharp.Interno
{
    /// <summary>
    /// The program names files the Windows way (c:\xmlpos\codigoqr.jpg). Tried in order: the path
    /// as given, with '/' separators, then without the drive letter (where MONO_IOMAP=all would
    /// put it); each also without regard to case.
    /// </summary>
    internal static class Rutas
    {
        internal static string Buscar(string ruta)
        {
            if (string.IsNullOrWhiteSpace(ruta)) return null;
            ruta = ruta.Trim();
            if (ruta.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                ruta = Uri.UnescapeDataString(ruta.Substring(5).TrimStart('/'));
            var barras = ruta.Replace('\\', '/');
            var candidatos = new List<string> { ruta, barras };
            if (barras.Length >= 2 && barras[1] == ':') candidatos.Add(barras.Substring(2));
            foreach (var c in candidatos)
                if (File.Exists(c)) return c;
            // Mono 6.8 leaves "c:\xmlpos\x.jpg" as one file name in the working folder, so the
            // path as given is also looked up there without regard to case.
            for (int i = 0; i < candidatos.Count; i++)
            {
                var c = SinMayusculas(candidatos[i]);
                if (c != null) return c;
            }
            return null;
        }

        private static string SinMayusculas(string ruta)
        {
            var partes = ruta.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var actual = ruta.StartsWith("/") ? "/" : Directory.GetCurrentDirectory();
            for (int i = 0; i < partes.Length; i++)
            {
                if (!Directory.Exists(actual)) return null;
                string hallado = null;
                foreach (var e in Directory.EnumerateFileSystemEntries(actual))
                    if (string.Equals(Path.GetFileName(e), partes[i], StringComparison.OrdinalIgnoreCase)) { hallado = e; break; }
                if (hallado == null) return null;
                actual = hallado;
            }
            return File.Exists(actual) ? actual : null;
        }
    }

    /// <summary>
    /// PDFsharp font resolver: TrueType files from /usr/share/fonts (Liberation or DejaVu, Debian's
    /// fonts-liberation / fonts-dejavu-core), or a file the program names itself.
    /// </summary>
    internal sealed class Fuentes : IFontResolver
    {
        internal const string Sans = "SollaNix Sans";
        internal const string Mono = "SollaNix Mono";
        private const string Archivo = "SollaNix File ";

        private static readonly object _cerrojo = new object();
        private static readonly Dictionary<string, byte[]> _datos = new Dictionary<string, byte[]>();
        private static readonly List<string> _archivos = new List<string>();
        private static Dictionary<string, string> _sistema;

        /// <summary>A family name for a font file the program names (BaseFont.CreateFont).</summary>
        internal static string DeArchivo(string ruta)
        {
            lock (_cerrojo)
            {
                ruta = Path.GetFullPath(ruta);
                if (!_archivos.Contains(ruta)) _archivos.Add(ruta);
                return Archivo + _archivos.IndexOf(ruta);
            }
        }

        internal static void Instalar()
        {
            lock (_cerrojo)
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new Fuentes();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            if (familyName.StartsWith(Archivo, StringComparison.OrdinalIgnoreCase))
                lock (_cerrojo)
                    return new FontResolverInfo(_archivos[int.Parse(familyName.Substring(Archivo.Length))], bold, italic);
            bool mono = string.Equals(familyName, Mono, StringComparison.OrdinalIgnoreCase);
            string negrita = bold ? DelSistema(mono ? new[] { "LiberationMono-Bold.ttf", "DejaVuSansMono-Bold.ttf" }
                                                    : new[] { "LiberationSans-Bold.ttf", "DejaVuSans-Bold.ttf" }) : null;
            if (negrita != null) return new FontResolverInfo(negrita, false, italic);
            string normal = DelSistema(mono ? new[] { "LiberationMono-Regular.ttf", "DejaVuSansMono.ttf", "NotoSansMono-Regular.ttf" }
                                            : new[] { "LiberationSans-Regular.ttf", "DejaVuSans.ttf", "NotoSans-Regular.ttf" })
                ?? throw new FileNotFoundException("No TrueType font in /usr/share/fonts: install fonts-dejavu-core or fonts-liberation.");
            return new FontResolverInfo(normal, bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            lock (_cerrojo)
            {
                if (!_datos.TryGetValue(faceName, out var b))
                    _datos[faceName] = b = File.ReadAllBytes(faceName);
                return b;
            }
        }

        private static string DelSistema(string[] nombres)
        {
            lock (_cerrojo)
            {
                if (_sistema == null)
                {
                    _sistema = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    if (Directory.Exists("/usr/share/fonts"))
                        foreach (var f in Directory.EnumerateFiles("/usr/share/fonts", "*.ttf", SearchOption.AllDirectories))
                            if (!_sistema.ContainsKey(Path.GetFileName(f))) _sistema[Path.GetFileName(f)] = f;
                }
                foreach (var n in nombres)
                    if (_sistema.TryGetValue(n, out var ruta)) return ruta;
                return null;
            }
        }
    }

    internal static class Imagenes
    {
        /// <summary>What PDFsharp reads (JPEG, PNG) goes to it as it is; other formats are turned into PNG first.</summary>
        internal static XImage Cargar(byte[] datos)
        {
            try
            {
                return XImage.FromStream(new MemoryStream(datos));
            }
            catch (Exception)
            {
                var png = new MemoryStream();
                using (var img = System.Drawing.Image.FromStream(new MemoryStream(datos)))
                    img.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                png.Position = 0;
                return XImage.FromStream(png);
            }
        }
    }
}
