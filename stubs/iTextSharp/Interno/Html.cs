// Part of the iTextSharp stand-in written for SollaNix: a forgiving reader for the XHTML invoice
// templates (unquoted or odd attributes such as `align='right' !important`, unclosed cells), and
// the layout of its elements into blocks, with the simple CSS rules of a <style> element.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace iTextSharp.Interno
{
    internal class Nodo
    {
        internal string Etiqueta;   // null for text
        internal string Texto;
        internal Dictionary<string, string> Atributos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal List<Nodo> Hijos = new List<Nodo>();
        internal Nodo Padre;

        internal string Atr(string nombre) => Atributos.TryGetValue(nombre, out var v) ? v : null;
    }

    internal static class Html
    {
        private static readonly HashSet<string> Vacias = new HashSet<string> { "img", "br", "hr", "meta", "link", "input", "col", "base" };
        private static readonly Regex Etiqueta = new Regex(@"\G<(/?)([a-zA-Z][\w:-]*)([^>]*?)(/?)>", RegexOptions.Compiled);
        private static readonly Regex Atributo = new Regex(@"([a-zA-Z_][\w:.-]*)\s*(?:=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?", RegexOptions.Compiled);

        internal static Nodo Leer(string html)
        {
            var raiz = new Nodo { Etiqueta = "#raiz" };
            var actual = raiz;
            int i = 0;
            while (i < html.Length)
            {
                if (string.CompareOrdinal(html, i, "<!--", 0, 4) == 0)
                {
                    int fin = html.IndexOf("-->", i + 4, StringComparison.Ordinal);
                    i = fin < 0 ? html.Length : fin + 3;
                    continue;
                }
                if (i + 1 < html.Length && html[i] == '<' && (html[i + 1] == '!' || html[i + 1] == '?'))
                {
                    int fin = html.IndexOf('>', i);
                    i = fin < 0 ? html.Length : fin + 1;
                    continue;
                }
                var m = html[i] == '<' ? Etiqueta.Match(html, i) : Match.Empty;
                if (!m.Success)
                {
                    int fin = html.IndexOf('<', i + 1);
                    if (fin < 0) fin = html.Length;
                    actual.Hijos.Add(new Nodo { Texto = WebUtility.HtmlDecode(html.Substring(i, fin - i)), Padre = actual });
                    i = fin;
                    continue;
                }
                i += m.Length;
                var nombre = m.Groups[2].Value.ToLowerInvariant();
                if (m.Groups[1].Value == "/")
                {
                    for (var n = actual; n != raiz; n = n.Padre)
                        if (n.Etiqueta == nombre) { actual = n.Padre; break; }
                    continue;
                }
                actual = CerrarImplicitas(actual, nombre);
                var nodo = new Nodo { Etiqueta = nombre, Padre = actual };
                foreach (Match a in Atributo.Matches(m.Groups[3].Value))
                    nodo.Atributos[a.Groups[1].Value] = WebUtility.HtmlDecode(a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value);
                actual.Hijos.Add(nodo);
                if (nombre == "style" || nombre == "script")
                {
                    int fin = html.IndexOf("</" + nombre, i, StringComparison.OrdinalIgnoreCase);
                    if (fin < 0) fin = html.Length;
                    nodo.Hijos.Add(new Nodo { Texto = html.Substring(i, fin - i), Padre = nodo });
                    int cierre = html.IndexOf('>', fin);
                    i = cierre < 0 ? html.Length : cierre + 1;
                    continue;
                }
                if (!Vacias.Contains(nombre) && m.Groups[4].Value != "/") actual = nodo;
            }
            return raiz;
        }

        // An opening td/th closes an open cell of the same row, tr closes the open row, p closes p.
        private static Nodo CerrarImplicitas(Nodo actual, string nombre)
        {
            string[] cierra = nombre == "td" || nombre == "th" ? new[] { "td", "th" }
                : nombre == "tr" ? new[] { "tr", "td", "th" }
                : nombre == "li" ? new[] { "li" }
                : nombre == "p" ? new[] { "p" } : null;
            if (cierra == null) return actual;
            string[] limite = nombre == "p" ? new[] { "td", "th", "div", "body", "table" } : nombre == "li" ? new[] { "ul", "ol" } : nombre == "tr" ? new[] { "table" } : new[] { "tr", "table" };
            for (var n = actual; n != null && n.Etiqueta != "#raiz"; n = n.Padre)
            {
                if (limite.Contains(n.Etiqueta)) break;
                if (cierra.Contains(n.Etiqueta))
                {
                    var padre = n.Padre;
                    // a tr also closes the cells inside it
                    while (padre != null && cierra.Contains(padre.Etiqueta) && !limite.Contains(padre.Etiqueta)) padre = padre.Padre;
                    return padre;
                }
            }
            return actual;
        }
    }

    /// <summary>Turns the element tree into blocks (lines, images, table rows) of a given width.</summary>
    internal sealed class Maquetador
    {
        private static readonly HashSet<string> Omitir = new HashSet<string> { "head", "style", "script", "title" };
        private static readonly HashSet<string> DeBloque = new HashSet<string> {
            "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "ul", "ol", "body", "html", "center",
            "blockquote", "pre", "section", "header", "footer", "address", "dl", "dt", "dd", "form" };
        private static readonly Dictionary<string, double> Titulos = new Dictionary<string, double> {
            ["h1"] = 2, ["h2"] = 1.5, ["h3"] = 1.17, ["h4"] = 1, ["h5"] = 0.83, ["h6"] = 0.67 };

        // CSS rules from <style>: selectors "tag", ".class" or "tag.class", in order.
        private readonly List<(string etiqueta, string clase, Dictionary<string, string> reglas)> _css = new List<(string, string, Dictionary<string, string>)>();

        internal Maquetador(Nodo raiz) => LeerCss(raiz);

        internal List<Bloque> Maquetar(Nodo raiz, double ancho) => Contenido(raiz, new Estilo(), ancho);

        private List<Bloque> Contenido(Nodo nodo, Estilo e, double ancho)
        {
            var salida = new List<Bloque>();
            var p = new Parrafo();
            foreach (var h in nodo.Hijos) Recorrer(h, e, p, salida, ancho);
            salida.AddRange(p.Cerrar(ancho));
            return salida;
        }

        private void Recorrer(Nodo n, Estilo e, Parrafo p, List<Bloque> salida, double ancho)
        {
            if (n.Etiqueta == null) { p.Agregar(n.Texto, e); return; }
            if (Omitir.Contains(n.Etiqueta)) return;
            var e2 = EstiloDe(n, e);
            switch (n.Etiqueta)
            {
                case "br":
                    p.Salto(e2);
                    return;
                case "img":
                    salida.AddRange(p.Cerrar(ancho));
                    var img = Imagen(n, e2, ancho);
                    if (img != null) salida.Add(img);
                    return;
                case "table":
                    salida.AddRange(p.Cerrar(ancho));
                    salida.AddRange(Tabla(n, e2, ancho));
                    return;
                case "hr":
                    salida.AddRange(p.Cerrar(ancho));
                    salida.Add(new Hueco(e2.Tamano * 0.5));
                    return;
            }
            bool bloque = DeBloque.Contains(n.Etiqueta);
            if (bloque) salida.AddRange(p.Cerrar(ancho));
            foreach (var h in n.Hijos) Recorrer(h, e2, p, salida, ancho);
            if (bloque)
            {
                salida.AddRange(p.Cerrar(ancho));
                if (n.Etiqueta == "p" || Titulos.ContainsKey(n.Etiqueta)) salida.Add(new Hueco(e2.Tamano * 0.3));
            }
        }

        // As XMLWorker does, an image that cannot be read is left out and the rest goes on.
        private Bloque Imagen(Nodo n, Estilo e, double ancho)
        {
            var ruta = Rutas.Buscar(n.Atr("src"));
            if (ruta == null) return null;
            PdfSharp.Drawing.XImage x;
            try { x = Imagenes.Cargar(System.IO.File.ReadAllBytes(ruta)); }
            catch (Exception) { return null; }
            var css = Declaraciones(n.Atr("style"));
            double w = Longitud(css.TryGetValue("width", out var cw) ? cw : n.Atr("width"), e.Tamano, ancho) ?? 0;
            double h = Longitud(css.TryGetValue("height", out var ch) ? ch : n.Atr("height"), e.Tamano, 0) ?? 0;
            // CSS pixels: 0.75 point each.
            if (w <= 0 && h <= 0) { w = x.PixelWidth * 0.75; h = x.PixelHeight * 0.75; }
            else if (w <= 0) w = h * x.PixelWidth / x.PixelHeight;
            else if (h <= 0) h = w * x.PixelHeight / x.PixelWidth;
            if (w > ancho) { h = h * ancho / w; w = ancho; }
            var sobra = ancho - w;
            return new BloqueImagen(x, w, h, e.Alinear == "right" ? sobra : e.Alinear == "center" ? sobra / 2 : 0);
        }

        private List<Bloque> Tabla(Nodo tabla, Estilo e, double ancho)
        {
            var filas = new List<Nodo>();
            void Filas(Nodo n)
            {
                foreach (var h in n.Hijos)
                    if (h.Etiqueta == "tr") filas.Add(h);
                    else if (h.Etiqueta == "thead" || h.Etiqueta == "tbody" || h.Etiqueta == "tfoot") Filas(h);
            }
            Filas(tabla);
            var celdasDe = filas.Select(f => f.Hijos.Where(c => c.Etiqueta == "td" || c.Etiqueta == "th").ToList()).ToList();
            // Only colspan is read; a rowspan attribute is ignored in this stub, so each cell
            // fills a single row. The XMLWorker of iTextSharp also honours rowspan.
            int Span(Nodo c) => int.TryParse(c.Atr("colspan"), out var s) && s > 1 ? s : 1;
            int columnas = celdasDe.Count == 0 ? 0 : celdasDe.Max(cs => cs.Sum(Span));
            var salida = new List<Bloque>();
            if (columnas == 0) return salida;

            var cssTabla = Declaraciones(tabla.Atr("style"));
            double anchoTabla = Math.Min(ancho, Longitud(cssTabla.TryGetValue("width", out var tw) ? tw : tabla.Atr("width"), e.Tamano, ancho) ?? ancho);
            // Column widths: those the cells give (width="30%" or pixels), the rest shared equally.
            var anchos = new double?[columnas];
            foreach (var cs in celdasDe)
            {
                int col = 0;
                foreach (var c in cs)
                {
                    var cssC = Declaraciones(c.Atr("style"));
                    var w = Longitud(cssC.TryGetValue("width", out var v) ? v : c.Atr("width"), e.Tamano, anchoTabla);
                    if (Span(c) == 1 && w.HasValue && anchos[col] == null) anchos[col] = w.Value;
                    col += Span(c);
                }
            }
            double dados = anchos.Where(a => a.HasValue).Sum(a => a.Value);
            int sinAncho = anchos.Count(a => !a.HasValue);
            double resto = sinAncho > 0 ? Math.Max(0, anchoTabla - dados) / sinAncho : 0;
            var finales = anchos.Select(a => a ?? resto).ToArray();
            double suma = finales.Sum();
            if (suma > anchoTabla || (sinAncho == 0 && suma > 0))
                for (int k = 0; k < columnas; k++) finales[k] = finales[k] * anchoTabla / suma;

            bool bordes = int.TryParse(tabla.Atr("border"), out var borde) && borde > 0
                || (cssTabla.TryGetValue("border", out var cb) && !cb.StartsWith("none") && !cb.StartsWith("0"));
            double relleno = double.TryParse(tabla.Atr("cellpadding"), NumberStyles.Float, CultureInfo.InvariantCulture, out var cp) ? cp * 0.75 : 1.5;

            for (int f = 0; f < filas.Count; f++)
            {
                var eFila = EstiloDe(filas[f], e);
                var celdas = new List<(double, double, List<Bloque>)>();
                double dx = 0;
                int col = 0;
                foreach (var c in celdasDe[f])
                {
                    int span = Math.Min(Span(c), columnas - col);
                    double w = 0;
                    for (int k = col; k < col + span; k++) w += finales[k];
                    celdas.Add((dx, w, Contenido(c, EstiloDe(c, eFila), Math.Max(1, w - 2 * relleno))));
                    dx += w;
                    col += span;
                    if (col >= columnas) break;
                }
                salida.Add(new Fila(celdas, relleno, bordes));
            }
            return salida;
        }

        /// <summary>The style of an element: its tag, the &lt;style&gt; rules, its attributes and style="".</summary>
        private Estilo EstiloDe(Nodo n, Estilo padre)
        {
            var e = padre.Copia();
            switch (n.Etiqueta)
            {
                case "b": case "strong": e.Negrita = true; break;
                case "th": e.Negrita = true; e.Alinear = "center"; break;
                case "center": e.Alinear = "center"; break;
                case "small": e.Tamano *= 0.83; break;
                case "pre": case "code": case "tt": e.Familia = Fuentes.Mono; e.Pre = n.Etiqueta == "pre"; break;
            }
            if (Titulos.TryGetValue(n.Etiqueta, out var escala)) { e.Tamano = padre.Tamano * escala; e.Negrita = true; }
            var alinear = n.Atr("align")?.Trim().ToLowerInvariant();
            if (alinear == "left" || alinear == "right" || alinear == "center") e.Alinear = alinear;
            var clases = (n.Atr("class") ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var (etiqueta, clase, reglas) in _css)
                if ((etiqueta == null || etiqueta == n.Etiqueta) && (clase == null || clases.Contains(clase, StringComparer.OrdinalIgnoreCase)))
                    Aplicar(reglas, e, padre);
            Aplicar(Declaraciones(n.Atr("style")), e, padre);
            return e;
        }

        private static void Aplicar(Dictionary<string, string> reglas, Estilo e, Estilo padre)
        {
            if (reglas.TryGetValue("font-size", out var fs))
            {
                var t = Longitud(fs, padre.Tamano, padre.Tamano, true);
                if (t.HasValue && t.Value > 0) e.Tamano = t.Value;
            }
            if (reglas.TryGetValue("font-weight", out var fw))
                e.Negrita = fw.StartsWith("bold") || (int.TryParse(fw, out var peso) && peso >= 600);
            if (reglas.TryGetValue("text-align", out var ta) && (ta == "left" || ta == "right" || ta == "center")) e.Alinear = ta;
            if (reglas.TryGetValue("font-family", out var ff))
                e.Familia = ff.Contains("mono") || ff.Contains("courier") || ff.Contains("console") ? Fuentes.Mono : Fuentes.Sans;
        }

        private static Dictionary<string, string> Declaraciones(string css)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(css)) return d;
            foreach (var decl in css.Split(';'))
            {
                int k = decl.IndexOf(':');
                if (k > 0) d[decl.Substring(0, k).Trim()] = decl.Substring(k + 1).Replace("!important", "").Trim().ToLowerInvariant();
            }
            return d;
        }

        /// <summary>A CSS length in points: pt, px (0.75 pt), em, %, cm, mm, in, or plain pixels.</summary>
        private static double? Longitud(string valor, double tamanoFuente, double base100, bool esFuente = false)
        {
            if (string.IsNullOrWhiteSpace(valor)) return null;
            valor = valor.Trim().ToLowerInvariant();
            if (esFuente)
            {
                var nombres = new Dictionary<string, double> { ["xx-small"] = 7, ["x-small"] = 7.5, ["small"] = 10, ["medium"] = 12, ["large"] = 13.5, ["x-large"] = 18, ["xx-large"] = 24 };
                if (nombres.TryGetValue(valor, out var t)) return t;
            }
            var m = Regex.Match(valor, @"^([0-9]*\.?[0-9]+)\s*(pt|px|em|rem|%|cm|mm|in)?$");
            if (!m.Success) return null;
            var n = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (m.Groups[2].Value)
            {
                case "pt": return n;
                case "em": case "rem": return n * tamanoFuente;
                case "%": return n * base100 / 100;
                case "cm": return n * 72 / 2.54;
                case "mm": return n * 72 / 25.4;
                case "in": return n * 72;
                default: return n * 0.75;
            }
        }

        private void LeerCss(Nodo n)
        {
            if (n.Etiqueta == "style")
            {
                var texto = Regex.Replace(string.Concat(n.Hijos.Select(h => h.Texto)), @"/\*.*?\*/", "", RegexOptions.Singleline);
                foreach (Match r in Regex.Matches(texto, @"([^{}]+)\{([^}]*)\}"))
                {
                    var reglas = Declaraciones(r.Groups[2].Value);
                    foreach (var sel in r.Groups[1].Value.Split(','))
                    {
                        // Selectors other than "tag", ".class" or "tag.class" are dropped in this
                        // stub, "#id" among them. Such rules never style anything here, unlike in
                        // XMLWorker, which matches id selectors.
                        var s = Regex.Match(sel.Trim().ToLowerInvariant(), @"^([a-z][a-z0-9]*)?(?:\.([\w-]+))?$");
                        if (s.Success && (s.Groups[1].Success || s.Groups[2].Success))
                            _css.Add((s.Groups[1].Success ? s.Groups[1].Value : null, s.Groups[2].Success ? s.Groups[2].Value : null, reglas));
                    }
                }
            }
            foreach (var h in n.Hijos) LeerCss(h);
        }
    }
}
