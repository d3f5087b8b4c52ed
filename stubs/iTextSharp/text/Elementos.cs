// Stand-in for iTextSharp 5 (iTextSharp.text), written for SollaNix from its callers, with only
// the members the program calls: Phrase, Paragraph, Chunk, Font and Image.
using System.Drawing.Imaging;
using System.IO;
using iTextSharp.Interno;
using iTextSharp.text.pdf;
using PdfSharp.Drawing;

namespace iTextSharp.text
{
    public class Phrase : IElement
    {
        internal string Texto;
        internal Font Fuente;

        public Phrase(string phrase) { Texto = phrase ?? ""; }
    }

    public class Paragraph : Phrase
    {
        public Paragraph() : base("") { }
        public Paragraph(string str, Font font) : base(str) { Fuente = font; }

        public void Clear() => Texto = "";
    }

    /// <summary>An empty piece of text; the program creates one and never adds it.</summary>
    public class Chunk : IElement
    {
    }

    public class Font
    {
        internal readonly string Familia;
        internal readonly float Tamano;

        public Font(BaseFont bf, float size)
        {
            Familia = bf?.Familia ?? Fuentes.Sans;
            Tamano = size;
        }
    }

    public class Image : IElement
    {
        /// <summary>Draw the image behind the text (used together with SetAbsolutePosition).</summary>
        public const int UNDERLYING = 8;

        internal readonly XImage XImagen;
        internal float Ancho, Alto, AbsX, AbsY;
        internal bool Absoluta;

        private Image(XImage imagen)
        {
            XImagen = imagen;
            // As in iText, one pixel is one point until the image is scaled.
            Ancho = imagen.PixelWidth;
            Alto = imagen.PixelHeight;
        }

        public int Alignment { get; set; }

        public static Image GetInstance(System.Drawing.Image image, ImageFormat format)
        {
            var ms = new MemoryStream();
            var formato = format != null && format.Guid == ImageFormat.Jpeg.Guid ? ImageFormat.Jpeg : ImageFormat.Png;
            image.Save(ms, formato);
            ms.Position = 0;
            return new Image(Imagenes.Cargar(ms.ToArray()));
        }

        /// <summary>Reads an image file; a Windows path such as C:\xmlpos\x.jpg is mapped as Mono maps it.</summary>
        public static Image GetInstance(string filename)
        {
            var ruta = Rutas.Buscar(filename) ?? throw new FileNotFoundException("Image file not found: " + filename, filename);
            return new Image(Imagenes.Cargar(File.ReadAllBytes(ruta)));
        }

        /// <summary>Scales the image, keeping its shape, to fit inside the box.</summary>
        public void ScaleToFit(float fitWidth, float fitHeight)
        {
            float f = System.Math.Min(fitWidth / XImagen.PixelWidth, fitHeight / XImagen.PixelHeight);
            Ancho = XImagen.PixelWidth * f;
            Alto = XImagen.PixelHeight * f;
        }

        /// <summary>Lower-left corner in PDF coordinates (from the bottom of the page).</summary>
        public void SetAbsolutePosition(float absoluteX, float absoluteY)
        {
            AbsX = absoluteX;
            AbsY = absoluteY;
            Absoluta = true;
        }
    }
}
