// Stand-in for iTextSharp 5 (iTextSharp.text.pdf), written for SollaNix from its callers, with
// only the members the program calls: PdfWriter.GetInstance and BaseFont.CreateFont.
using System.IO;
using iTextSharp.Interno;

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        internal readonly Stream Flujo;

        private PdfWriter(Stream os) { Flujo = os; }

        public static PdfWriter GetInstance(Document document, Stream os)
        {
            var w = new PdfWriter(os);
            document.Writer = w;
            return w;
        }
    }

    public class BaseFont
    {
        internal readonly string Familia;

        private BaseFont(string familia) { Familia = familia; }

        /// <summary>
        /// Uses the TrueType file when it exists (always embedded, Unicode). When it is absent the
        /// font falls back to a standard fixed-width one: the program's only font here is Lucida
        /// Console (lucon.ttf) for tickets laid out in columns.
        /// </summary>
        public static BaseFont CreateFont(string name, string encoding, bool embedded)
        {
            var ruta = Rutas.Buscar(name);
            return new BaseFont(ruta != null ? Fuentes.DeArchivo(ruta) : Fuentes.Mono);
        }
    }
}
