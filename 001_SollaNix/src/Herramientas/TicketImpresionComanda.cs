/*
 * Lays out order-slip text and prints it on a Windows printer through System.Drawing. Callers
 * queue text with the Add methods, which store each entry with a bold flag in a list per section.
 * PrintTicket then builds the fonts, points a PrintDocument at the chosen printer and lets
 * pr_PrintPage draw header, subheader, items, totals, summary, image and footer in that order. The
 * drawing methods share gfx, count and imageHeight: finishing a row increments count, and
 * YPosition turns count into a vertical offset in millimetres, so rows stack in the order they are
 * drawn. The class also has string helpers for centring, wrapping and dashes, printer lookups and
 * a PDF export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using System.IO;
using System.Text;
namespace SollaNix.Herramientas
{
    public class TicketImpresionComanda
    {
        /// <summary>
        /// Header entries in the order added, each with its text and bold flag; DrawHeader prints
        /// them one per row and wraps any entry longer than maxChar.
        /// </summary>
        private List<Lines> Cabecera = new List<Lines>();
        private List<Lines> subHeaderLines = new List<Lines>();
        /// <summary>
        /// Each entry's Linea holds the string OrderItem.GenerateItem returned; DrawItems reads its
        /// parts back with the OrderItem Get methods.
        /// </summary>
        private List<Lines> items = new List<Lines>();
        /// <summary>
        /// Each entry's Linea holds the string OrderTotal.GenerateTotal returned; DrawTotales reads
        /// its name and amount back.
        /// </summary>
        private List<Lines> totales = new List<Lines>();
        private List<Lines> footerLines = new List<Lines>();
        private List<Lines> sumaryLines = new List<Lines>();
        private List<Lines> comentariosLines = new List<Lines>();

        /// <summary>
        /// Gets a centred copy of the text from every Add method; DrawHeaderPedido is the method
        /// that reads it and prints each entry in the bold font.
        /// </summary>
        private ArrayList headerLines = new ArrayList();
        /// <summary>
        /// Drawn by DrawImage between the summary and the footer; pr_PrintPage disposes it after
        /// the page, so a later print needs a new image assigned.
        /// </summary>
        private Image headerImage = null;

        /// <summary>
        /// Rows drawn so far on the current page; YPosition multiplies it by the font height, and
        /// pr_PrintPage resets it to zero.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Ticket width in characters, the measure for wrapping, centring, right alignment and
        /// dashed lines. The column layout in DrawItems only lines up with a monospaced font.
        /// </summary>
        private int maxChar = 40;
        /// <summary>
        /// Characters of an item name per row in DrawItems; longer names continue on the following
        /// rows.
        /// </summary>
        private int maxCharDescription = 19;

        /// <summary>
        /// Vertical offset in millimetres added to every row. It starts at 10, and after DrawImage
        /// runs it becomes the image's scaled height plus 3, so the rows after it sit below the
        /// picture.
        /// </summary>
        private int imageHeight = 10;


        /// <summary>
        /// Margins are in millimetres because pr_PrintPage sets the page unit to millimetres;
        /// leftMargin is the x position of every text row.
        /// </summary>
        private float leftMargin = 0;
        private float leftMarginImage = 10;
        private float topMargin = 1;

        private String fontName = "Lucida Console";
        private int fontSize = 8;
        private int fontSizePedido = 8;

        /// <summary>
        /// Created in PrintTicket from fontName and the two sizes, and null until then; YPosition
        /// and every draw call use them.
        /// </summary>
        private Font printFont = null;
        private Font printFontPedido = null;

        private SolidBrush myBrush = new SolidBrush(Color.Black);
        private Graphics gfx = null;
        /// <summary>
        /// Scratch text shared by the drawing methods; each one overwrites it before drawing.
        /// </summary>
        private string line = null;


        public TicketImpresionComanda()
        {
        }


        /// <summary>
        /// The setter only stores the new reference; it does not dispose an image it replaces.
        /// </summary>
        public Image HeaderImage
        {
            get
            {
                return headerImage;
            }
            set
            {
                if (headerImage != value)
                    headerImage = value;
            }
        }
        public int MaxChar
        {
            get
            {
                return maxChar;
            }
            set
            {
                if (value != maxChar)
                    maxChar = value;
            }
        }
        public int MaxCharDescription
        {
            get
            {
                return maxCharDescription;
            }
            set
            {
                if (value != maxCharDescription)
                    maxCharDescription = value;
            }
        }
        /// <summary>
        /// Point size of the regular font. The fonts are built only inside PrintTicket, so a change
        /// applies from the next print on.
        /// </summary>
        public int FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                if (value != fontSize)
                    fontSize = value;
            }
        }

        /// <summary>
        /// Point size of the bold font, used for entries flagged bold and for every line
        /// DrawHeaderPedido prints.
        /// </summary>
        public int FontSizePedido
        {
            get
            {
                return fontSizePedido;
            }
            set
            {
                if (value != fontSizePedido)
                    fontSizePedido = value;
            }
        }
        /// <summary>
        /// Must name an installed font family; like the sizes, it is read when PrintTicket builds
        /// the fonts.
        /// </summary>
        public string FontName
        {
            get
            {
                return fontName;
            }
            set
            {
                if (value != fontName)
                    fontName = value;
            }
        }



        /// <summary>
        /// Stores the text unchanged in Cabecera with its bold flag, plus a centred copy in
        /// headerLines. DrawHeader prints the unchanged text from the left margin, so a caller who
        /// wants it centred on paper has to centre it first, for example with centrarTexto.
        /// </summary>
        public void AddHeaderLine(string line, bool pNegrita = false)
        {
            headerLines.Add(centrarTexto(line));

            Lines datoCabecera = new Lines();
            datoCabecera.Linea = line;
            datoCabecera.Negrita = pNegrita;

            Cabecera.Add(datoCabecera);
        }

        /// <summary>
        /// Same as AddHeaderLine, but the entry goes to the subheader section, which prints right
        /// after the header.
        /// </summary>
        public void AddSubHeaderLine(string line, bool pNegrita = false)
        {
            headerLines.Add(centrarTexto(line));

            Lines datoCabecera = new Lines();
            datoCabecera.Linea = line;
            datoCabecera.Negrita = pNegrita;

            subHeaderLines.Add(datoCabecera);
        }

        /// <summary>
        /// Packs the four values into one string with OrderItem.GenerateItem and queues it with its
        /// bold flag. DrawItems unpacks it with another OrderItem built with the same '?' argument.
        /// The centred entry added to headerLines comes from the shared line field, or an empty
        /// string while that field is null, not from the arguments.
        /// </summary>
        public void AddItem(string cantidad, string item, string price, string unit, bool pNegrita = false)
        {
            var itemOrder = new OrderItem('?');
            headerLines.Add(centrarTexto(line ?? string.Empty));

            Lines datoCabecera = new Lines();
            datoCabecera.Linea = itemOrder.GenerateItem(cantidad, item, price, unit);
            datoCabecera.Negrita = pNegrita;

            items.Add(datoCabecera);

        }

        /// <summary>
        /// Packs name and amount with OrderTotal.GenerateTotal for DrawTotales, which unpacks them
        /// with an OrderTotal built with the same '?' argument; the headerLines entry comes from
        /// the shared line field, as in AddItem.
        /// </summary>
        public void AddTotal(string name, string price, bool pNegrita = false)
        {
            var totalOrder = new OrderTotal('?');
            headerLines.Add(centrarTexto(line ?? string.Empty));

            Lines datoCabecera = new Lines();
            datoCabecera.Linea = totalOrder.GenerateTotal(name, price);
            datoCabecera.Negrita = pNegrita;

            totales.Add(datoCabecera);
        }

        /// <summary>
        /// Footer entries print last, after the image, and the footer ends with one blank row.
        /// </summary>
        public void AddFooterLine(string line, bool pNegrita = false)
        {
            headerLines.Add(centrarTexto(line));

            Lines datoCabecera = new Lines();
            datoCabecera.Linea = line;
            datoCabecera.Negrita = pNegrita;

            footerLines.Add(datoCabecera);
        }

        /// <summary>
        /// Summary entries print after the totals and before the image.
        /// </summary>
        public void AddSumaryLine(string line, bool pNegrita = false)
        {
            headerLines.Add(centrarTexto(line));

            Lines datoCabecera = new Lines();
            datoCabecera.Linea = line;
            datoCabecera.Negrita = pNegrita;

            sumaryLines.Add(datoCabecera);
        }


        /// <summary>
        /// Returns maxChar minus lenght spaces, so text placed after them ends at the last column.
        /// For example, with maxChar 40 and "12.50" it returns 35 spaces. If lenght is maxChar or
        /// more, the result is empty.
        /// </summary>
        private String AlignRightText(int lenght)
        {
            string line = "";
            for (int i = maxChar - lenght; i > 0; i--)
            {
                line += " ";
            }
            return line;
        }
        /// <summary>
        /// Builds maxChar dashes; unlike LineasGuion it has no 40-character limit.
        /// </summary>
        private String DottedLine()
        {
            string line = "";
            for (int i = 0; i < maxChar; i++)
            {
                line += "-";
            }
            return line;
        }
        /// <summary>
        /// Compares against each installed printer name with ordinal, case-sensitive equality, so
        /// the name must match exactly.
        /// </summary>
        public Boolean PrinterExists(String impresora)
        {
            foreach (String sPrinters in PrinterSettings.InstalledPrinters)
            {
                if (impresora == sPrinters)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Prints only when a printer name is given or pImpresoraPredeterminada is true; with an
        /// empty name and the flag set, the system default printer is used.
        /// </summary>
        public void PrintTicket(string impresora, bool pImpresoraPredeterminada = false)
        {
            if (impresora != string.Empty || pImpresoraPredeterminada)
            {

                try
                {
                    PrintDocument docToPrint = new PrintDocument();

                    // The fonts must exist before Print, because pr_PrintPage and YPosition use
                    // them.
                    printFont = new Font(fontName, fontSize);
                    printFontPedido = new Font(fontName, fontSizePedido, FontStyle.Bold);

                    // Without a name, a new PrintDocument keeps the default printer from
                    // PrinterSettings.
                    if (impresora != string.Empty)
                        docToPrint.PrinterSettings.PrinterName = impresora;


                    docToPrint.PrintPage += new PrintPageEventHandler(pr_PrintPage);
                    // StandardPrintController sends the job without showing a printing-progress
                    // dialog.
                    docToPrint.PrintController = new StandardPrintController();

                    // Print raises PrintPage once per page. pr_PrintPage never sets HasMorePages,
                    // so the job is one page and all content must fit on it.
                    docToPrint.Print();
                }
                catch (Exception ex)
                {
                    // Any exception, such as an unknown printer name, ends this print here, and
                    // the caller receives no result either way.
                    string s = ex.Message;
                }
            }
        }
        /// <summary>
        /// A fresh PrintDocument starts on the system default printer, so this returns that
        /// printer's name.
        /// </summary>
        public String NombreImpresora()
        {
            PrintDocument docToPrint = new PrintDocument();
            string impresora = docToPrint.PrinterSettings.PrinterName;

            docToPrint.Dispose();
            return impresora;

        }
        /// <summary>
        /// Draws the whole ticket onto one page. The section order fixes the vertical order on
        /// paper, because each section continues from the count the previous one left.
        /// </summary>
        private void pr_PrintPage(object sender, PrintPageEventArgs e)
        {
            // From here on, every coordinate, including YPosition, margins and image placement, is
            // in millimetres.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            gfx = e.Graphics;
            // Resetting count and imageHeight makes each printed page start from the top, even
            // when the same object prints more than once.
            count = 0;
            imageHeight = 10;
            DrawHeader();
            DrawSubHeader();
            if (items.Count > 0)
                DrawItems();
            DrawTotales();
            DrawSumary();
            DrawImage();
            DrawFooter();


            // The picture is released after the page, so the next print needs a new HeaderImage.
            if (headerImage != null)
            {
                HeaderImage.Dispose();
                headerImage.Dispose();
            }

        }

        /// <summary>
        /// Adds topMargin, count times the regular font's height in page units, and imageHeight.
        /// For example, with count 3, a height of 3.5 mm and imageHeight 10, the row sits at 1 +
        /// 10.5 + 10 = 21.5 mm.
        /// </summary>
        private float YPosition()
        {


            return topMargin + (count * printFont.GetHeight(gfx) + imageHeight);
        }
        /// <summary>
        /// Draws the picture at the current row, then grows imageHeight so that the following rows
        /// (the footer) move below it.
        /// </summary>
        private void DrawImage()
        {
            if (headerImage != null)
            {
                try
                {
                    // The Point takes ints, so both coordinates are truncated to whole
                    // millimetres.
                    gfx.DrawImage(headerImage, new System.Drawing.Point((int)leftMarginImage, (int)YPosition()));
                    // Scales the pixel height by 15/58 to get millimetres and adds 3 as a gap. For
                    // example, a 116-pixel image gives 30, so imageHeight becomes 33.
                    double imageHeightCalc = (headerImage.Height / 58d * 15d);
                    imageHeight = (int)Math.Round(imageHeightCalc) + 3;
                }
                catch (Exception ex)
                { }
            }
        }
        /// <summary>
        /// Prints each header entry in the font its flag selects and cuts long text into maxChar
        /// pieces. With maxChar 40, a 95-character line prints 0-39 and 40-79 in the loop, and the
        /// remainder 80-94 after it. An 80-character line prints 0-39 in the loop and 40-79 as the
        /// remainder.
        /// </summary>
        private void DrawHeader()
        {
            foreach (Lines item in Cabecera)
            {
                if (item.Linea.Length > maxChar)
                {
                    int x = 0, diferenciaCaracteres = item.Linea.Length;
                    while (diferenciaCaracteres > maxChar)
                    {
                        line = item.Linea.Substring(x, maxChar);

                        if (!item.Negrita)
                            gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        else
                            gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                        count++;
                        x += maxChar;
                        diferenciaCaracteres -= maxChar;
                    }
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line.Substring(x, line.Length - x), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line.Substring(x, line.Length - x), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
        }
        /// <summary>
        /// Prints every headerLines string in the bold font, wrapping at maxChar the same way
        /// DrawHeader does.
        /// </summary>
        private void DrawHeaderPedido()
        {
            foreach (string item in headerLines)
            {
                if (item.Length > maxChar)
                {
                    int x = 0, diferenciaCaracteres = item.Length;
                    while (diferenciaCaracteres > maxChar)
                    {
                        line = item.Substring(x, maxChar);
                        gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                        count++;
                        x += maxChar;
                        diferenciaCaracteres -= maxChar;
                    }
                    line = item;
                    gfx.DrawString(line.Substring(x, line.Length - x), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    line = item;
                    gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
        }
        /// <summary>
        /// Same wrapping and font choice as DrawHeader, applied to the subheader entries.
        /// </summary>
        private void DrawSubHeader()
        {
            foreach (Lines item in subHeaderLines)
            {
                if (item.Linea.Length > maxChar)
                {
                    int x = 0, diferenciaCaracteres = item.Linea.Length;
                    while (diferenciaCaracteres > maxChar)
                    {
                        line = item.Linea;
                        if (!item.Negrita)
                            gfx.DrawString(line.Substring(x, maxChar), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        else
                            gfx.DrawString(line.Substring(x, maxChar), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                        count++;
                        x += maxChar;
                        diferenciaCaracteres -= maxChar;
                    }
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line.Substring(x, line.Length - x), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line.Substring(x, line.Length - x), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
        }

        /// <summary>
        /// Prints the item table on a fixed grid: quantity at column 0, name from column 4, unit
        /// price from column 25 and subtotal right-aligned to maxChar. All four go on the same row
        /// before count advances; only a wrapped name adds rows. pBold only changes the
        /// column-title and dashed-line font.
        /// </summary>
        private void DrawItems(bool pBold = false)
        {
            var orderItem = new OrderItem('?');
            if (items.Count > 0)
            {
                if (!pBold)
                    gfx.DrawString("Cant Detalle             P.Unit SubTotal", printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                else
                    gfx.DrawString("Cant Detalle             P.Unit SubTotal", printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
            }
            // The title row is counted even with no items, but pr_PrintPage calls this method only
            // when items exist.
            count++;
            foreach (Lines item in items)
            {

                line = orderItem.GetItemCantidad(item.Linea);
                if (!item.Negrita)
                    gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                else
                    gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                line = orderItem.GetItemPriceUnit(item.Linea);

                // Pads the unit price to 6 characters so it ends at column 31. For example, "2.5"
                // becomes "   2.5".
                if (line.Length < 6)
                    line = line.PadLeft(6);

                if (!item.Negrita)
                    gfx.DrawString("                         " + line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                else
                    gfx.DrawString("                         " + line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                line = orderItem.GetItemPrice(item.Linea);
                // Right-aligns the subtotal to maxChar, for example 35 spaces before "12.50".
                line = AlignRightText(line.Length) + line;
                if (!item.Negrita)
                    gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                else
                    gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                // The name is drawn on the same row as the prices after four spaces. With
                // maxCharDescription 19, it fills columns 4-22 and stays clear of the unit-price
                // column.
                string nombre = orderItem.GetItemName(item.Linea);
                leftMargin = 0;
                // Longer names continue in maxCharDescription pieces on the next rows, only the
                // first sharing the row with the prices. For example, a 45-character name prints
                // 0-18, 19-37 and then 38-44.
                if (nombre.Length > maxCharDescription)
                {
                    int x = 0, diferenciaCaracteres = nombre.Length;
                    while (diferenciaCaracteres > maxCharDescription)
                    {


                        line = orderItem.GetItemName(item.Linea);
                        if (!item.Negrita)
                            gfx.DrawString("    " + line.Substring(x, maxCharDescription), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        else
                            gfx.DrawString("    " + line.Substring(x, maxCharDescription), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                        count++;

                        x += maxCharDescription;

                        diferenciaCaracteres -= maxCharDescription;
                    }
                    line = nombre;
                    if (!item.Negrita)
                        gfx.DrawString("    " + line.Substring(x), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString("    " + line.Substring(x), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    if (!item.Negrita)
                        gfx.DrawString("    " + orderItem.GetItemName(item.Linea), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString("    " + orderItem.GetItemName(item.Linea), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }







            }
            leftMargin = 0;
            // Closes the table with a dashed row of maxChar characters.
            line = DottedLine();
            if (items.Count > 0)
            {
                if (!pBold)
                    gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                else
                    gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
            }
            count++;
        }

        /// <summary>
        /// Puts each total on one row: the amount right-aligned to maxChar and the name after five
        /// spaces at the left.
        /// </summary>
        private void DrawTotales()
        {
            var orderTotal = new OrderTotal('?');
            foreach (Lines item in totales)
            {
                line = orderTotal.GetTotalCantidad(item.Linea);
                line = AlignRightText(line.Length) + line;
                if (!item.Negrita)
                    gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                else
                    gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                leftMargin = 0;
                line = "     " + orderTotal.GetTotalName(item.Linea);

                if (!item.Negrita)
                    gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                else
                    gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                count++;
            }
            leftMargin = 0;
        }

        /// <summary>
        /// Prints the footer entries with the same wrapping as DrawHeader, then adds one blank row
        /// at the end.
        /// </summary>
        private void DrawFooter()
        {
            foreach (Lines item in footerLines)
            {
                if (item.Linea.Length > maxChar)
                {
                    int x = 0, diferenciaCaracteres = item.Linea.Length;
                    while (diferenciaCaracteres > maxChar)
                    {
                        line = item.Linea;
                        if (!item.Negrita)
                            gfx.DrawString(line.Substring(x, maxChar), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        else
                            gfx.DrawString(line.Substring(x, maxChar), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                        count++;
                        x += maxChar;
                        diferenciaCaracteres -= maxChar;
                    }
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line.Substring(x, line.Length - x), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line.Substring(x, line.Length - x), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                    count++;
                }
                else
                {
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
            leftMargin = 0;

            DrawEspacio();
        }


        /// <summary>
        /// Same wrapping and font choice as DrawHeader, applied to the summary entries.
        /// </summary>
        private void DrawSumary()
        {
            foreach (Lines item in sumaryLines)
            {
                if (item.Linea.Length > maxChar)
                {
                    int x = 0, diferenciaCaracteres = item.Linea.Length;
                    while (diferenciaCaracteres > maxChar)
                    {
                        line = item.Linea;
                        if (!item.Negrita)
                            gfx.DrawString(line.Substring(x, maxChar), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        else
                            gfx.DrawString(line.Substring(x, maxChar), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                        count++;
                        x += maxChar;
                        diferenciaCaracteres -= maxChar;
                    }
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line.Substring(x, line.Length - x), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line.Substring(x, line.Length - x), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());

                    count++;
                }
                else
                {
                    line = item.Linea;
                    if (!item.Negrita)
                        gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    else
                        gfx.DrawString(line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
            leftMargin = 0;
        }

        /// <summary>
        /// Drawing an empty string only serves to advance count by one blank row.
        /// </summary>
        private void DrawEspacio()
        {
            line = "";
            gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
            count++;
        }

        /// <summary>
        /// Escapes a printer path for use as a string. Each backslash becomes two, letters, digits
        /// and punctuation are copied, the listed control characters become two-character escapes,
        /// and anything else, such as a space, is dropped. The result is lower-cased. For example,
        /// \SRV\Caja becomes \\srv\\caja.
        /// </summary>
        public string RutaImpresora(string Ruta)
        {
            string Impresora = "";

            for (int i = 0; i < Ruta.Trim().Length; i++)
            {
                if (Ruta != "" && Ruta[i] == '\\')
                    Impresora = Impresora + Ruta.Substring(i, 1) + '\\';
                else
                    if (Ruta != "" && (char.IsLetterOrDigit(Ruta[i]) || char.IsPunctuation(Ruta[i])))
                    Impresora = Impresora + Ruta.Substring(i, 1);
                else
                {
                    if (Ruta[i] == '\a') Impresora = Impresora + "\\a";
                    if (Ruta[i] == '\b') Impresora = Impresora + "\\b";
                    if (Ruta[i] == '\f') Impresora = Impresora + "\\f";
                    if (Ruta[i] == '\n') Impresora = Impresora + "\\n";
                    if (Ruta[i] == '\t') Impresora = Impresora + "\\t";
                    if (Ruta[i] == '\v') Impresora = Impresora + "\\v";
                    if (Ruta[i] == '\r') Impresora = Impresora + "\\r";

                }

            }

            return Impresora.ToLower();

        }

        /// <summary>
        /// Formats the value with exactly two decimals, for example 3.5 gives "3.50". The ToString
        /// and Parse round trip and the format use the current culture's separators.
        /// </summary>
        public string textoDecimal(decimal valor)
        {
            string PrecUni = String.Format("{0:0.00}", decimal.Parse(valor.ToString(), System.Globalization.NumberStyles.Currency)).ToString();
            return PrecUni;
        }

        /// <summary>
        /// Adds (maxChar - length) / 2 spaces on the left only. For example, "MESA 5" (6
        /// characters) with maxChar 40 gets 17 spaces. Text at or over maxChar gets no padding and
        /// comes back at full length.
        /// </summary>
        public string centrarTexto(string par1)
        {
            string lcCadena = par1;
            int ln ;

            ln = par1.Length;
            if (ln > maxChar)
            {
                int ilDiferencia = ln - maxChar;
                par1.Remove(maxChar, ilDiferencia);
            }
            else
            {
                lcCadena = par1;
            }
            ln = (maxChar - lcCadena.Length) / 2;
            for (int i = 0; i < ln; i++)
            {
                lcCadena = " " + lcCadena;
            }

            return lcCadena;
        }

        /// <summary>
        /// Cuts maxChar dashes from a 40-character literal; a maxChar above 40 makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public string LineasGuion()
        {
            string cLinea = "";
            cLinea = "----------------------------------------".Substring(0, maxChar);
            return cLinea;
        }




        /// <summary>
        /// Returns the text broken into maxChar-character lines, each ending in "\n". With maxChar
        /// 40, 85 characters get breaks after 40, 80 and 85. An exact multiple such as 80 ends on
        /// its own break, with no extra one added.
        /// </summary>
        public string ImpresionInicio(string Detalle)
        {
            string strDetalle = "";
            string strparcial = "";
            if (Detalle.Length <= maxChar)
            {
                strDetalle = strDetalle + Detalle + "\n";
            }
            else
            {
                for (int i = 0; i < Detalle.Length; i++)
                {
                    strparcial = strparcial + Detalle.Substring(i, 1);
                    if ((i + 1) % maxChar == 0 && i != 0)
                    {
                        strparcial = strparcial + "\n";
                    }
                }
                if (strparcial.EndsWith("\n"))
                    strDetalle = strDetalle + strparcial;
                else
                    strDetalle = strDetalle + strparcial + "\n";
            }
            return strDetalle;
        }

        /// <summary>
        /// Wraps Detalle exactly as ImpresionInicio does and returns that plain text.
        /// </summary>
        public string ImpresionInicioBold(string Detalle)
        {
            StringBuilder writer = new StringBuilder();
            string strDetalle = "";
            string strparcial = "";

            if (Detalle.Length <= maxChar)
            {
                strDetalle = strDetalle + Detalle + "\n";
            }
            else
            {
                for (int i = 0; i < Detalle.Length; i++)
                {
                    strparcial = strparcial + Detalle.Substring(i, 1);
                    if ((i + 1) % maxChar == 0 && i != 0)
                    {
                        strparcial = strparcial + "\n";
                    }
                }
                if (strparcial.EndsWith("\n"))
                    strDetalle = strDetalle + strparcial;
                else
                    strDetalle = strDetalle + strparcial + "\n";
            }



            writer.Append("{\rtf1\u0007nsi");
            writer.Append("\b" + strDetalle + "\b0}");

            return strDetalle;
        }

        /// <summary>
        /// Adds one space on both sides per step, (maxChar - length) / 2 steps, so the text is
        /// centred with padding on both ends. For example, 6 characters with maxChar 40 get 17
        /// spaces each side, 40 in total. Longer text comes back unchanged.
        /// </summary>
        public string centrarTextoNegrita(string texto)
        {
            string lcCadena;
            StringBuilder writer = new StringBuilder();
            lcCadena = texto;
            int ln;

            ln = texto.Length;
            if (ln > maxChar)
            {
                int ilDiferencia = ln - maxChar;
                texto.Remove(maxChar, ilDiferencia);
            }
            else
            {
                lcCadena = texto;
            }
            ln = (maxChar - lcCadena.Length) / 2;
            for (int i = 0; i < ln; i++)
            {
                lcCadena = " " + lcCadena + " ";
            }


            writer.Append("{\rtf1\u0007nsi");
            writer.Append("\b" + lcCadena + "\b0}");

            return lcCadena;
        }



        /// <summary>
        /// Writes a PDF whose only content is one fixed JPEG from disk. The file is opened with
        /// FileMode.OpenOrCreate under a folder named by cfecha, and its name joins the trimmed
        /// autoriz and fact with an underscore. The folder must already exist, or the FileStream
        /// constructor throws.
        /// </summary>
        public void exportarPdf(string cfecha, string autoriz, string fact)
        {

            iTextSharp.text.Paragraph parrafo = new iTextSharp.text.Paragraph();
            iTextSharp.text.Document documento = new iTextSharp.text.Document();
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(documento, new System.IO.FileStream(@"c:\xmlpos\\" + cfecha + @"\\" + autoriz.Trim() + "_" + fact.Trim() + ".PDF", System.IO.FileMode.OpenOrCreate));
            iTextSharp.text.Chunk chunk = new iTextSharp.text.Chunk();


            documento.Open();

            parrafo.Clear();
            iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(@"C:\xmlpos\imagen.jpg");
            documento.Add(jpg);



            documento.Close();
            documento.Dispose();
            parrafo.Clear();


        }
    }
}
