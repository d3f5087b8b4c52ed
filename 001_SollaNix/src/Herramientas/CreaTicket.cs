/*
 * Builds a receipt as plain text in the public ticket buffer, one fixed-width line at a time, and
 * then sends it raw to a named printer. The constructor fixes the printer name and the line width
 * maxChar (40 by default). Callers then invoke the append methods in print order; each one cuts,
 * pads or right-aligns its values and adds them to ticket. Amounts are always written with two
 * decimals. ImprimirTodo sends the whole buffer and empties it, while CortaTicket sends its
 * control strings directly without touching the buffer.
 */
using System;
using System.Drawing.Printing;

namespace SollaNix.Herramientas
{
    public class CreaTicket
    {
        /// <summary>
        /// Scratch values shared by the formatting methods. Each method sets them before reading
        /// them, so they carry no meaning from one call to the next.
        /// </summary>
        string parte1;
        string parte2;
        /// <summary>
        /// Printer name fixed by the constructor. CortaTicket and ImprimirTodo both send to it.
        /// </summary>
        string impresora;
        int max;
        int cort;
        private bool ImpPredeterminada { get; set; }
        /// <summary>
        /// Line width in characters. LineasGuion, LineasAsterisco and LineasIgual cut a
        /// 40-character ruler to this width, so it must not exceed 40 there, or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int maxChar { get; set; }
        /// <summary>
        /// Output buffer. Every append method concatenates to it, and only ImprimirTodo resets it
        /// to empty.
        /// </summary>
        public string ticket="";

        /// <summary>
        /// When Predeterminada is true, NomImpresora is ignored and the system default printer's
        /// name is used instead. pMaxChar sets the width for every method that reads maxChar.
        /// </summary>
        public CreaTicket(bool Predeterminada, string NomImpresora, int pMaxChar=40)
        {
            if (Predeterminada) impresora = NombreImpresora();
            else impresora = NomImpresora;
            maxChar = pMaxChar;
        }

        public void LineasGuion()
        {
            string c = "----------------------------------------".Substring(0, maxChar);
            ticket = ticket + c + "\n";
        }
        public void LineasAsterisco()
        {
            string c = "****************************************".Substring(0, maxChar);
            ticket = ticket + c + "\n";
        }
        public void LineasIgual()
        {
            string c = "========================================".Substring(0, maxChar);
            ticket = ticket + c + "\n";
        }
        public void LineasTotales()
        {
            // The 11 underscores are left-padded to a total of maxChar - 11 characters. At width
            // 40 that is 18 spaces plus 11 underscores, a 29-character line. If maxChar is below
            // 11, the pad width is negative and PadLeft throws.
            string c = "___________".PadLeft(maxChar - 11);
            ticket = ticket + c + "\n";
        }
        public void EncabezadoVenta(bool NuevoSFV)
        {
            // Both headers are fixed 40-character strings whatever maxChar is; NuevoSFV adds a
            // Codigo column.
            if (NuevoSFV) ticket += "Cant Codigo Detalle      P.Unit SubTotal\n";
            else ticket += "Cant Detalle             P.Unit SubTotal\n";
        }
        public void EncabezadoVentaSfe()
        {
            // Only a width of exactly 40 gets the full "Detalle" label; any other width gets
            // "Det". The dashed rule under it stays 40 characters in both cases.
            if(maxChar == 40)
            {
                ticket += "Cant Detalle Unid. P.Unit Desc. SubTotal\n";
                ticket += "----------------------------------------\n";
            }
            else
            {
                ticket += "Cant Det Unid. P.Unit Desc. SubTotal\n";
                ticket += "----------------------------------------\n";
            }
        }
        public void TextoIzquierda(string par1)
        {
            max = par1.Length;

            // Remove(maxChar, cort) keeps the first maxChar characters. For example, a
            // 45-character text at width 40 gives cort 5, and 40 characters are kept.
            if (max > maxChar)
            {
                cort = max - maxChar;
                parte1 = par1.Remove(maxChar, cort);
            }
            else
            {
                parte1 = par1;
            }

            ticket = ticket + parte1 + "\n";
        }
        public void TextoDerecha(string par1)
        {
            max = par1.Length;

            if (max > maxChar)
            {
                cort = max - maxChar;
                parte1 = par1.Remove(maxChar, cort);
            }
            else
            {
                parte1 = par1;
            }
            
            // Right-aligns the text by writing leading spaces first. At width 40, "TOTAL" gets 35
            // spaces, then the text.
            max = maxChar - par1.Length;
            for (int e = 0; e < max; e++)
            {
                ticket += " ";
            }

            ticket = ticket + parte1 + "\n";
        }
        public void TextoCentro(string par1)
        {
            max = par1.Length;

            if (max > maxChar)
            {
                cort = max - maxChar;
                parte1 = par1.Remove(maxChar, cort);
            }
            else
            {
                parte1 = par1;
            }

            // Integer division puts any odd leftover space on the right, and no trailing spaces
            // are written. For example, an 11-character text at width 40 gets (40-11)/2 = 14
            // leading spaces.
            max = (maxChar - parte1.Length) / 2;
            for (int e = 0; e < max; e++)
            {
                ticket += " ";
            }

            ticket = ticket + parte1 + "\n";
        }

        public void TextoExtremos(string par1, string par2)
        {
            max = par1.Length;

            // Each side is capped at 24 characters before spaces fill the gap between them, so the
            // second text ends at column maxChar.
            if (max > 24)
            {
                cort = max - 24;
                parte1 = par1.Remove(24, cort);
            }
            else
            {
                parte1 = par1;
            }

            ticket += parte1;

            max = par2.Length;

            if (max > 24)
            {
                cort = max - 24;
                parte2 = par2.Remove(24, cort);
            }
            else
            {
                parte2 = par2;
            }

            // When both texts together exceed maxChar, the count is zero or negative, the loop
            // adds nothing, and the line is longer than maxChar.
            max = maxChar - (parte1.Length + parte2.Length);

            for (int p = 0; p < max; p++)
            {
                ticket += " ";
            }

            ticket = ticket + parte2 + "\n";
        }

        public void AgregaTotales(string par1, decimal total)
        {
            // The label gets a six-space indent, and the indented label is capped at 27
            // characters, which leaves up to 21 for the label itself.
            max = ("      " + par1).Length;
            if (max > 27)
            {
                cort = max - 27;
                parte1 = ("      " + par1).Remove(27, cort);
            }
            else
            {
                parte1 = "      " + par1;
            }
            ticket += parte1;

            // The amount is turned into text and parsed back under the current culture, then
            // formatted with two decimals. For example, 125.5 becomes "125.50" and 3.456 becomes
            // "3.46".
            parte2 = String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency));
            
            // Spaces go between label and amount so the amount ends at maxChar. For example, "
            // TOTAL" (11) and "125.50" (6) at width 40 get 23 spaces.
            max = maxChar - (parte1.Length + parte2.Length);
            for (int e = 0; e < max; e++)
            {
                ticket += " ";
            }

            ticket = ticket + parte2 + "\n";
        }

        /// <summary>
        /// Same layout as AgregaTotales, but without the indent, so the label itself may use up to
        /// 27 characters.
        /// </summary>
        public void AgregaTotales2(string par1, decimal total)
        {
            max = par1.Length;
            if (max > 27)
            {
                cort = max - 27;
                parte1 = par1.Remove(27, cort);
            }
            else
            {
                parte1 = par1;
            }
            ticket += parte1;

            parte2 = String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency));

            max = maxChar - (parte1.Length + parte2.Length);
            for (int e = 0; e < max; e++)
            {
                ticket += " ";
            }

            ticket = ticket + parte2 + "\n";
        }
        public void AgregaTotalesCalidad(string par1, decimal total)
        {
            // The label may use up to 33 characters, which leaves 7 columns for the amount at
            // width 40.
            max = par1.Length;
            if (max > 33)
            {
                cort = max - 33;
                parte1 = par1.Remove(33, cort);
            }
            else
            {
                parte1 = par1;
            }
            ticket += parte1;

            parte2 = String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency));

            max = maxChar - (parte1.Length + parte2.Length);
            for (int e = 0; e < max; e++)
            {
                ticket += " ";
            }

            ticket = ticket + parte2 + "\n";
        }
        public void AgregaArticulo(string par1, int cant, decimal precio, decimal total)
        {
            // When any value's text is too long, nothing at all is appended and the caller gets no
            // error.
            if( cant.ToString().Length<=3 && precio.ToString().Length<=10 && total.ToString().Length<=11)
            {
                string p1 = cant.ToString().Trim();

                // The quantity fills a 4-column field, left-aligned. For example, cant 12 gives 3
                // - 2 + 1 = 2 spaces, so "12  ".
                max = 3 - cant.ToString().Trim().Length;
                max++;
                for (int c = 0; c < max; c++)
                {
                    p1 += " ";
                }
                ticket += p1;

                max = par1.Length;

                if (max > 19)
                {
                    cort = max - 19;
                    parte1 = par1.Remove(19, cort);
                }
                else
                {
                    parte1 = par1;
                }
                // The detail is cut or space-padded to exactly 19 characters.
                max=19-parte1.Length;
                for (int f = 0; f < max; f++)
                {
                    parte1 += " ";
                }

                ticket += parte1;

                string part2 = String.Format("{0:0.00}", decimal.Parse(precio.ToString(), System.Globalization.NumberStyles.Currency));

                // The price is right-aligned in 8 columns and the total in 9, so the row is 4 + 19
                // + 8 + 9 = 40. For example, price 1.5 becomes "    1.50".
                max = 8 - part2.ToString().Length;
                for(int f = 0; f < max; f++)
                {
                    ticket += " ";
                }

                ticket += part2.ToString();

                string p3 = String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency));

                max = 9 - p3.ToString().Length;
                for (int f = 0; f < max; f++)
                {
                    ticket += " ";
                }

                ticket = ticket+ p3.ToString().TrimEnd() + "\n";
            }
        }

        /// <summary>
        /// Same row as AgregaArticulo, but the detail gets 20 columns and the price 7, which still
        /// totals 40.
        /// </summary>
        public void AgregaArticulo2(string par1, int cant, decimal precio, decimal total)
        {
            if( cant.ToString().Length<=3 && precio.ToString().Length<=10 && total.ToString().Length<=11)
            {
                string p1 = cant.ToString().Trim();

                max = 3 - cant.ToString().Trim().Length;
                max++;
                for (int c = 0; c < max; c++)
                {
                    p1 += " ";
                }
                ticket += p1;

                max = par1.Length;

                if (max > 20)
                {
                    cort = max - 20;
                    parte1 = par1.Remove(20, cort);
                }
                else
                {
                    parte1 = par1;
                }
                max=20-parte1.Length;
                for (int f = 0; f < max; f++)
                {
                    parte1 += " ";
                }

                ticket += parte1;

                string part2 = String.Format("{0:0.00}", decimal.Parse(precio.ToString(), System.Globalization.NumberStyles.Currency));

                max = 7 - part2.ToString().Length;
                for(int f = 0; f < max; f++)
                {
                    ticket += " ";
                }

                ticket += part2.ToString();

                string p3 = String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency));

                max = 9 - p3.ToString().Length;
                for (int f = 0; f < max; f++)
                {
                    ticket += " ";
                }

                // No line break is written, so the next append continues this row unless the
                // caller adds one, for example with AgregaSaltoLinea.
                ticket = ticket+ p3.ToString().TrimEnd();
            }
        }

        /// <summary>
        /// Writes two rows. The first holds quantity, code and detail; the second holds the
        /// indented amounts.
        /// </summary>
        public void AgregaArticuloSfe(string pCantidad, string pCodigo, string pDetalle, string pPrecioUnitario, string pDescuento, string pIce, string pSubTotal)
        {
            // The quantity text is padded or cut to exactly 8 columns.
            string cant = pCantidad.ToString().Trim().PadRight(8).Substring(0, 8);
            ticket += cant;
            // The code is written uncut, while the detail is always forced to 23 characters.
            ticket += pCodigo.Trim() + " " + pDetalle.Trim().PadRight(23).Substring(0, 23) + "\n";
            // The 8-space indent plus four 8-column amounts gives 40 columns.
            ticket += "        ";

            // Inputs are strings parsed under the current culture. An unparseable value throws
            // FormatException after the first row has already been added to ticket.
            string par1 = String.Format("{0:0.00}", decimal.Parse(pPrecioUnitario, System.Globalization.NumberStyles.Currency));
            // Each amount is right-aligned in 8 columns. A longer amount is written whole and
            // pushes the rest of the row to the right.
            ticket += par1.Trim().PadLeft(8);

            string par2 = String.Format("{0:0.00}", decimal.Parse(pDescuento, System.Globalization.NumberStyles.Currency));
            ticket += par2.Trim().PadLeft(8);
            string par3 = String.Format("{0:0.00}", decimal.Parse(pIce, System.Globalization.NumberStyles.Currency));
            ticket += par3.Trim().PadLeft(8);

            string par4 = String.Format("{0:0.00}", decimal.Parse(pSubTotal, System.Globalization.NumberStyles.Currency));
            ticket += par4.Trim().PadLeft(8) + "\n";
        }
        public void AgregaArticuloSinIceSfe(string pCantidad, string pCodigo, string pDetalle, string pPrecioUnitario, string pDescuento, string pSubTotal, string pUnidad)
        {
            string cant = pCantidad.ToString().Trim().PadRight(8).Substring(0, 8);
            ticket += cant;
            
            string detalleArticulo = (pCodigo.Trim() + " " + pDetalle.Trim());
            // When code plus detail exceeds 40 characters, the first 32 follow the 8-column
            // quantity to fill 40 columns. The remainder goes on the next row after 5 spaces and
            // is not cut. For example, a 48-character text splits 32/16.
            if(detalleArticulo.Length>40){
                //Cortar el detalle
                string parte1Detalle = detalleArticulo.Substring(0,32);
                ticket += parte1Detalle + "\n";
                string parte2Detalle = detalleArticulo.Substring(32,(detalleArticulo.Length-32));
                ticket += "     " + parte2Detalle + "\n";
            }else{
                ticket += pCodigo.Trim() + " " + pDetalle.Trim().PadRight(23).Substring(0, 23) + "\n";
            }
            
            
            // Second row: 8-space indent, unit cut or padded to 8, then price, discount and
            // subtotal at 8 each, 40 in all.
            ticket += "        ";

            ticket += pUnidad.Trim().PadLeft(8).Substring(0, 8);

            string par1 = String.Format("{0:0.00}", decimal.Parse(pPrecioUnitario, System.Globalization.NumberStyles.Currency));
            ticket += par1.Trim().PadLeft(8);

            string par2 = String.Format("{0:0.00}", decimal.Parse(pDescuento, System.Globalization.NumberStyles.Currency));
            ticket += par2.Trim().PadLeft(8);

            string par4 = String.Format("{0:0.00}", decimal.Parse(pSubTotal, System.Globalization.NumberStyles.Currency));
            ticket += par4.Trim().PadLeft(8) + "\n";
        }
        public void CortaTicket()
        {
            // Both strings start with character 27 (ESC). The existing label marks the ESC 'm'
            // pair as the cut.
            string par1 = ((char)27).ToString() + ((char)109).ToString();    // CORTE
            string par2 = ((char)27).ToString() + ((char)100).ToString() + ((char)9).ToString();
            // The ESC 'd' string with 9 is sent before the cut string. Both go straight to the
            // printer, and the ticket buffer is neither sent nor cleared here.
            RawPrinterHelper.SendStringToPrinter(impresora, par2);
            RawPrinterHelper.SendStringToPrinter(impresora, par1);
        }
        public void AbreCajon()
        {
        }
        public static string NombreImpresora()
        {
            // A new PrintDocument's PrinterSettings refer to the system default printer, so this
            // returns that printer's name.
            PrintDocument d = new PrintDocument();
            string printer = d.PrinterSettings.PrinterName;

            return printer;
        }
        public static string RutaImpresora(string Ruta)
        {
            string Salida = "";

            // Backslashes are doubled, letters, digits and punctuation are kept, and the listed
            // control characters become their escape text. Anything else, such as a space, is
            // dropped. For example, \\PC\Caja 1 becomes \\\\pc\\caja1.
            for (int e = 0; e < Ruta.Trim().Length; e++)
            {
                if (Ruta != "" && Ruta[e] == '\\')
                    Salida = Salida + Ruta.Substring(e, 1) + "\\";
                else if (Ruta != "" && (Char.IsLetterOrDigit(Ruta[e]) || Char.IsPunctuation(Ruta[e])))
                    Salida += Ruta.Substring(e, 1);
                else
                {
                    if (Ruta[e] == 7)
                        Salida += "\\a";
                    if (Ruta[e] == 8)
                        Salida += "\\b";
                    if (Ruta[e] == 12)
                        Salida += "\\f";
                    if (Ruta[e] == 10)
                        Salida += "\\n";
                    if (Ruta[e] == 9)
                        Salida += "\\t";
                    if (Ruta[e] == 11)
                        Salida += "\\v";
                    if (Ruta[e] == 13)
                        Salida += "\\r";
                }
            }
            // The whole result is lowercased.
            return Salida.ToLower();
        }

        public void AgregaSaltoLinea()
        {
            ticket += "\n";
        }

        public void LineasTotalGeneral()
        {
            // A fixed string that does not depend on maxChar.
            ticket += "                             ===========\n";
        }

        public void LiteralImporte(string Literal)
        {
            string parte2;
            // Wraps once only. For example, a 55-character literal at width 40 gives 40
            // characters, then the remaining 15 trimmed, and that second part is not wrapped
            // again.
            if (Literal.Length>maxChar)
            {
                ticket = ticket + Literal.Substring(0, maxChar) + "\n";
                parte2 = Literal.Substring(maxChar, Literal.Length-maxChar).Trim();
                ticket = ticket + parte2 + "\n";
            }
            else
            {
                ticket = ticket + Literal + "\n";
            }
        }

        public void EncabezadoVeles(string CabeceraMonto)
        {
            // The amount heading is cut to 5 characters so the fixed header keeps its alignment.
            if (CabeceraMonto.Length > 5)
                CabeceraMonto = CabeceraMonto.Substring(0, 5);

            ticket = ticket + "Nro.    Descripcion              " + CabeceraMonto + "  \n";
        }
        public void DetalleVales(string par1, string Num, decimal precio)
        {
            string p1 = Num.ToString().Trim();

            // The number fills a 10-column field, left-aligned. For example, "123" gets 9 - 3 + 1
            // = 7 spaces.
            max = 9 - Num.ToString().Trim().Length;
            max++;
            for (int c = 0; c < max; c++)
            {
                p1 += " ";
            }
            ticket += p1;

            max = par1.Length;

            // The description is cut or padded to 21 characters and the amount is right-aligned in
            // 9, so 10 + 21 + 9 = 40.
            if (max > 21)
            {
                cort = max - 21;
                parte1 = par1.Remove(21);
            }
            else
            {
                parte1 = par1;
            }
            max = 21 - parte1.Length;
            for(int f = 0; f < max; f++)
            {
                parte1 += " ";
            }

            ticket += parte1;

            string part2 = String.Format("{0:0.00}", decimal.Parse(precio.ToString(), System.Globalization.NumberStyles.Currency));

            max = 9 - part2.ToString().Length;
            for (int f = 0; f < max; f++)
            {
                ticket += " ";
            }

            ticket = ticket + part2.ToString().TrimEnd() + "\n";
        }
        /// <summary>
        /// Writes the description on its own line, cut to maxChar. The next line holds the quantity
        /// right-aligned in 3 columns, the price right-aligned in 28 and the total in 9, 40 in all.
        /// </summary>
        public void DetalleCuentasPorCobrar(string par1, int cant, double precio, double total)
        {
            max = par1.Length;
            if (max > maxChar)
            {
                cort = max - maxChar;
                parte1 = par1.Remove(maxChar, cort);
            }
            else
            {
                parte1 = par1;
            }
            ticket = ticket + parte1 + "\n";

            max = 3 - cant.ToString().Length;
            for(int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket = ticket + cant.ToString();

            max = 28 - String.Format("{0:0.00}", decimal.Parse(precio.ToString(), System.Globalization.NumberStyles.Currency)).Length;
            for (int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket = ticket + String.Format("{0:0.00}", decimal.Parse(precio.ToString(), System.Globalization.NumberStyles.Currency));

            max = 9 - String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency)).Length;
            for(int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket = ticket + String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency)).TrimEnd() + "\n";

        }
        public void TextoCopia()
        {
            // A fixed 40-character banner that does not depend on maxChar.
            ticket += "********       C O P I A        ********";
            ticket += "\n";
        }
        public void ImprimirPromixDetalle(string par1, int cant, decimal total)
        {
            // The name is cut or padded to 24 columns, the quantity is right-aligned in 5 and the
            // total in 11, making 40.
            max = par1.Length;

            if (max > 24)
            {
                cort = max - 24;
                parte1 = par1.Remove(24, cort);
            }
            else
            {
                if (par1.Length < 24)
                {
                    for (int c = 0; c < (24 - max); c++)
                    {
                        par1 += " ";
                    }
                }
                parte1 = par1;
            }

            ticket += parte1;

            //- cant
            max = 5 - cant.ToString().Length;
            for (int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket += cant.ToString();

            //- total
            max = 11 - String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency)).Length;
            for (int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket = ticket + String.Format("{0:0.00}", decimal.Parse(total.ToString(), System.Globalization.NumberStyles.Currency)).TrimEnd() + "\n";
        }
        public void ImrpimirHourlyDetalle(string par1, int Cantidad, decimal Ventas, decimal Promedio)
        {
            // The label is padded to 15 columns but is not cut, so a longer label pushes the rest
            // of the row right. Quantity 4, sales 12 and average 9 complete the 40 columns.
            max = 15 - par1.Length;

            ticket += par1;

            for (int c = 0; c < max; c++)
            {
                ticket += " ";
            }

            //- Cantidad
            max = 4 - Cantidad.ToString().Length;
            for (int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket += Cantidad.ToString();

            //- Ventas
            max = 12 - String.Format("{0:0.00}", decimal.Parse(Ventas.ToString(), System.Globalization.NumberStyles.Currency)).Length;
            for (int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket += String.Format("{0:0.00}", decimal.Parse(Ventas.ToString(), System.Globalization.NumberStyles.Currency));

            //- Promedio
            max = 9 - String.Format("{0:0.00}", decimal.Parse(Promedio.ToString(), System.Globalization.NumberStyles.Currency)).Length;
            for (int c = 0; c < max; c++)
            {
                ticket += " ";
            }
            ticket = ticket + String.Format("{0:0.00}", decimal.Parse(Promedio.ToString(), System.Globalization.NumberStyles.Currency)).TrimEnd() + "\n";
        }
        public void ImpresionInicio(string Detalle)
        {
            string nuevaLinea = "";

            // A long text is hard-wrapped, with a line break after every maxChar characters, even
            // in the middle of a word. For example, 85 characters at width 40 give rows of 40, 40
            // and 5.
            if (Detalle.Length > maxChar)
            {
                for (int e = 0; e < Detalle.Length; e++)
                {
                    nuevaLinea += Detalle.Substring(e, 1);

                    if (((e + 1) % maxChar) == 0 &&  e!=0)
                    {
                        nuevaLinea += "\n";
                    }
                }

                if (ticket.Substring(ticket.Length - 2) == "\n")
                    ticket += nuevaLinea;
                else
                    ticket = ticket + nuevaLinea + "\n";
            }
            else
            {
                ticket = ticket + Detalle + "\n";
            }
        }
        
        public void AgregaArticulo_Sfe(string pCodigo, string pArticulo, double pCant, double pPrecio, double pDescuento)
        {
            // The row is skipped entirely when any number's text exceeds 8 characters.
            if( pCant.ToString().Length<=8 && pPrecio.ToString().Length<=8 && pDescuento.ToString().Length<=8)
            {
                max = pCodigo.Length;

                // The code is cut or padded to 10 columns. The article name is cut to 28 but
                // padded only up to 17.
                if (max > 10)
                {
                    cort = max - 10;
                    parte1 = pCodigo.Remove(10, cort);
                }
                else
                {
                    parte1 = pCodigo;
                }

                max=10-parte1.Length;
                for(int c = 0; c < max; c++)
                {
                    parte1 += " ";
                }

                ticket += parte1;

                max = pArticulo.Length;
                if (max > 28)
                {
                    cort = max - 28;
                    parte1 = pArticulo.Remove(28, cort);
                }
                else
                {
                    parte1 = pArticulo;
                }

                // Short names are followed by spaces, one for each column under 17. For example, a
                // 12-character name gets 5 spaces.
                max = 17 - parte1.Length;
                for(int c = 0;c<max;c++)
                {
                    parte1 += " ";
                }
                
                ticket += parte1;

                // The quantity gets 4 leading spaces and then trailing spaces up to 12 after the
                // value. For example, 2 becomes "    2" plus 11 spaces.
                string p1 = "    " + pCant.ToString().Trim();

                max = 11 - pCant.ToString().Trim().Length;
                max++;
                for (int c = 0; c < max; c++)
                {
                    p1 += " ";
                }
                ticket += p1;

                string part2 = String.Format("{0:0.00}", decimal.Parse(pPrecio.ToString(), System.Globalization.NumberStyles.Currency));

                // Price and discount are each right-aligned in 8 columns.
                max = 8 - part2.ToString().Length;
                for(int c = 0; c < max; c++)
                {
                    ticket += " ";
                }
                ticket += part2.ToString();


                string part3 = String.Format("{0:0.00}", decimal.Parse(pDescuento.ToString(), System.Globalization.NumberStyles.Currency));

                max = 8 - part3.ToString().Length;
                for (int c = 0; c < max; c++)
                {
                    ticket += " ";
                }
                ticket += part3.ToString();

                // The line total is price times quantity minus discount. AllowExponent lets the
                // parse accept the exponent notation that double.ToString can produce, such as
                // 1E-05.
                string part4 = String.Format("{0:0.00}", decimal.Parse(((pPrecio*pCant)-pDescuento).ToString(), System.Globalization.NumberStyles.Currency | System.Globalization.NumberStyles.AllowExponent));

                // The total is right-aligned in 10 columns, so a full row is 10 + 17 + 16 + 8 + 8
                // + 10 = 69 characters.
                max = 10 - part4.ToString().Length;
                for (int c = 0; c < max; c++)
                {
                    ticket += " ";
                }

                ticket = ticket + part4.ToString().TrimEnd() + "\n";
            }
        }

        public void ImprimirTodo()
        {
            // Sends the whole buffer at once and then clears it, so the next ticket starts empty
            // on the same instance.
            RawPrinterHelper.SendStringToPrinter(impresora, ticket);
            ticket = "";
        }
    }
}
