/*
 * Lays out and prints a receipt-style ticket on a named printer using GDI+ text drawing, and can
 * also write a PDF that holds a single image. Callers fill the header, subheader, item, total,
 * summary, footer and order-footer lists through the Add methods, then call PrintTicket, which
 * hooks one of two page handlers. Each handler draws the sections in a fixed order. Every Draw
 * method places its rows through YPosition, which reads the shared row counter count and the image
 * offset imageHeight, so each section starts below the rows drawn before it. Items and totals are
 * stored as strings built by OrderItem and OrderTotal and are read back with their getters.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Image = System.Drawing.Image;
using Font = System.Drawing.Font;
 
namespace SollaNix.Herramientas
{
    /// <summary>
    /// An instance gathers the content of one ticket; layout state such as count, imageHeight, gfx
    /// and leftMargin lives in fields that the Draw methods change while a page is drawn.
    /// </summary>
    public class TicketImpresionFactura
    {
        /// <summary>
        /// Each list keeps one ticket section as strings in the order they were added; header lines
        /// are stored already centred.
        /// </summary>
        ArrayList headerLines = new ArrayList();
        ArrayList subHeaderLines = new ArrayList();
        ArrayList items = new ArrayList();
        ArrayList totales = new ArrayList();
        ArrayList footerLines = new ArrayList();
        ArrayList sumaryLines = new ArrayList();
        ArrayList footerLinesPedido = new ArrayList();
        Image headerImage = null;
        /// <summary>
        /// Number of text rows drawn so far; the Draw methods increment it after each row, and
        /// YPosition multiplies it by the font height to get the next row's top.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Row width in characters, used for wrapping, centring, right alignment and the dotted
        /// rule; these column counts only line up with a fixed-width font such as the default
        /// Lucida Console.
        /// </summary>
        int maxChar = 40;
        /// <summary>
        /// Length in characters of each piece an item name is cut into by DrawItems.
        /// </summary>
        int maxCharDescription = 19;
        /// <summary>
        /// Vertical offset in page units added to every row position; it starts at 10, and
        /// DrawImage replaces it with a value derived from the image height.
        /// </summary>
        int imageHeight = 10;
        float leftMargin = 0;
        float leftMarginImage = 10;
        float topMargin = 1;
        string fontName = "Lucida Console";
        int fontSize = 8;
        int fontSizePedido = 12;
        Font printFont = null;
        Font printFontPedido = null;
        SolidBrush myBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// Graphics of the page being drawn, assigned by the page handler before any Draw method
        /// runs, so the Draw methods only work when called from a handler.
        /// </summary>
        Graphics gfx = null;
        /// <summary>
        /// Scratch field holding the text of the row being drawn.
        /// </summary>
        string line = null;

        public TicketImpresionFactura()
        {

        }

        public Image HeaderImage
        {
            get { return headerImage; }
            set
            {
                if (headerImage != value)
                    headerImage = value;
            }
        }

        /// <summary>
        /// Set this before AddHeaderLine and AddBoldHeaderLine, because those centre text against
        /// the value current at the time of the call.
        /// </summary>
        public int MaxChar
        {
            get { return maxChar; }
            set
            {
                if (value != maxChar)
                    maxChar = value;
            }
        }

        public int MaxCharDescription
        {
            get { return maxCharDescription; }
            set
            {
                if (value != maxCharDescription)
                    maxCharDescription = value;
            }
        }

        public int FontSize
        {
            get { return fontSize; }
            set
            {
                if (value != fontSize)
                    fontSize = value;
            }
        }

        public int FontSizePedido
        {
            get { return fontSizePedido; }
            set
            {
                if (value != fontSizePedido)
                    fontSizePedido = value;
            }
        }

        public string FontName
        {
            get { return fontName; }
            set
            {
                if (value != fontName)
                    fontName = value;
            }
        }

        public void AddHeaderLine(string line)
        {
            headerLines.Add(centrarTexto(line));
        }

        public void AddBoldHeaderLine(string line)
        {
            headerLines.Add(centrarTextoNegrita(line));
        }

        public void AddSubHeaderLine(string line)
        {
            subHeaderLines.Add(line);
        }

        /// <summary>
        /// Stores the item as the single string returned by OrderItem.GenerateItem; DrawItems later
        /// reads quantity, name and prices back out of it.
        /// </summary>
        public void AddItem(string cantidad, string item, string price, string unit)
        {
            OrderItem orderItem = new OrderItem('?');
            items.Add(orderItem.GenerateItem(cantidad, item, price, unit));
        }

        /// <summary>
        /// Builds the longer item string read by DrawItemsSfe, which also reads code, unit and
        /// discount; it goes into the same list as AddItem entries.
        /// </summary>
        public void AddItemSfe(string pCantidad, string pCodigo, string pDetalle, string pPrecioUnitario, string pDescuento, string pIce, string pSubTotal, string pUnidad)
        {
            OrderItem orderItem = new OrderItem('?');
            items.Add(orderItem.GenerateItemSfe(pCantidad, pCodigo, pDetalle, pPrecioUnitario, pDescuento, pIce, pSubTotal, pUnidad));
        }

        public void AddTotal(string name, string price)
        {
            OrderTotal orderTotal = new OrderTotal('?');
            totales.Add(orderTotal.GenerateTotal(name, price));
        }

        public void AddFooterLine(string line)
        {
            footerLines.Add(line);
        }
        public void AddFooterLinePedido(string line)
        {
            footerLinesPedido.Add(line);
        }


        public void AddSumaryLine(string line)
        {
            sumaryLines.Add(line);
        }

        /// <summary>
        /// Returns maxChar minus lenght spaces, so prefixing a value pushes it to the right edge:
        /// with maxChar 40 and "12.50" (5 chars) it gives 35 spaces. A length of maxChar or more
        /// gives an empty string.
        /// </summary>
        private string AlignRightText(int lenght)
        {
            string result = "";
            for (int i = maxChar - lenght, j = 0; j < i; j++)
                result += ' ';
            return result;
        }

        /// <summary>
        /// Builds a rule of maxChar hyphens, 40 with the default width.
        /// </summary>
        private string DottedLine()
        {
            string result = "";
            for (int i = 0; i < maxChar; i++)
                result += "-";
            return result;
        }

        /// <summary>
        /// Compares against installed printer names with an exact, case-sensitive string match.
        /// </summary>
        public bool PrinterExists(string impresora)
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                if (impresora == printer)
                    return true;
            }
            return false;
        }

        public void PrintTicket(string impresora , bool pActivaSfe = false)
        {
            PrintDocument pr = new PrintDocument();
            // Fonts are created here from the current FontName, FontSize and FontSizePedido, so
            // those must be set before this call.
            printFont =
            new Font(fontName, (float)fontSize, FontStyle.Regular);
            printFontPedido =
           new Font(fontName, (float)fontSizePedido, FontStyle.Regular);
            pr.PrinterSettings.PrinterName = impresora;
            // The flag picks which item layout the page handler draws; all other sections are the
            // same in both.
            if (pActivaSfe)
            
                pr.PrintPage += new PrintPageEventHandler(pr_PrintPageSfe);
            
            else
                pr.PrintPage += new PrintPageEventHandler(pr_PrintPage);

            // StandardPrintController prints without the progress dialog that WinForms shows by
            // default.
            pr.PrintController = new
            StandardPrintController();
            // Print raises PrintPage, and the handler draws the whole ticket on one page because
            // it never sets HasMorePages.
            pr.Print();
        }

        /// <summary>
        /// A new PrintDocument starts with the system default printer, so this returns that
        /// printer's name.
        /// </summary>
        public string NombreImpresora()
        {

            PrintDocument pr = new PrintDocument();
            string resultado = pr.PrinterSettings.PrinterName;
            pr.Dispose();
            return resultado;
        }

        private void pr_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Switching to millimetres makes every margin, image offset and font height below a
            // value in millimetres.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            gfx = e.Graphics;
            // The order matters: each Draw call advances count, so later sections land below
            // earlier ones.
            DrawHeader();
            DrawSubHeader();
            if (items.Count > 0) DrawItems();
            DrawTotales();
            DrawSumary();
            DrawImage();
            DrawFooter();
            DrawFooterPedido();
            // The header image is disposed once drawn, so it has to be assigned again before
            // another print.
            if (headerImage != null)
            {
                HeaderImage.Dispose();
                headerImage.Dispose();
            }
        }

        /// <summary>
        /// Same sequence as pr_PrintPage, except that items are drawn with the DrawItemsSfe layout.
        /// </summary>
        private void pr_PrintPageSfe(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            gfx = e.Graphics;
            DrawHeader();
            DrawSubHeader();
            if (items.Count > 0) DrawItemsSfe();
            DrawTotales();
            DrawSumary();
            DrawImage();
            DrawFooter();
            DrawFooterPedido();
            if (headerImage != null)
            {
                HeaderImage.Dispose();
                headerImage.Dispose();
            }
        }

        /// <summary>
        /// Example: topMargin 1, count 3, font height 3.5 and imageHeight 10 give 1 + 10.5 + 10 =
        /// 21.5.
        /// </summary>
        private float YPosition()
        {
            return topMargin + (count * printFont.GetHeight(gfx) + imageHeight);
        }

        /// <summary>
        /// Draws the image at the current row without advancing count; the new imageHeight only
        /// moves rows drawn after it, here the footers.
        /// </summary>
        private void DrawImage()
        {
            if (headerImage != null)
            {
                try
                {
                    gfx.DrawImage(headerImage, new Point((int)leftMarginImage, (int)YPosition()));
                    // Converts the image height in pixels to a page offset: a 116-pixel image
                    // gives 116 / 58 * 15 = 30, plus 3 for 33.
                    double calculo = headerImage.Height / 58d * 15d;
                    imageHeight = (int)Math.Round(calculo) + 3;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Draws each header line on its own row, cutting lines longer than maxChar into
        /// maxChar-wide rows.
        /// </summary>
        private void DrawHeader()
        {
            foreach (string line in headerLines)
            {
                if (line.Length > maxChar)
                {
                    int i = 0, lenght = line.Length;
                    // Example with maxChar 40 and a 95-character line: rows hold characters 0–39
                    // and 40–79, then the last 15, advancing count by 3.
                    while (lenght > maxChar)
                    {
                        this.line =line.Substring(i, maxChar);
                        gfx.DrawString(this.line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        count++;
                        i += maxChar;
                        lenght -= maxChar;
                    }
                    this.line = line;
                    gfx.DrawString(this.line.Substring(i, this.line.Length - i), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    this.line = line;
                    gfx.DrawString(this.line , printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
        }

        /// <summary>
        /// Same wrapping as DrawHeader; subheader lines are drawn as given, without centring.
        /// </summary>
        private void DrawSubHeader()
        {
            foreach (string line in subHeaderLines)
            {
                if (line.Length > maxChar)
                {
                    int i = 0, lenght = line.Length;
                    while (lenght > maxChar)
                    {
                        this.line = line;
                        gfx.DrawString(this.line.Substring(i, maxChar), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        count++;
                        i += maxChar;
                        lenght -= maxChar;
                    }
                    this.line = line;
                    gfx.DrawString(this.line.Substring(i, this.line.Length - i), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    this.line = line;
                    gfx.DrawString(this.line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
        }

        private void DrawItems()
        {
            OrderItem orderItem = new OrderItem('?');





            if (items.Count > 0)
            {
                // Column heading row; count advances even when there are no items, though the
                // handlers only call this when the list is non-empty.
                gfx.DrawString("Cant   Detalle    P.Unit  Desc. SubTotal", printFont, myBrush, leftMargin, YPosition(), new StringFormat());
            }
            count++;

            foreach (string item in items)
            {
                // Quantity, unit price, subtotal and the first part of the name are all drawn at
                // the same Y, since count only advances after the name.
                line = orderItem.GetItemCantidad(item);
                gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                line = orderItem.GetItemPriceUnit(item);
                if (line.Length < 6) line = line.PadLeft(6);
                // The 25 spaces start the unit price at column 25 in the fixed-width font, and
                // PadLeft(6) right-aligns it in six columns.
                gfx.DrawString("                         " + line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());

                line = orderItem.GetItemPrice(item);
                // Right-aligns the subtotal so it ends at column maxChar.
                line = AlignRightText(line.Length) + line;
                gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                string cadena = orderItem.GetItemName(item);
                leftMargin = 0;
                // Names longer than maxCharDescription continue on extra rows: a 45-character name
                // with 19 gives pieces of 19, 19 and 7, each indented 4 spaces.
                if (cadena.Length > maxCharDescription)
                {
                    int j = 0, dis = cadena.Length;
                    while (dis > maxCharDescription)
                    {
                        line = orderItem.GetItemName(item);
                        gfx.DrawString("    " + line.Substring(j, maxCharDescription), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        count++;
                        j += maxCharDescription;
                        dis -= maxCharDescription;
                    }
                    gfx.DrawString("    " + cadena.Substring(j), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    gfx.DrawString("    " + orderItem.GetItemName(item), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
            leftMargin = 0;
            line = DottedLine();
            // Closing rule under the item list.
            if (items.Count > 0) gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                count++;
        }

        private void DrawItemsSfe()
        {
            OrderItem orderItem = new OrderItem('?');
            // Heading and rule are drawn before the items, so this method assumes at least one
            // item, which both handlers check.
            gfx.DrawString("Cant Detalle Unid. P.Unit Desc. SubTotal", printFont, myBrush, leftMargin, YPosition(), new StringFormat());
            count++;
            leftMargin = 0;
            line = DottedLine();
            gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
            count++;
            foreach (string item in items)
            {
                // Quantity and the code-plus-name text share one row; the text starts at column 8.
                line = orderItem.GetItemCantidad(item);
                gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());

                string linea0 = orderItem.GetItemCodigo(item) + " " + orderItem.GetItemName(item);
                // Trimmed text longer than 32 characters is split once: 32 characters on this row
                // and all of the rest on the next, with no further wrapping.
                if (linea0.Trim().Length > 32)
                {

                    string linea1 = linea0.Trim().Substring(0, 32);
                    gfx.DrawString("        " + linea1, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;

                    string lineanueva = linea0.Trim().Substring(32, linea0.Trim().Length - 32);
                    gfx.DrawString("        " + lineanueva, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                }
                else
                {
                    gfx.DrawString("        " + linea0, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    
                }
                count++;
                // Unit, unit price, discount and subtotal are each left-padded to 8 columns and
                // follow an 8-space indent, filling exactly 40 columns when none is longer than 8.
                string linea1Unidad = orderItem.GetItemUnidad(item);
                if (linea1Unidad.Length < 8) linea1Unidad = linea1Unidad.PadLeft(8);
                string linea2Precio = orderItem.GetItemPriceUnit(item);
                if (linea2Precio.Length < 8) linea2Precio = linea2Precio.PadLeft(8);
                string linea3Descuento = orderItem.GetItemDescuento(item);
                if (linea3Descuento.Length < 8) linea3Descuento = linea3Descuento.PadLeft(8);
                string linea4SubTotal = orderItem.GetItemPrice(item);
                if (linea4SubTotal.Length < 8) linea4SubTotal = linea4SubTotal.PadLeft(8);
                leftMargin = 0;
                line = linea1Unidad + linea2Precio + linea3Descuento + linea4SubTotal;
                gfx.DrawString("        " + line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                count++;
            }
            leftMargin = 0;
            line = DottedLine();
            gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
            count++;
        }

        /// <summary>
        /// One row per total: the amount is right-aligned to maxChar, and the name is drawn at the
        /// same Y with a 5-space indent.
        /// </summary>
        private void DrawTotales()
        {
            OrderTotal orderTotal = new OrderTotal('?');
            foreach (string item in totales)
            {

                line = orderTotal.GetTotalCantidad(item);
                line = AlignRightText(line.Length) + line;
                gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                leftMargin = 0;
                line = "     " + orderTotal.GetTotalName(item);
                gfx.DrawString(line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                count++;
              
            }
            leftMargin = 0;
        }


        /// <summary>
        /// Same wrapping as DrawHeader, followed by one blank row.
        /// </summary>
        private void DrawFooter()
        {
            foreach (string line in footerLines)
            {
                if (line.Length > maxChar)
                {
                    int i = 0, lenght = line.Length;
                    while (lenght > maxChar)
                    {
                        this.line = line;
                        gfx.DrawString(this.line.Substring(i, maxChar), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        count++;
                        i += maxChar;
                        lenght -= maxChar;
                    }
                    this.line = line;
                    gfx.DrawString(this.line.Substring(i, this.line.Length - i), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    this.line = line;
                    gfx.DrawString(this.line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
            leftMargin = 0;
            DrawEspacio();
        }

        /// <summary>
        /// Uses the larger printFontPedido, but YPosition still steps rows by printFont's height,
        /// and it wraps at maxChar characters like the other sections.
        /// </summary>
        private void DrawFooterPedido()
        {
            foreach (string line in footerLinesPedido)
            {
                if (line.Length > maxChar)
                {
                    int i = 0, lenght = line.Length;
                    while (lenght > maxChar)
                    {
                        this.line = line;
                        gfx.DrawString(this.line.Substring(i, maxChar), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                        count++;
                        i += maxChar;
                        lenght -= maxChar;
                    }
                    this.line = line;
                    gfx.DrawString(this.line.Substring(i, this.line.Length - i), printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    this.line = line;
                    gfx.DrawString(this.line, printFontPedido, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
            leftMargin = 0;
            DrawEspacio();
        }

        /// <summary>
        /// Same wrapping as DrawHeader, without a trailing blank row.
        /// </summary>
        private void DrawSumary()
        {
            foreach (string line in sumaryLines)
            {
                if (line.Length > maxChar)
                {
                    int i = 0, lenght = line.Length;
                    while (lenght > maxChar)
                    {
                        this.line = line;
                        gfx.DrawString(this.line.Substring(i, maxChar), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                        count++;
                        i += maxChar;
                        lenght -= maxChar;
                    }
                    this.line = line;
                    gfx.DrawString(this.line.Substring(i, this.line.Length - i), printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
                else
                {
                    this.line = line;
                    gfx.DrawString(this.line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                    count++;
                }
            }
            leftMargin = 0;
        }


        /// <summary>
        /// Draws an empty string and advances count, leaving one blank row.
        /// </summary>
        private void DrawEspacio()
        {
                this.line = "";
                gfx.DrawString(this.line, printFont, myBrush, leftMargin, YPosition(), new StringFormat());
                count++;
        }

        /// <summary>
        /// Rebuilds a printer path character by character and returns it lowercased. The loop runs
        /// for the trimmed length but indexes the untrimmed string.
        /// </summary>
        public string RutaImpresora(string Ruta)
        {
            string deviceName = "";
            for (int k = 0; k < Ruta.Trim().Length; k++)
            {
                // Each backslash is written twice: the input \\SRV\Caja becomes \\\\srv\\caja.
                if (Ruta != "" && Ruta[k] == '\\')
                    deviceName = deviceName + Ruta.Substring(k, 1) + '\\';
                else
                    if (Ruta != "" && (Char.IsLetterOrDigit(Ruta[k])
                            || Char.IsPunctuation(Ruta[k])))
                    deviceName += Ruta.Substring(k, 1);
                else
                {
                    // Control characters are written as their two-character escape text, so a tab
                    // becomes backslash followed by t.
                    if (Ruta[k] == '\a')
                        deviceName += "\\a";
                    if (Ruta[k] == '\b')
                        deviceName += "\\b";
                    if (Ruta[k] == '\f')
                        deviceName += "\\f";
                    if (Ruta[k] == '\n')
                        deviceName += "\\n";
                    if (Ruta[k] == '\t')
                        deviceName += "\\t";
                    if (Ruta[k] == '\v')
                        deviceName += "\\v";
                    if (Ruta[k] == '\r')
                        deviceName += "\\r";
                }
            }
            return deviceName.ToLower();
        }

        /// <summary>
        /// Formats the value with two decimals after parsing its text with currency styles under
        /// the current culture, so 12.5 gives "12.50" with that culture's separator. A null value
        /// gives empty text, which decimal.Parse rejects with a FormatException.
        /// </summary>
        public string textoDecimal(decimal? valor)
        {
            string resultado = String.Format("{0:0.00}", (decimal.Parse(valor.ToString(), NumberStyles.Currency))).ToString();

             return resultado;
        }


        /// <summary>
        /// Left-pads the text with (maxChar - length) / 2 spaces: "TOTAL" with maxChar 40 gets 17
        /// spaces. Text longer than maxChar makes that count negative, so it comes back unchanged
        /// and unpadded.
        /// </summary>
        public string centrarTexto(string par1)
        {
            string newLine = par1;
            int num1 = par1.Length;
            if (num1 > this.maxChar)
            {
                int num2 = num1 - this.maxChar;
                par1.Remove(this.maxChar, num2);
            }
            else
            {
                newLine = par1;
            }
            num1 = (this.maxChar - newLine.Length) / 2;
            for (int i = 0; i < num1; i++)
            {
                newLine = " " + newLine;
            }
            return newLine;
        }

        /// <summary>
        /// Centres like centrarTexto but pads both sides, and returns that padded plain text.
        /// </summary>
        public string centrarTextoNegrita(string texto)
        {
            string newLine;
            StringBuilder rtfText = new StringBuilder();
            newLine = texto;
            int num1 = texto.Length;
            if (num1 > this.maxChar)
            {
                int num2 = num1 - this.maxChar;
                texto.Remove(this.maxChar, num2);
            }
            else
            {
                newLine = texto;
            }
            num1 = (this.maxChar - newLine.Length) / 2;
            // Each pass adds one space on each side, so "TOTAL" with maxChar 40 runs 17 passes and
            // returns 39 characters.
            for (int i = 0; i < num1; i++)
            {
                newLine = " " + newLine + " ";
            }
            rtfText.Append("{\rtf1\ansi");
            rtfText.Append("\b" + newLine + "\b0}");
            return newLine;
        }


        /// <summary>
        /// Writes a PDF whose only content is one image read from a fixed path on drive C.
        /// </summary>
        public void exportarPdf(string cfecha, string autoriz, string fact)
        {
            Paragraph HeaderText = new Paragraph();
            Document document = new Document();
            // The file name is the trimmed authorization and invoice number joined by an
            // underscore, inside a folder named by cfecha. OpenOrCreate opens the file if it
            // already exists instead of failing.
            PdfWriter.GetInstance(document, new System.IO.FileStream("c:\\xmlpos\\\\" + cfecha + "\\\\" + autoriz.Trim() + "_" + fact.Trim() + ".PDF", System.IO.FileMode.OpenOrCreate));
            Chunk chLogo = new Chunk();
            document.Open();
            HeaderText.Clear();
            iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(@"C:\xmlpos\imagen.jpg");
            document.Add(jpg);
            // Closing the document writes the page and closes the file stream.
            document.Close();
            document.Dispose();
            HeaderText.Clear();
        }



    }
}
