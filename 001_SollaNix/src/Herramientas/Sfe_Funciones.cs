/*
 * Builds printable PDF copies of fiscal documents and provides the helpers around them: QR images,
 * e-mail delivery, number formatting, printing, logo choice, and a few process and path utilities.
 * Each PDF method loads an HTML template from the resources and replaces its @p placeholders with
 * header values. It then builds table rows from the detail lines, sums their subtotals into the
 * totals, and renders the text with iTextSharp's XML worker onto a Letter page saved under
 * pathArchivo. The invoice templates embed a QR picture by path, so the image at rutaArchivoQR has
 * to exist before rendering; GenerarQR writes one such file. All members are static and hold no
 * state between calls, apart from the files they write.
 */
using Herramientas;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;

using Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Text;
using ThoughtWorks.QRCode.Codec;

namespace SollaNix.Herramientas
{
    /// <summary>
    /// Static helper class with no fields; every method receives what it needs as parameters.
    /// </summary>
    public class Sfe_Funciones
    {
        /// <summary>
        /// Reports whether another process with this process's name is running. GetProcessesByName
        /// includes the current process, so a single match gives an upper bound of 0 and false, and
        /// two matches give 1 and true. The check is by name only, so an unrelated program with the
        /// same executable name also counts.
        /// </summary>
        public static Boolean AppEjecucion()
        {

            try
            {
                if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).GetUpperBound(0) > 0)

                    return true;
                else
                {
                    return false;
                }
            }

            catch (Exception ex)
            {
                // Rethrows as a new Exception with the same message, keeping the original as
                // InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the application folder with a trailing separator. When the startup path contains
        /// the text "bin" after position 0, everything from its last occurrence is cut off:
        /// "C:\App\bin\Debug" becomes "C:\App\", keeping the backslash before "bin". Otherwise a
        /// backslash is appended, so "C:\App" becomes "C:\App\". The test matches the text anywhere
        /// in the path, not only a folder named bin.
        /// </summary>
        public static string AppRuta()
        {
            // StartupPath is the folder of the running executable, without a trailing separator.
            string lRuta = System.Windows.Forms.Application.StartupPath;

            try
            {
                // Si esta en depuración
                if (lRuta.LastIndexOf("bin") > 0)
                {
                    lRuta = lRuta.Substring(0, lRuta.LastIndexOf("bin"));
                }
                else
                {
                    lRuta += @"\";
                }

                return lRuta;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the PDF copy of an invoice and returns its full path. The name is the date from
        /// FechaToStringIso4, an underscore, the invoice number and ".pdf". It is appended directly
        /// to pathArchivo, so that value must already end with a directory separator.
        /// GenerarCopiaDigitalPos builds the same name from the same inputs, so the two methods
        /// overwrite each other's file. A detail line whose product code has no homologation entry
        /// makes First() throw before any file is opened.
        /// </summary>
        public static string GenerarCopiaDigital(FacturaDto pFacturaDto,
                                                 DatosCopiaDigitalDto pDatosCopiaDigitalDto,
                                                 Bitmap pLogo)
        {
            var lFeEmision = Funciones.FechaToStringIso4(Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision));
            var nombre = string.Concat(lFeEmision.ToString(), "_", pFacturaDto.cabecera.numeroFactura) + ".pdf";
            var pathCompletoEImagen = pDatosCopiaDigitalDto.pathArchivo + nombre;

            // StringBuilder.Replace swaps every occurrence of a placeholder, and the replacements
            // run in sequence. Text inserted by an earlier step, such as the rows, is therefore
            // scanned again by every later replacement.
            StringBuilder sb = new StringBuilder(Properties.Resources.Plantilla.ToString());
            sb = sb.Replace("@pEmpresa", pDatosCopiaDigitalDto.razonSocialEmisor);
            sb = sb.Replace("@pDireccion", pFacturaDto.cabecera.direccion);
            sb = sb.Replace("@pTelefono", pDatosCopiaDigitalDto.telefonoSucursal);
            sb = sb.Replace("@pPaisCiudad", pFacturaDto.cabecera.municipio);
            sb = sb.Replace("@pNitEmpresa", "Nit: " + pDatosCopiaDigitalDto.nitEmisor.ToString());
            sb = sb.Replace("@pNroFactura", "Factura Nº: " + pFacturaDto.cabecera.numeroFactura.ToString());
            sb = sb.Replace("@pCodAutorizacion", "Cod. Autorización: " + pFacturaDto.cabecera.cuf);
            sb = sb.Replace("@pFecha", Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision).ToString("dd/MM/yyyy HH:mm"));
            sb = sb.Replace("@pRazonSocial", pFacturaDto.cabecera.nombreRazonSocial);
            sb = sb.Replace("@pCodigoCliente", pFacturaDto.cabecera.codigoCliente);
            // Trim throws on a null leyenda, which stops the method before the output file is
            // created.
            sb = sb.Replace("@pLeyenda", pFacturaDto.cabecera.leyenda.Trim());
            sb = sb.Replace("@pSucursal", pDatosCopiaDigitalDto.codigoSucursal.ToString());

            var filasHTML = string.Empty;
            // Running sum of the unrounded item.subTotal values. Each row shows its own value
            // rounded to two places, so the printed rows can disagree with the printed subtotal:
            // two rows of 1.005 each show 1.01, but their sum 2.010 shows as 2.01.
            decimal lSubTotal = 0;

            foreach (var item in pFacturaDto.detalle)
            {
                var ubnitario = FormatoNumeroDecimalString(item.precioUnitario.ToString());
                var montoDescuento = FormatoNumeroDecimalString(item.montoDescuento.ToString());
                var subTotal = FormatoNumeroDecimalString(item.subTotal.ToString());
                // Finds the display unit by product code. First() throws InvalidOperationException
                // when nothing matches, and the first match wins when several do.
                var unidad = pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.codigoProducto).ToList().First().Unidad;
                // The description is escaped before going into the XHTML; other cell values are
                // inserted as they are.
                filasHTML += "<tr>";
                filasHTML += "<td>" + item.codigoProducto + "</td>";
                filasHTML += "<td>" + item.cantidad + "</td>";
                filasHTML += "<td>" + unidad + "</td>";
                filasHTML += "<td>" + WebUtility.HtmlEncode(item.descripcion) + "</td>";
                filasHTML += "<td align='right' !important>" + ubnitario + "</td>";
                filasHTML += "<td align='right' !important>" + montoDescuento + "</td>";
                filasHTML += "<td align='right' !important>" + subTotal + "</td>";
                filasHTML += "</tr>";
                // Adds the decimal field, not the formatted text, so the display culture has no
                // effect on the totals.
                lSubTotal += item.subTotal;
            }
            sb = sb.Replace("@pFilas", filasHTML);

            // Every amount goes through FormatoNumeroDecimalString, which turns the decimal into
            // current-culture text with exactly two decimals.
            var montoDescuento2 = FormatoNumeroDecimalString(pFacturaDto.cabecera.descuentoAdicional.ToString());
            var subTotal2 = FormatoNumeroDecimalString(lSubTotal.ToString());
            // Total is subtotal minus descuentoAdicional. Amount to pay and fiscal credit are
            // that total minus montoGiftCard. For example, subtotal 100, discount 10 and gift
            // card 20 give Total 90.00, MontoPagar 70.00 and CreditoFiscal 70.00.
            var total = FormatoNumeroDecimalString((lSubTotal - pFacturaDto.cabecera.descuentoAdicional).ToString());
            var totalMontoGiftCard = FormatoNumeroDecimalString(pFacturaDto.cabecera.montoGiftCard.ToString());
            var montoPagar = FormatoNumeroDecimalString((lSubTotal - pFacturaDto.cabecera.descuentoAdicional - pFacturaDto.cabecera.montoGiftCard).ToString());
            var creditoFiscal = FormatoNumeroDecimalString((lSubTotal - pFacturaDto.cabecera.descuentoAdicional - pFacturaDto.cabecera.montoGiftCard).ToString());
            // NumeroLiteral receives the formatted two-decimal string, not the decimal, so it sees
            // the current culture's decimal separator.
            var numeroLiteral = NumeroLiteral.ToCardinal(montoPagar);

            sb = sb.Replace("@pNitCliente", pFacturaDto.cabecera.numeroDocumento.ToString());
            sb = sb.Replace("@pSubTotal", subTotal2);
            sb = sb.Replace("@pDescuento", montoDescuento2);
            sb = sb.Replace("@pTotal", total);
            sb = sb.Replace("@pMontoGiftCard", totalMontoGiftCard);
            sb = sb.Replace("@pMontoPagar", montoPagar);
            sb = sb.Replace("@pCreditoFiscal", creditoFiscal);
            sb = sb.Replace("@pSon", "Son: " + numeroLiteral);

            string lDecreto = "ESTA FACTURA CONTRIBUYE AL DESARROLLO DEL PAÍS, EL USO ILÍCITO SERÁ SANCIONADO PENALMENTE DE ACUERDO A LEY";

            sb = sb.Replace("@pDecreto", lDecreto);

            var pPieLeyendaFactura = string.Empty;
            // A tipoEmision of 1 selects the online-issuance legend; every other value, 0
            // included, selects the offline one.
            if (pDatosCopiaDigitalDto.tipoEmision == 1)
                pPieLeyendaFactura = "“Este documento es la Representación Gráfica de un Documento Fiscal Digital emitido en una modalidad de facturación en línea”";
            else
                pPieLeyendaFactura = "“Este documento es la Representación Gráfica de un Documento Fiscal Digital emitido fuera de línea, verifique su envío con su proveedor o en la página web www.impuestos.gob.bo”";

            sb = sb.Replace("@pPieLeyendaFactura", pPieLeyendaFactura);
            // The XML worker loads this image by its path while parsing, so the file must already
            // exist at that point.
            var pQr = "<img src='" + pDatosCopiaDigitalDto.rutaArchivoQR + "'/>";
            sb = sb.Replace("@pQr", pQr);

            Document doc;
            PdfWriter pdfWriter;
            iTextSharp.text.Image imagen;

            // FileMode.Create truncates any existing file of that name. The stream is opened only
            // after all the text is built, so a failure in the lookups or formatting above leaves
            // any earlier file untouched.
            using (System.IO.FileStream fs = new System.IO.FileStream(pathCompletoEImagen, FileMode.Create))
            {
                // Creamos el documento con el tamaño de página tradicional
                doc = new Document(PageSize.LETTER, 25, 25, 25, 25);
                // The writer has to be attached before Open, because Open starts the first page on
                // it.
                pdfWriter = PdfWriter.GetInstance(doc, fs);
                doc.Open();

                doc.Add(new Phrase(""));
                if (pLogo != null)
                {
                    // The bitmap reaches iText encoded as PNG, which keeps any transparency in the
                    // logo.
                    imagen = iTextSharp.text.Image.GetInstance(pLogo, ImageFormat.Png);
                    imagen.ScaleToFit(100F, 100F);
                    imagen.Alignment = iTextSharp.text.Image.UNDERLYING;
                    // Letter is 612 by 792 points, so with 25-point margins doc.Top is 767 and the
                    // logo's lower-left corner sits at (25, 677). ScaleToFit keeps the aspect
                    // ratio inside 100 by 100, so a full-height logo reaches 777, inside the top
                    // margin. UNDERLYING draws it beneath the text laid out afterwards.
                    imagen.SetAbsolutePosition(doc.LeftMargin, doc.Top - 90);
                    doc.Add(imagen);
                }

                using (StringReader sr = new StringReader(sb.ToString()))
                {
                    // The filled template must be well-formed XHTML for the parser. Only
                    // descriptions are HTML-encoded above, so other inserted values containing "&"
                    // or "<" make parsing fail.
                    XMLWorkerHelper.GetInstance().ParseXHtml(pdfWriter, doc, sr);
                }

                // Close completes the PDF structure. If an exception occurs before this call, the
                // using block still disposes the stream, leaving an incomplete file at the path.
                doc.Close();
                fs.Close();
            }

            string lRutaArchivoPDF = pathCompletoEImagen;



            return lRutaArchivoPDF;
        }

        /// <summary>
        /// Writes the PDF of a credit or debit note, named from the date and note number under
        /// pathArchivo in the same way as the invoice copy. Lines with codigoDetalleTransaccion 1
        /// go to the original table and lines with 2 to the returned table. Lines with any other
        /// code appear in neither table and add to neither sum, but they still need a homologation
        /// entry, because the unit lookup runs before the code is checked.
        /// </summary>
        public static string GenerarNotaCreditoDebito(NotaCredDebDto pNotaDto,
                                                 DatosCopiaDigitalDto pDatosCopiaDigitalDto,
                                                 Bitmap pLogo)
        {
            var lFeEmision = Funciones.FechaToStringIso4(Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision));
            var nombre = string.Concat(lFeEmision.ToString(), "_", pNotaDto.cabecera.numeroNotaCreditoDebito) + ".pdf";
            var pathCompletoEImagen = pDatosCopiaDigitalDto.pathArchivo + nombre;

            StringBuilder sb = new StringBuilder(Properties.Resources.PlantillaNotaCredDeb.ToString());
            sb = sb.Replace("@pEmpresa", pDatosCopiaDigitalDto.razonSocialEmisor);
            sb = sb.Replace("@pDireccion", pNotaDto.cabecera.direccion);
            sb = sb.Replace("@pTelefono", pDatosCopiaDigitalDto.telefonoSucursal);
            sb = sb.Replace("@pPaisCiudad", pNotaDto.cabecera.municipio);
            sb = sb.Replace("@pNitEmpresa", "Nit: " + pDatosCopiaDigitalDto.nitEmisor.ToString());
            sb = sb.Replace("@pNroNota", "Factura Nº: " + pNotaDto.cabecera.numeroNotaCreditoDebito.ToString());
            sb = sb.Replace("@pCodAutorizacion", "Cod. Autorización: " + pNotaDto.cabecera.cuf);
            sb = sb.Replace("@pFecha", Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision).ToString("dd/MM/yyyy HH:mm"));
            sb = sb.Replace("@pRazonSocial", pNotaDto.cabecera.nombreRazonSocial);
            sb = sb.Replace("@pCodigoCliente", pNotaDto.cabecera.codigoCliente);
            sb = sb.Replace("@pLeyenda", pNotaDto.cabecera.leyenda.Trim());
            sb = sb.Replace("@pSucursal", pDatosCopiaDigitalDto.codigoSucursal.ToString());

            // The invoice number is converted to text and stripped of surrounding whitespace
            // before insertion.
            sb = sb.Replace("@pNumeroFactura", pNotaDto.cabecera.numeroFactura.ToString().Trim());
            sb = sb.Replace("@pFecFactura", Convert.ToDateTime(pNotaDto.cabecera.fechaEmisionFactura).ToString("dd/MM/yyyy HH:mm"));
            sb = sb.Replace("@pFacturaCuf", pNotaDto.cabecera.numeroAutorizacionCuf);

            string filasHTMLOriginal = string.Empty;
            string filasHTMLDevuelto = string.Empty;
            decimal lSubTotalOriginal = 0;
            decimal lSubTotalDevuelto = 0;
 
            // The two tests check different values, so each line ends up in at most one table.
            foreach (var item in pNotaDto.detalle)            
            {
                var ubnitario = FormatoNumeroDecimalString(item.precioUnitario.ToString());
                var montoDescuento = FormatoNumeroDecimalString(item.montoDescuento.ToString());
                var subTotal = FormatoNumeroDecimalString(item.subTotal.ToString());
                var unidad = pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.codigoProducto).ToList().First().Unidad;
                if (item.codigoDetalleTransaccion == 1)
                {
                    filasHTMLOriginal += "<tr>";
                    filasHTMLOriginal += "<td>" + item.codigoProducto + "</td>";
                    filasHTMLOriginal += "<td>" + item.cantidad.ToString() + "</td>";
                    filasHTMLOriginal += "<td>" + unidad + "</td>";
                    filasHTMLOriginal += "<td>" + WebUtility.HtmlEncode(item.descripcion) + "</td>";
                    filasHTMLOriginal += "<td align='right' !important>" + ubnitario + "</td>";
                    filasHTMLOriginal += "<td align='right' !important>" + montoDescuento + "</td>";
                    filasHTMLOriginal += "<td align='right' !important>" + subTotal + "</td>";
                    filasHTMLOriginal += "</tr>";
                    lSubTotalOriginal += item.subTotal;
                }
                if (item.codigoDetalleTransaccion == 2)
                {
                    filasHTMLDevuelto += "<tr>";
                    filasHTMLDevuelto += "<td>" + item.codigoProducto + "</td>";
                    filasHTMLDevuelto += "<td>" + item.cantidad.ToString() + "</td>";
                    filasHTMLDevuelto += "<td>" + unidad + "</td>";
                    filasHTMLDevuelto += "<td>" + WebUtility.HtmlEncode(item.descripcion) + "</td>";
                    filasHTMLDevuelto += "<td align='right' !important>" + ubnitario + "</td>";
                    filasHTMLDevuelto += "<td align='right' !important>" + montoDescuento + "</td>";
                    filasHTMLDevuelto += "<td align='right' !important>" + subTotal + "</td>";
                    filasHTMLDevuelto += "</tr>";
                    lSubTotalDevuelto += item.subTotal;
                }
            }

            sb = sb.Replace("@pFiOriginal", filasHTMLOriginal);
            sb = sb.Replace("@pFiDevuelto", filasHTMLDevuelto);

            var subTotalOriginal = FormatoNumeroDecimalString(lSubTotalOriginal.ToString());
            var subTotalDevuelto = FormatoNumeroDecimalString(lSubTotalDevuelto.ToString());

            // The credit amount shown is 0.13 times the returned subtotal, rounded to two places.
            // Returned lines summing 200.00 give 26.00, and 155.55 gives 20.2215, shown as 20.22.
            // The same text fills both @pTotalEfectivoCredDeb and @pCreditoFiscal.
            var subTotalEfectivoCredDeb = FormatoNumeroDecimalString((lSubTotalDevuelto * 0.13m).ToString());
            // The amount in words is taken from the returned subtotal, not from the credit amount.
            var numeroLiteral = NumeroLiteral.ToCardinal(subTotalDevuelto);

            sb = sb.Replace("@pNitCliente", pNotaDto.cabecera.numeroDocumento.ToString());
            sb = sb.Replace("@pTotalOriginal", subTotalOriginal);
            sb = sb.Replace("@pTotalDevuelto", subTotalDevuelto);
            sb = sb.Replace("@pTotalEfectivoCredDeb", subTotalEfectivoCredDeb);
            sb = sb.Replace("@pCreditoFiscal", subTotalEfectivoCredDeb);
            sb = sb.Replace("@pSon", "Son: " + numeroLiteral);

            string lDecreto = "ESTA FACTURA CONTRIBUYE AL DESARROLLO DEL PAÍS, EL USO ILÍCITO SERÁ SANCIONADO PENALMENTE DE ACUERDO A LEY";

            sb = sb.Replace("@pDecreto", lDecreto);

            var pPieLeyendaFactura = string.Empty;
            if (pDatosCopiaDigitalDto.tipoEmision == 1)
                pPieLeyendaFactura = "“Este documento es la Representación Gráfica de un Documento Fiscal Digital emitido en una modalidad de facturación en línea”";
            else
                pPieLeyendaFactura = "“Este documento es la Representación Gráfica de un Documento Fiscal Digital emitido fuera de línea, verifique su envío con su proveedor o en la página web www.impuestos.gob.bo”";

            sb = sb.Replace("@pPieLeyendaFactura", pPieLeyendaFactura);
            var pQr = "<img src='" + pDatosCopiaDigitalDto.rutaArchivoQR + "'/>";
            sb = sb.Replace("@pQr", pQr);

            Document doc;
            PdfWriter pdfWriter;
            iTextSharp.text.Image imagen;

            using (System.IO.FileStream fs = new System.IO.FileStream(pathCompletoEImagen, FileMode.Create))
            {
                // Creamos el documento con el tamaño de página tradicional
                doc = new Document(PageSize.LETTER, 25, 25, 25, 25);
                pdfWriter = PdfWriter.GetInstance(doc, fs);
                doc.Open();

                doc.Add(new Phrase(""));
                if (pLogo != null)
                {
                    imagen = iTextSharp.text.Image.GetInstance(pLogo, ImageFormat.Png);
                    imagen.ScaleToFit(100F, 100F);
                    imagen.Alignment = iTextSharp.text.Image.UNDERLYING;
                    imagen.SetAbsolutePosition(doc.LeftMargin, doc.Top - 90);
                    doc.Add(imagen);
                }

                using (StringReader sr = new StringReader(sb.ToString()))
                {
                    XMLWorkerHelper.GetInstance().ParseXHtml(pdfWriter, doc, sr);
                }

                doc.Close();
                fs.Close();
            }

            string lRutaArchivoPDF = pathCompletoEImagen;



            return lRutaArchivoPDF;
        }
        /// <summary>
        /// Writes the delivery-note PDF. Its name adds the "Nr_" prefix to the invoice copy's
        /// scheme, so it never collides with the invoice file for the same date and number. Its
        /// rows hold only code, encoded description and centred quantity, and the only total filled
        /// in is the sum of the line subtotals.
        /// </summary>
        public static string GenerarNotaRemision(FacturaDto pFacturaDto,
                                                DatosCopiaDigitalDto pDatosCopiaDigitalDto,
                                                Bitmap pLogo)
        {
            var lFeEmision = Funciones.FechaToStringIso4(Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision));
            var nombre = string.Concat("Nr_" + lFeEmision.ToString(), "_", pFacturaDto.cabecera.numeroFactura) + ".pdf";
            var pathCompletoEImagen = pDatosCopiaDigitalDto.pathArchivo + nombre;

            StringBuilder sb = new StringBuilder(Properties.Resources.PlantillaNotaRemision.ToString());
            sb = sb.Replace("@pEmpresa", pDatosCopiaDigitalDto.razonSocialEmisor);
            sb = sb.Replace("@pDireccion", pFacturaDto.cabecera.direccion);
            sb = sb.Replace("@pTelefono", pDatosCopiaDigitalDto.telefonoSucursal);
            sb = sb.Replace("@pNroFactura", "Factura Nº: " + pFacturaDto.cabecera.numeroFactura.ToString());
            sb = sb.Replace("@pFecha", Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision).ToString("dd/MM/yyyy HH:mm"));
            sb = sb.Replace("@pRazonSocial", pFacturaDto.cabecera.nombreRazonSocial);
            sb = sb.Replace("@pCodigoCliente", pFacturaDto.cabecera.codigoCliente);
            sb = sb.Replace("@pSucursal", pDatosCopiaDigitalDto.codigoSucursal.ToString());


            var filasHTML = string.Empty;
            decimal lSubTotal = 0;

            foreach (var item in pFacturaDto.detalle)
            {
                var ubnitario = FormatoNumeroDecimalString(item.precioUnitario.ToString());
                var montoDescuento = FormatoNumeroDecimalString(item.montoDescuento.ToString());
                var subTotal = FormatoNumeroDecimalString(item.subTotal.ToString());
                // First() throws when the product code has no homologation entry, which ends the
                // method before the output file is opened.
                var unidad = pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.codigoProducto).ToList().First().Unidad;
                filasHTML += "<tr>";
                filasHTML += "<td>" + item.codigoProducto + "</td>";
                filasHTML += "<td>" + WebUtility.HtmlEncode(item.descripcion) + "</td>";
                filasHTML += "<td align='center' !important>" + item.cantidad.ToString() + "</td>";
                filasHTML += "</tr>";
                lSubTotal += item.subTotal;
            }
            sb = sb.Replace("@pFilas", filasHTML);


            var subTotal2 = FormatoNumeroDecimalString(lSubTotal.ToString());

            sb = sb.Replace("@pNitCliente", pFacturaDto.cabecera.numeroDocumento.ToString());
            sb = sb.Replace("@pSubTotal", subTotal2);


            Document doc;
            PdfWriter pdfWriter;

            using (System.IO.FileStream fs = new System.IO.FileStream(pathCompletoEImagen, FileMode.Create))
            {
                // Creamos el documento con el tamaño de página tradicional
                doc = new Document(PageSize.LETTER, 25, 25, 25, 25);
                pdfWriter = PdfWriter.GetInstance(doc, fs);
                doc.Open();

                doc.Add(new Phrase(""));  
                using (StringReader sr = new StringReader(sb.ToString()))
                {
                    XMLWorkerHelper.GetInstance().ParseXHtml(pdfWriter, doc, sr);
                }

                doc.Close();
                fs.Close();
            }

            string lRutaArchivoPDF = pathCompletoEImagen;



            return lRutaArchivoPDF;
        }
        public static string GenerarCopiaDigitalPos(FacturaDto pFacturaDto,
                                                 DatosCopiaDigitalDto pDatosCopiaDigitalDto,
                                                 Bitmap pLogo)
        {
            var lFeEmision = Funciones.FechaToStringIso4(Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision));
            var nombre = string.Concat(lFeEmision.ToString(), "_", pFacturaDto.cabecera.numeroFactura) + ".pdf";
            var pathCompletoEImagen = pDatosCopiaDigitalDto.pathArchivo + nombre;

            StringBuilder sb = new StringBuilder(Properties.Resources.Plantilla.ToString());
            sb = sb.Replace("@pEmpresa", pDatosCopiaDigitalDto.razonSocialEmisor);
            sb = sb.Replace("@pDireccion", pFacturaDto.cabecera.direccion);
            sb = sb.Replace("@pTelefono", pFacturaDto.cabecera.telefono);
            sb = sb.Replace("@pSucursal", pDatosCopiaDigitalDto.codigoSucursal.ToString());
            sb = sb.Replace("@pPaisCiudad", pFacturaDto.cabecera.municipio);
            sb = sb.Replace("@pNitEmpresa", "Nit: " + pDatosCopiaDigitalDto.nitEmisor.ToString());
            sb = sb.Replace("@pNroFactura", "Factura Nº: " + pFacturaDto.cabecera.numeroFactura.ToString());
            sb = sb.Replace("@pCodAutorizacion", "Cod. Autorización: " + pFacturaDto.cabecera.cuf);
            sb = sb.Replace("@pFecha", Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision).ToString("dd/MM/yyyy HH:mm"));
            sb = sb.Replace("@pRazonSocial", pFacturaDto.cabecera.nombreRazonSocial);
            sb = sb.Replace("@pCodigoCliente", pFacturaDto.cabecera.codigoCliente);
            sb = sb.Replace("@pLeyenda", pFacturaDto.cabecera.leyenda.Trim());


            var filasHTML = string.Empty;
            decimal lSubTotal = 0;

            foreach (var item in pFacturaDto.detalle)
            {
                var ubnitario = FormatoNumeroDecimalString(item.precioUnitario.ToString());
                var montoDescuento = FormatoNumeroDecimalString(item.montoDescuento.ToString());
                var subTotal = FormatoNumeroDecimalString(item.subTotal.ToString());
                var unidad = pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.codigoProducto).ToList().First().Unidad;
                filasHTML += "<tr>";
                filasHTML += "<td>" + item.codigoProducto + "</td>";
                filasHTML += "<td>" + item.cantidad + "</td>";
                filasHTML += "<td>" + unidad + "</td>";
                filasHTML += "<td>" + WebUtility.HtmlEncode(item.descripcion) + "</td>";
                filasHTML += "<td align='right' !important>" + ubnitario + "</td>";
                filasHTML += "<td align='right' !important>" + montoDescuento + "</td>";
                filasHTML += "<td align='right' !important>" + subTotal + "</td>";
                filasHTML += "</tr>";
                lSubTotal += item.subTotal;
            }
            sb = sb.Replace("@pFilas", filasHTML);

            var montoDescuento2 = FormatoNumeroDecimalString(pFacturaDto.cabecera.descuentoAdicional.ToString());
            var subTotal2 = FormatoNumeroDecimalString(lSubTotal.ToString());
            var total = FormatoNumeroDecimalString((lSubTotal - pFacturaDto.cabecera.descuentoAdicional).ToString());
            var totalMontoGiftCard = FormatoNumeroDecimalString(pFacturaDto.cabecera.montoGiftCard.ToString());
            var montoPagar = FormatoNumeroDecimalString((lSubTotal - pFacturaDto.cabecera.descuentoAdicional - pFacturaDto.cabecera.montoGiftCard).ToString());
            var creditoFiscal = FormatoNumeroDecimalString((lSubTotal - pFacturaDto.cabecera.descuentoAdicional - pFacturaDto.cabecera.montoGiftCard).ToString());
            // With a subtotal of 50.00, no discount and a gift card of 50.00, MontoPagar and
            // CreditoFiscal are 0.00, and 0.00 is the amount spelled out.
            var numeroLiteral = NumeroLiteral.ToCardinal(montoPagar);

            sb = sb.Replace("@pNitCliente", pFacturaDto.cabecera.numeroDocumento.ToString());
            sb = sb.Replace("@pSubTotal", subTotal2);
            sb = sb.Replace("@pDescuento", montoDescuento2);
            sb = sb.Replace("@pTotal", total);
            sb = sb.Replace("@pMontoGiftCard", totalMontoGiftCard);
            sb = sb.Replace("@pMontoPagar", montoPagar);
            sb = sb.Replace("@pCreditoFiscal", creditoFiscal);
            sb = sb.Replace("@pSon", "Son: " + numeroLiteral);

            string lDecreto = "ESTA FACTURA CONTRIBUYE AL DESARROLLO DEL PAÍS, EL USO ILÍCITO SERÁ SANCIONADO PENALMENTE DE ACUERDO A LEY";

            sb = sb.Replace("@pDecreto", lDecreto);

            var pPieLeyendaFactura = string.Empty;
            if (pDatosCopiaDigitalDto.tipoEmision == 1)
                pPieLeyendaFactura = "“Este documento es la Representación Gráfica de un Documento Fiscal Digital emitido en una modalidad de facturación en línea”";
            else
                pPieLeyendaFactura = "“Este documento es la Representación Gráfica de un Documento Fiscal Digital emitido fuera de línea, verifique su envío con su proveedor o en la página web www.impuestos.gob.bo”";

            sb = sb.Replace("@pPieLeyendaFactura", pPieLeyendaFactura);
            var pQr = "<img src='" + pDatosCopiaDigitalDto.rutaArchivoQR + "'/>";
            sb = sb.Replace("@pQr", pQr);

            Document doc;
            PdfWriter pdfWriter;
            iTextSharp.text.Image imagen;

            using (System.IO.FileStream fs = new System.IO.FileStream(pathCompletoEImagen, FileMode.Create))
            {
                doc = new Document(PageSize.LETTER, 25, 25, 25, 25);
                pdfWriter = PdfWriter.GetInstance(doc, fs);
                doc.Open();
                
                doc.Add(new Phrase(""));

                if (pLogo != null)
                {
                    imagen = iTextSharp.text.Image.GetInstance(pLogo, ImageFormat.Png);
                    imagen.ScaleToFit(100F, 100F);
                    imagen.Alignment = iTextSharp.text.Image.UNDERLYING;
                    imagen.SetAbsolutePosition(doc.LeftMargin, doc.Top - 90);
                    doc.Add(imagen);
                }

                using (StringReader sr = new StringReader(sb.ToString()))
                {
                    XMLWorkerHelper.GetInstance().ParseXHtml(pdfWriter, doc, sr);
                }

                doc.Close();
                fs.Close();
            }

            string lRutaArchivoPDF = pathCompletoEImagen;         
            return lRutaArchivoPDF;
        }

        /// <summary>
        /// Encodes pTextoQR as a JPEG named codigoqr.jpg inside pRutaXmlPos and returns that path,
        /// creating the folder if it is missing. Because the file name is fixed, each call replaces
        /// the previous image, so a caller must use each code before generating the next. Each
        /// failure level prepends its own tag, so a locked file surfaces as
        /// "generaQRgeneraQR-savegeneraQR-cierra " followed by the I/O message.
        /// </summary>
        public static string GenerarQR(string pTextoQR, int pEscala, int pNivelCorreccion, string pRutaXmlPos = "c:\\xmlpos")
        {
            try
            {
                if (!Directory.Exists(pRutaXmlPos))
                {
                    Directory.CreateDirectory(pRutaXmlPos);
                }

                // Opaque white background and opaque black foreground, kept as ARGB integers and
                // turned back into colours below.
                int FondoQR = Color.FromArgb(255, 255, 255, 255).ToArgb();
                int FrenteQR = Color.FromArgb(255, 0, 0, 0).ToArgb();
                // Only 0 is replaced by the default scale of 3; any other value, including a
                // negative one, goes to the encoder unchanged.
                if (pEscala == 0)
                    pEscala = 3;

                QRCodeEncoder qrcodeEncoder = new QRCodeEncoder();
                // Byte mode encodes the UTF-8 bytes supplied to Encode below, so accented
                // characters are preserved.
                qrcodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                qrcodeEncoder.QRCodeScale = pEscala;

                try
                {                    
                    // The accepted values are the approximate recovery percentages of QR levels L,
                    // M, Q and H (7, 15, 25 and 30). Any other number leaves the encoder's default
                    // level unchanged.
                    switch (pNivelCorreccion)
                    {
                        case 7:
                            qrcodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.L;
                            break;
                        case 15:
                            qrcodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                            break;
                        case 25:
                            qrcodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.Q;
                            break;
                        case 30:
                            qrcodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("generaQR-switch" + ex.Message, ex);
                }

                try
                {
                    // A version of 0 lets the encoder pick the smallest version that fits the
                    // text.
                    qrcodeEncoder.QRCodeVersion = 0;
                    qrcodeEncoder.QRCodeBackgroundColor = Color.FromArgb(FondoQR);
                    qrcodeEncoder.QRCodeForegroundColor = Color.FromArgb(FrenteQR);

                    // Opening an existing codigoqr.jpg with FileShare.None and closing it
                    // immediately checks that no other handle holds the file. If one does, an
                    // IOException is raised before anything is encoded.
                    FileStream fs = null;
                    try
                    {
                        try
                        {
                            if (File.Exists(pRutaXmlPos + @"\codigoqr.jpg"))
                                fs = File.Open(pRutaXmlPos + @"\codigoqr.jpg", FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                        }
                        catch (IOException ex)
                        {
                            throw new Exception("generaQR-cierra " + ex.Message, ex);
                        }
                    }
                    finally
                    {
                        if (fs != null)
                            fs.Close();
                    }

                    using (System.Drawing.Image image = qrcodeEncoder.Encode(pTextoQR, Encoding.UTF8))
                    {
                        try
                        {
                            // JPEG is lossy. The module colours are pure black on white, which
                            // keeps them far apart after compression. Saved through a file stream:
                            // Mono's GDI+ opens a path itself, without Mono's Windows path mapping.
                            using (FileStream archivoQr = File.Create(pRutaXmlPos + @"\codigoqr.jpg"))
                                image.Save(archivoQr, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("generaQR-savesave-" + ex.Message, ex);
                        }
                        image.Dispose();
                        // The return is inside the using block, so the image is disposed on the
                        // way out. The path is built with the same backslash as the save path.
                        return (pRutaXmlPos + @"\codigoqr.jpg");
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("generaQR-save" + ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("generaQR" + ex.Message, ex);
            }
        }

        /// <summary>
        /// File.CreateText creates or overwrites the file and writes UTF-8 without a byte order
        /// mark. The method returns pXml itself, not the file path.
        /// </summary>
        public static string CrearArchivoxmlParaEmailFactura(string pFullPathFileXml, string pXml)
        {
            StreamWriter sw = File.CreateText(pFullPathFileXml);
            sw.Write(pXml);
            sw.Close();
            return pXml;
        }

        /// <summary>
        /// Sends a notification e-mail with up to two attachments and reports the outcome as text
        /// instead of throwing. The result is either the success message or "Error : " plus the
        /// exception message for any failure, such as a bad address, a missing attachment file or
        /// an SMTP error. Callers must inspect the returned text to know whether the mail went out.
        /// </summary>
        public static string EnviaMailSfe(DatosEnvioEmailDto pDatosEnvioEmailDto)
        {
            string lMensaje = "";

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<body style=\" text-align: center; font-family: Arial, sans-serif; background-color: #f4f4f4;\">");
                sb.Append("<div class=\"container\" style=\"text-align: center; max-width: 600px; margin: 20px auto; padding: 20px; background-color: #fff; border: 1px solid #ddd;\">");
                sb.Append("<h1>FACTURACIÓN ELECTRONICA</h1>");
                sb.Append("<div class=\"email\" style=\"background-color: #e6e6ec; padding: 20px; margin-bottom: 30px;\">");
                sb.Append("Estimado Cliente:  ");
                // MensajeCorreo is added to the HTML as given, so any markup it contains is
                // rendered as markup.
                sb.Append(pDatosEnvioEmailDto.MensajeCorreo);
                sb.Append("<br>");
                sb.Append("<br>");

                string url = pDatosEnvioEmailDto.urlFac;
                // The surrounding double quotes make the URL a quoted value of the href attribute.
                url = "\"" + url + "\"";
                sb.Append(" <a href=" + url + " > ");
                sb.Append(" <button style=\"background-color: #008CBA; color: white; padding: 10px 20px; text-align: center; text-decoration: none; display: inline-block; font-size: 16px; margin: 4px 2px; cursor: pointer; border: none; border-radius: 5px;\"> Ver Documento Fiscal</button > </a> <br>");

                sb.Append("</div>");
                // The format string starts with the company name, and both {0:dd/MM/yyyy} and
                // {0:HH:mm:ss} read FechaEnvio, one as the date and one as the time. A brace in
                // the company name breaks the format string, and the resulting FormatException
                // comes back as the error text.
                sb.AppendFormat(pDatosEnvioEmailDto.Empresa + " Este Correo fue enviado {0:dd/MM/yyyy} a las {0:HH:mm:ss} horas. Gracias. Esta correo puede contener información que es confidencial y privilegiada legalmente. Si usted no es el destinatario, le solicitamos no copiar, imprimir o retransmitir este correo. Si recibio este correo por error porfavor notifique al remitente de inmediato y borre este mensaje y/o cualquier adjunto. " + "<br>Proveedor S.R.L. -  www.proveedor.example",
                        pDatosEnvioEmailDto.FechaEnvio);
                sb.Append("</div>");
                sb.Append("</body>");


                // Disposing the MailMessage also disposes its attachments, which releases the
                // files the Attachment constructors opened.
                using (MailMessage mailMessage = new MailMessage())
                {

                mailMessage.From = new MailAddress(pDatosEnvioEmailDto.DeEmail);
                mailMessage.To.Add(pDatosEnvioEmailDto.ParaEmail);
                mailMessage.Subject = pDatosEnvioEmailDto.Asunto;
                mailMessage.SubjectEncoding = Encoding.UTF8;
                mailMessage.Body = sb.ToString();
                mailMessage.BodyEncoding = Encoding.UTF8;
                mailMessage.IsBodyHtml = true;

                // Only an empty string skips an attachment. A null path reaches the Attachment
                // constructor, which throws, and the method then returns the error text.
                if (pDatosEnvioEmailDto.ArchivoAdjunto1 != "")
                    mailMessage.Attachments.Add(new Attachment(pDatosEnvioEmailDto.ArchivoAdjunto1));

                if (pDatosEnvioEmailDto.ArchivoAdjunto2 != "")
                    mailMessage.Attachments.Add(new Attachment(pDatosEnvioEmailDto.ArchivoAdjunto2));

                // The stored password is decrypted here, just before the credentials are built.
                string t = Seguridad.Decrypt(pDatosEnvioEmailDto.Password);

                SmtpClient smtpClient = new SmtpClient();
                smtpClient.Port = pDatosEnvioEmailDto.Puerto;
                smtpClient.Host = pDatosEnvioEmailDto.HostSmtp;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new NetworkCredential(pDatosEnvioEmailDto.DeEmail, t);
                // With EnableSsl set, the client demands TLS on the connection, so Send fails
                // against a server that does not offer it.
                smtpClient.EnableSsl = true;
                smtpClient.Send(mailMessage);
                }

                lMensaje = "Correo Electronico enviado satisfactoriamente!";
            }
            catch (Exception ex)
            {
                lMensaje = "Error : " + ex.Message;
            }

            return lMensaje;
        }

        /// <summary>
        /// Parses the text with NumberStyles.Currency in the current culture, which also accepts a
        /// currency symbol, group separators and parenthesised negatives. It then formats exactly
        /// two decimals, rounding halves away from zero: "3.456" gives "3.46", "12.5" gives "12.50"
        /// and "(12.5)" gives "-12.50". Callers here pass decimal.ToString(), so parsing and
        /// formatting use the same culture and separator.
        /// </summary>
        public static string FormatoNumeroDecimalString(string pNumero)
        {
            return String.Format("{0:0.00}", decimal.Parse(pNumero, NumberStyles.Currency)).ToString();
        }


        /// <summary>
        /// Loads the whole file with Spire.Pdf and prints it with the document's default print
        /// settings; load and print failures reach the caller.
        /// </summary>
        public static void ImprimirPDF(string pFilepath)
        {
            Spire.Pdf.PdfDocument pdf = new Spire.Pdf.PdfDocument();
            pdf.LoadFromFile(pFilepath);
            pdf.Print();
        }

        /// <summary>
        /// Maps a numeric code to one of eight bitmap resources. Any other code returns null, and
        /// the PDF methods treat null as "draw no logo".
        /// </summary>
        public static Bitmap AsignarLogoEmpresa(int pWcoi)
        {
            switch (pWcoi)
            {
                case 136:
                    return SollaNix.Properties.Resources.beltalio;
                case 112:
                    return SollaNix.Properties.Resources.Obmevan;
                case 134:
                    return SollaNix.Properties.Resources.logo_veldelia;
                case 107:
                    return SollaNix.Properties.Resources.logo_sytatia;
                case 143:
                    return SollaNix.Properties.Resources.logo_Obmetix;
                case 155:
                    return SollaNix.Properties.Resources.logo_WellaBex;
                case 132:
                    return SollaNix.Properties.Resources.logo_gummy;
                case 105:
                    return SollaNix.Properties.Resources.logo_calza;
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Failures are rethrown with the same message and the original exception as
        /// InnerException.
        /// </summary>
        public static string ObtenerImpresoraPredeterminada()
        {
            try
            {
                // The default printer as the printing system gives it (under Mono, CUPS's
                // default destination); WMI is not available there.
                string pd = new System.Drawing.Printing.PrinterSettings().PrinterName;

                return pd;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs an executable without a window, collects its standard output line by line, and
        /// throws when the exit code is not zero, including the collected output in the message.
        /// The arguments string is passed as one command line, so an argument containing spaces
        /// needs its own quotes.
        /// </summary>
        public static void RunExecutable(string executable, string arguments)
        {
            // Arguments should be surrounded by quota marks
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(executable, arguments);
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            // Redirecting standard output requires UseShellExecute to be false. Standard error is
            // not redirected and is not collected.
            startInfo.UseShellExecute = false;

            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo = startInfo;
            process.Start();

            System.Text.StringBuilder output = new System.Text.StringBuilder();
            // Output is read to the end before WaitForExit, because waiting first could block
            // while the child waits for a full pipe to drain. ReadLine returns null only after the
            // child closes its side of the pipe.
            using (var reader = process.StandardOutput)
            {
                var result = reader.ReadLine();
                while (result != null)
                {
                    output.Append(result);
                    output.Append(Environment.NewLine);
                    result = reader.ReadLine();

                    // The pause after every line adds 100 ms per line, so a program that writes 50
                    // lines takes at least five seconds here. While the pause lasts, a child
                    // writing faster than that can fill the pipe and block until reading catches
                    // up.
                    System.Threading.Thread.Sleep(100);
                }
            }

            process.WaitForExit();

            // Check program result
            if (process.ExitCode != 0)
            {
                // Only exit code 0 counts as success. For example, exit code 2 with the single
                // output line "x" gives the message "tool" exited with ExitCode 2. Output: x,
                // followed by a newline.
                throw new Exception(string.Format("\"{0}\" exited with ExitCode {1}. Output: {2}",
                   executable, process.ExitCode, output.ToString()));
            }
        }
    }
}
