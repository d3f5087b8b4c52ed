// Stand-in for iTextSharp 5 (iTextSharp.text), written for SollaNix from its callers
// (Sfe_Funciones, FuncionesImpresionPos, TicketImpresionFactura, TicketImpresionComanda), with only
// the members the program calls. The pages are drawn with PDFsharp (see Interno/Lienzo.cs).
using System;
using iTextSharp.Interno;
using iTextSharp.text.pdf;

namespace iTextSharp.text
{
    /// <summary>What Document.Add takes: Phrase, Paragraph, Chunk and Image.</summary>
    public interface IElement { }

    /// <summary>A page size in points.</summary>
    public class Rectangle
    {
        internal readonly float Ancho, Alto;
        internal Rectangle(float ancho, float alto) { Ancho = ancho; Alto = alto; }
    }

    public static class PageSize
    {
        public static readonly Rectangle LETTER = new Rectangle(612, 792);
        internal static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    public class Document : IDisposable
    {
        private readonly Rectangle _pagina;
        private readonly float _izq, _der, _sup, _inf;
        internal PdfWriter Writer;
        private Lienzo _lienzo;
        private bool _cerrado;

        /// <summary>A4 with 36-point margins, as in iText.</summary>
        public Document() : this(PageSize.A4, 36, 36, 36, 36) { }

        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            _pagina = pageSize;
            _izq = marginLeft; _der = marginRight; _sup = marginTop; _inf = marginBottom;
        }

        public float LeftMargin => _izq;

        /// <summary>The top margin line, measured from the bottom of the page (PDF coordinates).</summary>
        public float Top => _pagina.Alto - _sup;

        public void Open()
        {
            if (Writer == null) throw new InvalidOperationException("The document has no PdfWriter: call PdfWriter.GetInstance first.");
            if (_lienzo == null) _lienzo = new Lienzo(_pagina.Ancho, _pagina.Alto, _izq, _der, _sup, _inf);
        }

        public bool Add(IElement element)
        {
            if (_lienzo == null) throw new InvalidOperationException("The document is not open.");
            switch (element)
            {
                case Image imagen:
                    if (imagen.Absoluta)
                        _lienzo.DibujarAbsoluta(imagen.XImagen, imagen.AbsX, _pagina.Alto - imagen.AbsY - imagen.Alto, imagen.Ancho, imagen.Alto);
                    else
                        _lienzo.Colocar(new BloqueImagen(imagen.XImagen, imagen.Ancho, imagen.Alto, 0));
                    break;
                case Phrase frase:
                    var parrafo = new Parrafo();
                    parrafo.Agregar(frase.Texto, new Estilo { Familia = frase.Fuente?.Familia ?? Fuentes.Sans, Tamano = frase.Fuente?.Tamano ?? 12, Pre = true });
                    foreach (var b in parrafo.Cerrar(_lienzo.AnchoUtil)) _lienzo.Colocar(b);
                    break;
            }
            return true;
        }

        internal Lienzo Lienzo
        {
            get { if (_lienzo == null) Open(); return _lienzo; }
        }

        /// <summary>Writes the PDF to the writer's stream and closes that stream, as iText does.</summary>
        public void Close()
        {
            if (_cerrado) return;
            _cerrado = true;
            if (Writer == null) return;
            _lienzo?.Guardar(Writer.Flujo);
            Writer.Flujo.Close();
        }

        public void Dispose() => Close();
    }
}
