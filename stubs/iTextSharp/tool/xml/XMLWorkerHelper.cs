// Stand-in for iTextSharp's XMLWorker (iTextSharp.tool.xml), written for SollaNix from its caller
// (Sfe_Funciones), with only the member the program calls: ParseXHtml. It lays out the invoice
// templates: headings, paragraphs, line breaks, tables (cells in columns), images and simple CSS.
using System.IO;
using iTextSharp.Interno;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace iTextSharp.tool.xml
{
    public class XMLWorkerHelper
    {
        private static readonly XMLWorkerHelper _instancia = new XMLWorkerHelper();

        private XMLWorkerHelper() { }

        public static XMLWorkerHelper GetInstance() => _instancia;

        public void ParseXHtml(PdfWriter writer, Document doc, TextReader inp)
        {
            var raiz = Html.Leer(inp.ReadToEnd());
            var lienzo = doc.Lienzo;
            foreach (var b in new Maquetador(raiz).Maquetar(raiz, lienzo.AnchoUtil))
                lienzo.Colocar(b);
        }
    }
}
