// Part of the iTextSharp stand-in written for SollaNix: the page, text lines and blocks, drawn
// with PDFsharp. Positions are in points from the top-left corner of the page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace iTextSharp.Interno
{
    /// <summary>The pages of one Document and the place where the next block goes.</summary>
    internal sealed class Lienzo
    {
        private readonly PdfDocument _pdf = new PdfDocument();
        private readonly double _ancho, _alto, _izq, _sup, _inf;
        private XGraphics _g;
        private double _y;

        internal Lienzo(double ancho, double alto, double izq, double der, double sup, double inf)
        {
            Fuentes.Instalar();
            _ancho = ancho; _alto = alto; _izq = izq; _sup = sup; _inf = inf;
            AnchoUtil = ancho - izq - der;
            NuevaPagina();
        }

        internal double AnchoUtil { get; }

        private void NuevaPagina()
        {
            _g?.Dispose();
            var pagina = _pdf.AddPage();
            pagina.Width = XUnit.FromPoint(_ancho);
            pagina.Height = XUnit.FromPoint(_alto);
            _g = XGraphics.FromPdfPage(pagina);
            _y = _sup;
        }

        /// <summary>Puts a block below the previous one, on a new page when it does not fit.</summary>
        internal void Colocar(Bloque b)
        {
            if (_y + b.Alto > _alto - _inf && _y > _sup) NuevaPagina();
            b.Dibujar(_g, _izq, _y);
            _y += b.Alto;
        }

        internal void DibujarAbsoluta(XImage imagen, double x, double y, double ancho, double alto)
            => _g.DrawImage(imagen, x, y, ancho, alto);

        internal void Guardar(Stream flujo)
        {
            _g?.Dispose();
            _g = null;
            _pdf.Save(flujo, false);
            flujo.Flush();
        }
    }

    internal abstract class Bloque
    {
        internal double Alto;
        internal abstract void Dibujar(XGraphics g, double x, double y);
    }

    internal sealed class Hueco : Bloque
    {
        internal Hueco(double alto) { Alto = alto; }
        internal override void Dibujar(XGraphics g, double x, double y) { }
    }

    internal sealed class BloqueImagen : Bloque
    {
        private readonly XImage _imagen;
        private readonly double _ancho, _dx;

        internal BloqueImagen(XImage imagen, double ancho, double alto, double dx)
        {
            _imagen = imagen; _ancho = ancho; Alto = alto; _dx = dx;
        }

        internal override void Dibujar(XGraphics g, double x, double y) => g.DrawImage(_imagen, x + _dx, y, _ancho, Alto);
    }

    /// <summary>One line of text: pieces in one or more fonts, aligned inside its width.</summary>
    internal sealed class Linea : Bloque
    {
        private readonly List<(string texto, XFont fuente)> _trozos;
        private readonly double _dx, _ascenso;

        internal Linea(List<(string texto, XFont fuente)> trozos, double alturaVacia, double anchoUsado, double anchoDisponible, string alinear)
        {
            _trozos = trozos;
            Alto = trozos.Count == 0 ? alturaVacia : trozos.Max(t => t.fuente.GetHeight());
            _ascenso = trozos.Count == 0 ? 0 : trozos.Max(t => t.fuente.GetHeight() * t.fuente.CellAscent / t.fuente.CellSpace);
            var sobra = Math.Max(0, anchoDisponible - anchoUsado);
            _dx = alinear == "right" ? sobra : alinear == "center" ? sobra / 2 : 0;
        }

        internal override void Dibujar(XGraphics g, double x, double y)
        {
            x += _dx;
            foreach (var (texto, fuente) in _trozos)
            {
                g.DrawString(texto, fuente, XBrushes.Black, x, y + _ascenso, XStringFormats.BaseLineLeft);
                x += Medida.Ancho(texto, fuente);
            }
        }
    }

    /// <summary>A table row: each cell's blocks stacked inside its column.</summary>
    internal sealed class Fila : Bloque
    {
        private readonly List<(double dx, double ancho, List<Bloque> contenido)> _celdas;
        private readonly double _relleno;
        private readonly bool _bordes;

        internal Fila(List<(double dx, double ancho, List<Bloque> contenido)> celdas, double relleno, bool bordes)
        {
            _celdas = celdas; _relleno = relleno; _bordes = bordes;
            Alto = (celdas.Count == 0 ? 0 : celdas.Max(c => c.contenido.Sum(b => b.Alto))) + 2 * relleno;
        }

        internal override void Dibujar(XGraphics g, double x, double y)
        {
            foreach (var (dx, ancho, contenido) in _celdas)
            {
                var yy = y + _relleno;
                foreach (var b in contenido) { b.Dibujar(g, x + dx + _relleno, yy); yy += b.Alto; }
                if (_bordes) g.DrawRectangle(new XPen(XColors.Black, 0.5), x + dx, y, ancho, Alto);
            }
        }
    }

    internal static class Medida
    {
        private static readonly XGraphics _medir = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards, null);
        private static readonly Dictionary<(string, double, bool), XFont> _fuentes = new Dictionary<(string, double, bool), XFont>();

        internal static double Ancho(string texto, XFont fuente)
        {
            lock (_medir) return texto.Length == 0 ? 0 : _medir.MeasureString(texto, fuente).Width;
        }

        internal static XFont Fuente(Estilo e)
        {
            Fuentes.Instalar();
            lock (_fuentes)
            {
                var clave = (e.Familia, e.Tamano, e.Negrita);
                if (!_fuentes.TryGetValue(clave, out var f))
                    _fuentes[clave] = f = new XFont(e.Familia, e.Tamano, e.Negrita ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                return f;
            }
        }
    }

    internal sealed class Estilo
    {
        internal string Familia = Fuentes.Sans;
        internal double Tamano = 12;
        internal bool Negrita;
        internal string Alinear = "left";
        /// <summary>Keep spaces and line breaks as written (text added by the program, &lt;pre&gt;).</summary>
        internal bool Pre;

        internal Estilo Copia() => (Estilo)MemberwiseClone();
    }

    /// <summary>Text gathered piece by piece, then broken into lines of a given width.</summary>
    internal sealed class Parrafo
    {
        private sealed class Pieza { internal string Texto; internal Estilo Estilo; internal bool Espacio, Salto; }

        private readonly List<Pieza> _piezas = new List<Pieza>();

        internal void Agregar(string texto, Estilo e)
        {
            if (string.IsNullOrEmpty(texto)) return;
            if (e.Pre)
            {
                var lineas = texto.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                for (int i = 0; i < lineas.Length; i++)
                {
                    if (i > 0) Salto(e);
                    foreach (var m in System.Text.RegularExpressions.Regex.Matches(lineas[i].Replace('\t', ' '), @" +|[^ ]+"))
                    {
                        var t = m.ToString();
                        _piezas.Add(new Pieza { Texto = t, Estilo = e, Espacio = t[0] == ' ' });
                    }
                }
                return;
            }
            // HTML white space (not &nbsp;) collapses to one space.
            foreach (var m in System.Text.RegularExpressions.Regex.Matches(texto, @"[ \t\r\n\f]+|[^ \t\r\n\f]+"))
            {
                var t = m.ToString();
                if (" \t\r\n\f".IndexOf(t[0]) >= 0)
                {
                    var ultima = _piezas.LastOrDefault();
                    if (ultima == null || ultima.Espacio || ultima.Salto) continue;
                    _piezas.Add(new Pieza { Texto = " ", Estilo = e, Espacio = true });
                }
                else _piezas.Add(new Pieza { Texto = t, Estilo = e });
            }
        }

        internal void Salto(Estilo e) => _piezas.Add(new Pieza { Estilo = e, Salto = true, Texto = "" });

        internal bool Vacio => _piezas.Count == 0;

        /// <summary>Breaks the text into lines no wider than `ancho` and empties the paragraph.</summary>
        internal List<Bloque> Cerrar(double ancho)
        {
            var lineas = new List<Bloque>();
            if (_piezas.Count == 0) return lineas;
            var alinear = _piezas[0].Estilo.Alinear;
            var actual = new List<(string, XFont)>();
            double usado = 0;
            Estilo ultimo = _piezas[0].Estilo;

            void Emitir()
            {
                while (actual.Count > 0 && actual[actual.Count - 1].Item1.Trim().Length == 0 && !ultimo.Pre)
                {
                    usado -= Medida.Ancho(actual[actual.Count - 1].Item1, actual[actual.Count - 1].Item2);
                    actual.RemoveAt(actual.Count - 1);
                }
                lineas.Add(new Linea(actual, Medida.Fuente(ultimo).GetHeight(), usado, ancho, alinear));
                actual = new List<(string, XFont)>();
                usado = 0;
            }

            foreach (var p in _piezas)
            {
                ultimo = p.Estilo;
                if (p.Salto) { Emitir(); continue; }
                var f = Medida.Fuente(p.Estilo);
                var w = Medida.Ancho(p.Texto, f);
                if (usado + w > ancho && actual.Count > 0)
                {
                    if (p.Espacio) continue;     // the line breaks at this space
                    Emitir();
                }
                var texto = p.Texto;
                // A word wider than the whole line is cut where it reaches the edge.
                while (Medida.Ancho(texto, f) > ancho && texto.Length > 1)
                {
                    int n = texto.Length - 1;
                    while (n > 1 && Medida.Ancho(texto.Substring(0, n), f) > ancho) n--;
                    actual.Add((texto.Substring(0, n), f));
                    usado = Medida.Ancho(texto.Substring(0, n), f);
                    Emitir();
                    texto = texto.Substring(n);
                }
                actual.Add((texto, f));
                usado += Medida.Ancho(texto, f);
            }
            if (actual.Count > 0) Emitir();
            _piezas.Clear();
            return lineas;
        }
    }
}
