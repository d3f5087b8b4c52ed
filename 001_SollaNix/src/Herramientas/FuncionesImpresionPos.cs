/*
 * Builds point-of-sale tickets for invoices, contingency invoices, remission notes and cash
 * closings, and either prints them or turns an invoice into a PDF digital copy. The three invoice
 * methods total the detail lines the same way: a gross amount of price times quantity, a discount
 * that is the sum of the line discounts, and a payable total of gross minus discount.
 * GenerarDatosCopiaDigitalPos lays the invoice out as text with CreaTicket and splits it into a
 * header and two footer blocks in a FacturaImpresionDto. generaCopiaDigitalPos then writes those
 * blocks around the QR image into a dated folder under Principal.WDIR_COPIA_DIGITAL. The printing
 * methods fill the header, item, total and footer sections of a TicketImpresionFactura and print
 * it, and c:\xmlpos\codigoqr.jpg reaches them through the disk rather than as a value passed
 * between methods.
 */
using Herramientas;
using System;
using System.Windows.Forms;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using Models;
using System.IO;
using System.Threading.Tasks;
using System.Data;
using System.Drawing.Imaging;
using SollaNix.Formularios;

using System.Net.Mail;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SollaNix.Herramientas
{
    /// <summary>
    /// Stateless helpers: every method builds its own ticket object, so calls do not share memory,
    /// only the c:\xmlpos folder and its files.
    /// </summary>
    public static class FuncionesImpresionPos
    {
        /// <summary>
        /// Lays out the invoice text in three blocks (header with items and totals, legal footer,
        /// cashier footer) and returns them with the invoice number, date and target path for
        /// generaCopiaDigitalPos. The method contains no await, so it runs synchronously and
        /// returns an already completed task.
        /// </summary>
        public async static Task<FacturaImpresionDto> GenerarDatosCopiaDigitalPos(FacturaDto pFacturaDto, DatosCopiaDigitalDto pDatosCopiaDigitalDto)
        {
            try
            {
                // The first loop only accumulates sums; the totals printed later are recomputed
                // from price and quantity in the item loop.
                Int32 factura = pFacturaDto.cabecera.numeroFactura;
                decimal montoTotal = 0;
                decimal? anotadoTotal = 0;
                decimal? descuentoTotal = 0;
                foreach (var item in pFacturaDto.detalle)
                {

                    montoTotal = montoTotal + item.subTotal;
                    anotadoTotal = anotadoTotal + (item.subTotal + item.montoDescuento);
                    descuentoTotal = descuentoTotal + item.montoDescuento;
                }
                string monto = montoTotal.ToString();
                int efectivo = 0;
                string anotado = anotadoTotal.ToString();
                int montoVale = 0;
                // With montoVale at 0, descuento is the sum of the line discounts as text, and
                // later code converts it back to a number with the same culture.
                string descuento = montoVale > 0 ? montoVale.ToString() : descuentoTotal.ToString();
                int cuentasPorCobrar = 0;
                int tarjeta = 0;
                // An unparseable emission date throws here, and the outer catch rethrows it with
                // the "genera " prefix.
                DateTime fechaRegistro = Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision);
                string nombreCliente = pFacturaDto.cabecera.nombreRazonSocial;
                int comanda = 0;
                string nitCliente = pFacturaDto.cabecera.numeroDocumento;
                string estado = "";

                // The table has one row with four columns, matching the three text blocks and the
                // image bytes that are later copied into the result.
                DataTable dtres = new DataTable();
                DataTable dtdetalle = new DataTable("dtdetalle");
                DataColumn dtCol = new DataColumn("detalle", typeof(System.String));
                dtdetalle.Columns.Add(dtCol);
                dtdetalle.Columns.Add("grafico", System.Type.GetType("System.Byte[]"));
                dtdetalle.Columns.Add("pie1", typeof(System.String));
                dtdetalle.Columns.Add("pie2", typeof(System.String));
                // Creates the working folder that the XML schema, the QR generator and the QR
                // image read all use.
                if (!System.IO.Directory.Exists("c:\\xmlpos"))
                {
                    System.IO.Directory.CreateDirectory("c:\\xmlpos");
                }

                CreaTicket Imp = new CreaTicket(true, "", 40);
                TicketImpresionFactura Imprimir = new TicketImpresionFactura();

                // Each Imp call appends to Imp.ticket, so the order of these calls is the order of
                // the printed lines.
                Imp.TextoCentro(pDatosCopiaDigitalDto.razonSocialEmisor);
                // Branch code 0 prints as the head office; any other code prints as its number.
                if (pDatosCopiaDigitalDto.codigoSucursal == 0)
                    Imp.TextoCentro("Casa Matriz");
                else
                    Imp.TextoCentro("Sucursal " + pDatosCopiaDigitalDto.codigoSucursal.ToString().Trim());

                Imp.TextoCentro(pDatosCopiaDigitalDto.DireccionSucursal.Trim());
                Imp.TextoCentro("Telef. " + pDatosCopiaDigitalDto.telefonoSucursal.Trim() + " " + pDatosCopiaDigitalDto.ciudadSucursal + " - Bolivia");
                Imp.TextoCentro("FACTURA");
                Imp.TextoCentro("----------------------------------------");
                Imp.TextoCentro("N.I.T. " + pDatosCopiaDigitalDto.nitEmisor);
                Imp.TextoCentro("FACTURA No: " + factura.ToString());
                Imp.LiteralImporte("COD. AUTORIZACION: " + pFacturaDto.cabecera.cuf);

                Imp.TextoCentro("----------------------------------------");
                Imp.TextoIzquierda("Fecha:  " + fechaRegistro.ToShortDateString() + "  Hora:  " + fechaRegistro.ToLongTimeString());
                Imp.LiteralImporte("NIT/CI: " + nitCliente.Trim());
                Imp.LiteralImporte("Señor(es): " + nombreCliente.Trim());

                if (estado == "A")
                {
                    Imp.LiteralImporte("----------------------------------------");
                    Imp.LiteralImporte("     ***  A  N  U  L  A  D  A  ***");
                    Imp.LiteralImporte("=----------------------------------------");
                }
                Imp.LiteralImporte("----------------------------------------");

                // TotalImporte is the gross amount before discounts, built one line at a time
                // below.
                decimal TotalImporte = 0;
                Imp.EncabezadoVentaSfe();
                foreach (var Fila in pFacturaDto.detalle)
                {
                    string descripcion = "";
                    string unidad = "Unidad";
                    // Unit lookup by product code: the first homologation entry whose CodigoId
                    // matches wins, and "Unidad" is kept when none matches. A null homologation
                    // list makes this foreach throw.
                    foreach (var item in pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos)
                    {
                        if (item.CodigoId == Fila.codigoProducto)
                        {
                            unidad = item.Unidad;
                            break;
                        }
                    }

                    // The description is printed in full here; the remission note is the only
                    // method that truncates it.
                    descripcion = Fila.descripcion.ToString().Trim();
                    Imp.AgregaArticuloSinIceSfe(Imprimir.textoDecimal(Fila.cantidad),
                                       Fila.codigoProducto.Trim(),
                                       descripcion,
                                       Imprimir.textoDecimal(Fila.precioUnitario),
                                       Imprimir.textoDecimal(Fila.montoDescuento),
                                       Imprimir.textoDecimal(Fila.subTotal), unidad);

                    // Gross line amount, for example quantity 2 at price 10 adds 20 whatever that
                    // line's discount is.
                    TotalImporte += Convert.ToDecimal(Convert.ToDecimal(Fila.precioUnitario) * Convert.ToDecimal(Fila.cantidad));
                }


                Imp.LiteralImporte("----------------------------------------");

                decimal TotalFactura;
                // Payable total is gross minus total discount, for example gross 25 and discounts
                // 1 give 24; a zero discount leaves the gross unchanged.
                if (Convert.ToDouble(descuento) != 0)
                {
                    TotalFactura = TotalImporte - Convert.ToDecimal(descuento);
                }
                else
                    TotalFactura = TotalImporte;

                string cadenaQr = pDatosCopiaDigitalDto.cadenaQr;

                // Called with the c:\xmlpos folder before generaCopiaDigitalPos reads
                // c:\xmlpos\codigoqr.jpg; the returned file name is not used later in this method.
                string archivoCopiaDigital = Sfe_Funciones.GenerarQR(cadenaQr, 2, 15, "c:\\xmlpos");

                // SUB TOTAL shows gross minus discount, for example 25 - 1 = 24, except when the
                // discount equals the whole gross amount, in which case the gross of 25 is shown.
                if (Convert.ToDecimal(descuento) == TotalImporte || montoVale > 0)
                {
                    Imp.AgregaTotales("SUB TOTAL:            Bs. ", TotalImporte);
                }
                else
                {
                    Imp.AgregaTotales("SUB TOTAL:            Bs. ", TotalImporte - Convert.ToDecimal(descuento));
                }

                if (montoVale > 0)
                {
                    string textoDesc = (montoVale > 0) ? "GIFTCARD" : "[Desc.] ";
                    Imp.AgregaTotales(textoDesc + ": ", Convert.ToDecimal(descuento));
                }
                // MONTO A PAGAR and CREDITO FISCAL both print the same payable total.
                Imp.AgregaTotales("MONTO A PAGAR:        Bs. ", TotalFactura);
                Imp.AgregaTotales("CREDITO FISCAL:       Bs. ", TotalFactura);
                decimal Efectivo = Convert.ToDecimal(efectivo);
                decimal Tarjeta = Convert.ToDecimal(tarjeta);
                decimal Descuento = (montoVale > 0) ? montoVale : Convert.ToDecimal(descuento);
                decimal CxC = Convert.ToDecimal(cuentasPorCobrar);
                int Cambio = 0;


                if (Efectivo != 0)
                {
                    Imp.AgregaTotales("EFECTIVO:             Bs. ", Efectivo);
                }

                if (Tarjeta != 0)
                {
                    Imp.AgregaTotales("Tarjeta:              Bs. ", Tarjeta);
                }
                if (CxC != 0)
                {
                    Imp.AgregaTotales("Cuentas por Cobrar:   Bs. ", CxC);
                }


                if (Cambio != 0 && CxC == 0 && Convert.ToDecimal(descuento) != TotalImporte && montoVale == 0)
                {
                    Imp.AgregaTotales("CAMBIO:               Bs. ", Cambio);
                }

                // The payable total is written out in words via NumeroLiteral.ToCardinal on its
                // default string form and upper-cased.
                Imp.LiteralImporte("SON: " + NumeroLiteral.ToCardinal(TotalFactura.ToString()).ToUpper());
                Imp.TextoIzquierda("----------------------------------------");

                // Writes only the schema of the four-column table to factura.xml, replacing that
                // file on every call.
                string archivo = "c:\\xmlpos\\factura.xml";
                dtdetalle.WriteXmlSchema(archivo);
                dtres = dtdetalle;

                // The single output row is built in stages, and each text column takes a snapshot
                // of Imp.ticket before it is cleared.
                DataRow drDet = dtdetalle.NewRow();
                // Everything appended so far (header, customer, items and totals) becomes the
                // header block.
                drDet["detalle"] = Imp.ticket;

                // The nested try blocks each rethrow with a "picture " prefix, so an error here
                // reaches the caller as "genera picture picture <message>".
                try
                {
                    using (PictureBox pb = new PictureBox())
                    {
                        try
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                // Grafico receives the buffer of this memory stream, and this
                                // method writes nothing to the stream.
                                drDet["grafico"] = ms.GetBuffer();

                                // Clearing the ticket text starts the first footer; without this
                                // reset the header would be repeated in pie1.
                                Imp.ticket = "";
                                Imp.TextoIzquierda("");

                                Imp.TextoIzquierda("\"Esta factura contribuye al desarrollo");
                                Imp.TextoIzquierda("del país, el uso ilícito será sancionado");
                                Imp.TextoIzquierda("penalmente de acuerdo a Ley\"");
                                Imp.TextoIzquierda("");
                                // The legend comes from the invoice header and is trimmed, so a
                                // null legend throws here.
                                Imp.ImpresionInicio(pFacturaDto.cabecera.leyenda.Trim());

                                Imp.TextoIzquierda("");
                                // Emission type 1 gets the online-issuance notice; every other
                                // value gets the offline notice that points to the tax authority
                                // website.
                                if (pDatosCopiaDigitalDto.tipoEmision == 1)
                                {
                                    Imp.ImpresionInicio("\"Este documento es una impresión de un ");
                                    Imp.ImpresionInicio("Documento Digital emitido en una ");
                                    Imp.ImpresionInicio("Modalidad de Facturación en Línea\"");
                                }
                                else
                                {
                                    Imp.ImpresionInicio("\"Este documento es la Representación ");
                                    Imp.ImpresionInicio("Gráfica de un Documento Fiscal Digital ");
                                    Imp.ImpresionInicio("emitido fuera de línea, verifique su ");
                                    Imp.ImpresionInicio("envío con su proveedor o en la página ");
                                    Imp.ImpresionInicio("web www.impuestos.gob.bo\"");
                                }

                                // The legal notices and legend become the first footer block.
                                drDet["pie1"] = Imp.ticket;

                                // Reset again so the second footer holds only the cashier lines.
                                Imp.ticket = "";

                                if (estado == "A")
                                {
                                    Imp.TextoIzquierda("***  A  N  U  L  A  D  A  ***");
                                }
                                Imp.AgregaSaltoLinea();
                                Imp.TextoIzquierda("Cajero: " + pFacturaDto.cabecera.usuario);
                                if (comanda != 0) Imp.TextoIzquierda("Pedido: " + comanda.ToString());
                                Imp.AgregaSaltoLinea();

                                // The cashier line and the blank lines around it become the second
                                // footer block.
                                drDet["pie2"] = Imp.ticket;

                                Imp.ticket = "";
                                // The row is added only after all three text columns are filled.
                                dtdetalle.Rows.Add(drDet);

                                Imp.ticket = "";
                                dtres = dtdetalle;


                                FacturaImpresionDto facImp = new FacturaImpresionDto();
                                // The table holds exactly one row here, so the loop copies that
                                // row's blocks into the result once.
                                foreach (DataRow item in dtres.Rows)
                                {
                                    facImp.Cabecera = item["detalle"].ToString();
                                    facImp.Pie1 = item["pie1"].ToString(); ;
                                    facImp.Pie2 = item["pie2"].ToString(); ;
                                    facImp.Grafico = ms.GetBuffer();
                                    facImp.numeroFactura = pFacturaDto.cabecera.numeroFactura;
                                    facImp.fechaEmision = pDatosCopiaDigitalDto.fechaEmision;
                                    facImp.pathArchivo = pDatosCopiaDigitalDto.pathArchivo;
                                }
                                // Returning inside the using blocks still disposes the stream and
                                // the PictureBox before the caller gets the result.
                                return facImp;

                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("picture " + ex.Message, ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("picture " + ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Outermost wrap: any failure in this method reaches the caller as an Exception
                // whose message starts with "genera ".
                throw new Exception("genera " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Prints the online invoice directly: same header, items and totals as the digital copy,
        /// but written into the sections of TicketImpresionFactura, with the QR taken from disk as
        /// the header image. Errors are rethrown with an "imprime" prefix, and the result is true
        /// only when printing returns normally. The method contains no await, so it runs
        /// synchronously.
        /// </summary>
        public async static Task<bool> ImprimirFacturaSfePos(FacturaDto pFacturaDto, DatosCopiaDigitalDto pDatosCopiaDigitalDto)
        {
            try
            {
                Int32 factura = pFacturaDto.cabecera.numeroFactura;
                decimal montoTotal = 0;
                decimal? anotadoTotal = 0;
                decimal? descuentoTotal = 0;
                // Same discount totalling as GenerarDatosCopiaDigitalPos, so the digital copy and
                // the printed ticket show the same figures for the same invoice.
                foreach (var item in pFacturaDto.detalle)
                {

                    montoTotal = montoTotal + item.subTotal;
                    anotadoTotal = anotadoTotal + (item.subTotal + item.montoDescuento);
                    descuentoTotal = descuentoTotal + item.montoDescuento;
                }
                string monto = montoTotal.ToString();
                int efectivo = 0;
                string anotado = anotadoTotal.ToString();
                int montoVale = 0;
                string descuento = montoVale > 0 ? montoVale.ToString() : descuentoTotal.ToString();
                int cuentasPorCobrar = 0;
                int tarjeta = 0;
                DateTime fechaRegistro = Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision);
                string nombreCliente = pFacturaDto.cabecera.nombreRazonSocial;
                int comanda = 0;
                string nitCliente = pFacturaDto.cabecera.numeroDocumento;
                string estado = "";

                DataTable dtres = new DataTable();
                DataTable dtdetalle = new DataTable("dtdetalle");
                DataColumn dtCol = new DataColumn("detalle", typeof(System.String));
                dtdetalle.Columns.Add(dtCol);
                dtdetalle.Columns.Add("grafico", System.Type.GetType("System.Byte[]"));
                dtdetalle.Columns.Add("pie1", typeof(System.String));
                dtdetalle.Columns.Add("pie2", typeof(System.String));
                if (!System.IO.Directory.Exists("c:\\xmlpos"))
                {
                    System.IO.Directory.CreateDirectory("c:\\xmlpos");
                }

                // Lines are grouped by section (header, bold header, sub-header, items, totals,
                // summary, footer), and each group keeps its own call order.
                TicketImpresionFactura Imprimir = new TicketImpresionFactura();
                Imprimir.FontSizePedido = 8;
                Imprimir.AddHeaderLine(pDatosCopiaDigitalDto.razonSocialEmisor);
                if (pDatosCopiaDigitalDto.codigoSucursal == 0)
                    Imprimir.AddBoldHeaderLine("Casa Matriz");
                else
                    Imprimir.AddBoldHeaderLine("Sucursal " + pDatosCopiaDigitalDto.codigoSucursal.ToString());

                Imprimir.AddHeaderLine(pDatosCopiaDigitalDto.DireccionSucursal.Trim());
                Imprimir.AddHeaderLine("Telef. " + pDatosCopiaDigitalDto.telefonoSucursal.Trim() + " " + pDatosCopiaDigitalDto.ciudadSucursal + " - Bolivia");
                Imprimir.AddHeaderLine("FACTURA");
                Imprimir.AddHeaderLine("----------------------------------------");
                Imprimir.AddHeaderLine("N.I.T. " + pDatosCopiaDigitalDto.nitEmisor);
                Imprimir.AddHeaderLine("FACTURA No: " + factura.ToString());
                Imprimir.AddHeaderLine("COD. AUTORIZACION: " + pFacturaDto.cabecera.cuf);

                Imprimir.AddHeaderLine("----------------------------------------");
                Imprimir.AddSubHeaderLine("Fecha:  " + fechaRegistro.ToShortDateString() + "  Hora:  " + fechaRegistro.ToLongTimeString());
                Imprimir.AddSubHeaderLine("NIT/CI: " + nitCliente.Trim());
                Imprimir.AddSubHeaderLine("Señor(es): " + nombreCliente.Trim());

                if (estado == "A")
                {
                    Imprimir.AddSubHeaderLine("----------------------------------------");
                    Imprimir.AddSubHeaderLine("     ***  A  N  U  L  A  D  A  ***");
                    Imprimir.AddSubHeaderLine("=----------------------------------------");
                }
                Imprimir.AddSubHeaderLine("----------------------------------------");

                decimal TotalImporte = 0;
                // Items go through AddItemSfe, which takes an extra ICE column that these callers
                // set to 0 for every line.
                foreach (var Fila in pFacturaDto.detalle)
                {
                    string descripcion = "";
                    string unidad = "Unidad";
                    foreach (var item in pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos)
                    {
                        if (item.CodigoId == Fila.codigoProducto)
                        {
                            unidad = item.Unidad;
                            break;
                        }
                    }

                    decimal ice;
                    ice = 0;
                    descripcion = Fila.descripcion.ToString().Trim();
                    Imprimir.AddItemSfe(Imprimir.textoDecimal(Fila.cantidad),
                                        Fila.codigoProducto.Trim(),
                                       descripcion,
                                       Imprimir.textoDecimal(Fila.precioUnitario),
                                       Imprimir.textoDecimal(Fila.montoDescuento),
                                       Imprimir.textoDecimal(ice),
                                       Imprimir.textoDecimal(Fila.subTotal), unidad);
                    TotalImporte += Convert.ToDecimal(Convert.ToDecimal(Fila.precioUnitario) * Convert.ToDecimal(Fila.cantidad));
                }
                // Same payable-total rule as the digital copy: gross minus summed discounts.
                decimal TotalFactura;
                if (Convert.ToDouble(descuento) != 0)
                {
                    TotalFactura = TotalImporte - Convert.ToDecimal(descuento);
                }
                else
                    TotalFactura = TotalImporte;

                // The QR is loaded from a fixed path, and reading throws if the file is not
                // there. That file must already have been written for this invoice, or the ticket
                // shows whatever QR was saved last. Read through a stream: Mono's Image.FromFile
                // hands the path to GDI+ without Mono's Windows path mapping.
                Imprimir.HeaderImage = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes("C:\\xmlpos\\codigoqr.jpg")));

                // Same SUB TOTAL rule as the digital copy; amounts pass through textoDecimal
                // before AddTotal.
                if (Convert.ToDecimal(descuento) == TotalImporte || montoVale > 0)
                {
                    Imprimir.AddTotal("SUB TOTAL:            Bs. ", Imprimir.textoDecimal(TotalImporte));
                }
                else
                {
                    Imprimir.AddTotal("SUB TOTAL:            Bs. ", Imprimir.textoDecimal(TotalImporte - Convert.ToDecimal(descuento)));
                }

                if (montoVale > 0)
                {
                    string textoDesc = (montoVale > 0) ? "GIFTCARD" : "[Desc.] ";
                    Imprimir.AddTotal(textoDesc + ": ", Imprimir.textoDecimal(Convert.ToDecimal(descuento)));
                }
                // Both lines carry the payable total.
                Imprimir.AddTotal("MONTO A PAGAR:        Bs. ", Imprimir.textoDecimal(TotalFactura));
                Imprimir.AddTotal("CREDITO FISCAL:       Bs. ", Imprimir.textoDecimal(TotalFactura));
                decimal Efectivo = Convert.ToDecimal(efectivo);
                decimal Tarjeta = Convert.ToDecimal(tarjeta);
                decimal Descuento = (montoVale > 0) ? montoVale : Convert.ToDecimal(descuento);
                decimal CxC = Convert.ToDecimal(cuentasPorCobrar);
                int Cambio = 0;

                if (Efectivo != 0)
                {
                    Imprimir.AddTotal("EFECTIVO:             Bs. ", Imprimir.textoDecimal(Efectivo));
                }

                if (Tarjeta != 0)
                {
                    Imprimir.AddTotal("Tarjeta:              Bs. ", Imprimir.textoDecimal(Tarjeta));
                }
                if (CxC != 0)
                {
                    Imprimir.AddTotal("Cuentas por Cobrar:   Bs. ", Imprimir.textoDecimal(CxC));
                }


                if (Cambio != 0 && CxC == 0 && Convert.ToDecimal(descuento) != TotalImporte && montoVale == 0)
                {
                    Imprimir.AddTotal("CAMBIO:               Bs. ", Imprimir.textoDecimal(Cambio));
                }

                // The amount in words goes to the summary section, which is separate from the
                // totals.
                Imprimir.AddSumaryLine("SON: " + NumeroLiteral.ToCardinal(TotalFactura.ToString()).ToUpper());
                Imprimir.AddSumaryLine("----------------------------------------");

                string archivo = "c:\\xmlpos\\factura.xml";
                // Rewrites the c:\xmlpos\factura.xml schema just as GenerarDatosCopiaDigitalPos
                // does; the table stays without rows here.
                dtdetalle.WriteXmlSchema(archivo);
                dtres = dtdetalle;

                // The footer opens with three blank lines before the legal notice.
                Imprimir.AddFooterLine("");
                Imprimir.AddFooterLine("");
                Imprimir.AddFooterLine("");
                Imprimir.AddFooterLine("\"Esta factura contribuye al desarrollo");
                Imprimir.AddFooterLine("del país, el uso ilícito será sancionado");
                Imprimir.AddFooterLine("penalmente de acuerdo a Ley\"");
                Imprimir.AddFooterLine("");
                Imprimir.AddFooterLine(pFacturaDto.cabecera.leyenda.Trim());
                Imprimir.AddFooterLine("");
                // Same choice of online or offline notice as in the digital copy, driven by
                // tipoEmision == 1.
                if (pDatosCopiaDigitalDto.tipoEmision == 1)
                {
                    Imprimir.AddFooterLine("\"Este documento es una impresión de un ");
                    Imprimir.AddFooterLine("Documento Digital emitido en una ");
                    Imprimir.AddFooterLine("Modalidad de Facturación en Línea\"");
                }
                else
                {
                    Imprimir.AddFooterLine("\"Este documento es la Representación ");
                    Imprimir.AddFooterLine("Gráfica de un Documento Fiscal Digital ");
                    Imprimir.AddFooterLine("emitido fuera de línea, verifique su ");
                    Imprimir.AddFooterLine("envío con su proveedor o en la página ");
                    Imprimir.AddFooterLine("web www.impuestos.gob.bo\"");
                }

                if (estado == "A")
                {
                    Imprimir.AddFooterLine("***  A  N  U  L  A  D  A  ***");
                }
                Imprimir.AddFooterLine("");
                // The cashier name comes from the invoice header as given, without trimming.
                Imprimir.AddFooterLine("Cajero: " + pFacturaDto.cabecera.usuario);
                if (comanda != 0) Imprimir.AddFooterLinePedido("Pedido: " + comanda.ToString());
                Imprimir.AddFooterLine(" ");
                Imprimir.AddFooterLine(" ");

                // Hands the finished ticket to PrintTicket with the name returned by
                // NombreImpresora; reaching the next line means no exception was raised.
                Imprimir.PrintTicket(Imprimir.NombreImpresora(), true);
                return true;
            }
            catch (Exception ex)
            {
                // There is no space after the prefix, so a failure reads as "imprime<message>".
                throw new Exception("imprime" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Prints a contingency invoice: the same header, items and SUB TOTAL as the online ticket,
        /// plus the CAFC code. It prints no QR image, no payable-total or payment lines and no
        /// legal notices, and it rethrows errors with their original message.
        /// </summary>
        public static bool ImprimirFacturaManualSfePos(FacturaDto pFacturaDto, DatosCopiaDigitalDto pDatosCopiaDigitalDto)
        {
            try
            {
                Int32 factura = pFacturaDto.cabecera.numeroFactura;
                decimal montoTotal = 0;
                decimal? anotadoTotal = 0;
                decimal? descuentoTotal = 0;
                foreach (var item in pFacturaDto.detalle)
                {

                    montoTotal = montoTotal + item.subTotal;
                    anotadoTotal = anotadoTotal + (item.subTotal + item.montoDescuento);
                    descuentoTotal = descuentoTotal + item.montoDescuento;
                }
                string monto = montoTotal.ToString();
                int efectivo = 0;
                string anotado = anotadoTotal.ToString();
                int montoVale = 0;
                string descuento = montoVale > 0 ? montoVale.ToString() : descuentoTotal.ToString();
                int cuentasPorCobrar = 0;
                int tarjeta = 0;
                DateTime fechaRegistro = Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision);
                string nombreCliente = pFacturaDto.cabecera.nombreRazonSocial;
                int comanda = 0;
                string nitCliente = pFacturaDto.cabecera.numeroDocumento;
                string estado = "";

                DataTable dtres = new DataTable();
                DataTable dtdetalle = new DataTable("dtdetalle");
                DataColumn dtCol = new DataColumn("detalle", typeof(System.String));
                dtdetalle.Columns.Add(dtCol);
                dtdetalle.Columns.Add("grafico", System.Type.GetType("System.Byte[]"));
                dtdetalle.Columns.Add("pie1", typeof(System.String));
                dtdetalle.Columns.Add("pie2", typeof(System.String));
                if (!System.IO.Directory.Exists("c:\\xmlpos"))
                {
                    System.IO.Directory.CreateDirectory("c:\\xmlpos");
                }

                TicketImpresionFactura Imprimir = new TicketImpresionFactura();
                Imprimir.FontSizePedido = 8;
                Imprimir.AddHeaderLine(pDatosCopiaDigitalDto.razonSocialEmisor);
                if (pDatosCopiaDigitalDto.codigoSucursal == 0)
                    Imprimir.AddBoldHeaderLine("Casa Matriz");
                else
                    Imprimir.AddBoldHeaderLine("Sucursal " + pDatosCopiaDigitalDto.codigoSucursal.ToString());

                Imprimir.AddHeaderLine(pDatosCopiaDigitalDto.DireccionSucursal.Trim());
                Imprimir.AddHeaderLine("Telef. " + pDatosCopiaDigitalDto.telefonoSucursal.Trim() + " " + pDatosCopiaDigitalDto.ciudadSucursal + " - Bolivia");
                // The title FACTURA CONTINGENCIA is what sets this ticket apart from the online
                // one.
                Imprimir.AddHeaderLine("FACTURA CONTINGENCIA");
                Imprimir.AddHeaderLine("----------------------------------------");
                Imprimir.AddHeaderLine("N.I.T. " + pDatosCopiaDigitalDto.nitEmisor);
                Imprimir.AddHeaderLine("FACTURA No: " + factura.ToString());

                // The CAFC code is printed before the authorization code, and both come from the
                // invoice header.
                Imprimir.AddHeaderLine("COD. CAFC: " + pFacturaDto.cabecera.cafc);

                Imprimir.AddHeaderLine("COD. Autorizacion: " + pFacturaDto.cabecera.cuf);
                Imprimir.AddHeaderLine("----------------------------------------");
                Imprimir.AddSubHeaderLine("Fecha:  " + fechaRegistro.ToShortDateString() + "  Hora:  " + fechaRegistro.ToLongTimeString());
                Imprimir.AddSubHeaderLine("NIT/CI: " + nitCliente.Trim());
                Imprimir.AddSubHeaderLine("Señor(es): " + nombreCliente.Trim());

                if (estado == "A")
                {
                    Imprimir.AddSubHeaderLine("----------------------------------------");
                    Imprimir.AddSubHeaderLine("     ***  A  N  U  L  A  D  A  ***");
                    Imprimir.AddSubHeaderLine("=----------------------------------------");
                }
                Imprimir.AddSubHeaderLine("----------------------------------------");

                decimal TotalImporte = 0;
                // Item lines and gross totalling match ImprimirFacturaSfePos.
                foreach (var Fila in pFacturaDto.detalle)
                {
                    string descripcion = "";
                    string unidad = "Unidad";
                    foreach (var item in pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos)
                    {
                        if (item.CodigoId == Fila.codigoProducto)
                        {
                            unidad = item.Unidad;
                            break;
                        }
                    }

                    decimal ice;
                    ice = 0;
                    descripcion = Fila.descripcion.ToString().Trim();
                    Imprimir.AddItemSfe(Imprimir.textoDecimal(Fila.cantidad),
                                        Fila.codigoProducto.Trim(),
                                       descripcion,
                                       Imprimir.textoDecimal(Fila.precioUnitario),
                                       Imprimir.textoDecimal(Fila.montoDescuento),
                                       Imprimir.textoDecimal(ice),
                                       Imprimir.textoDecimal(Fila.subTotal), unidad);
                    TotalImporte += Convert.ToDecimal(Convert.ToDecimal(Fila.precioUnitario) * Convert.ToDecimal(Fila.cantidad));
                }
                decimal TotalFactura;
                if (Convert.ToDouble(descuento) != 0)
                {
                    TotalFactura = TotalImporte - Convert.ToDecimal(descuento);
                }
                else
                    TotalFactura = TotalImporte;

                // Only the SUB TOTAL line is printed; TotalFactura is used just for the amount in
                // words.
                if (Convert.ToDecimal(descuento) == TotalImporte || montoVale > 0)
                {
                    Imprimir.AddTotal("SUB TOTAL:            Bs. ", Imprimir.textoDecimal(TotalImporte));
                }
                else
                {
                    Imprimir.AddTotal("SUB TOTAL:            Bs. ", Imprimir.textoDecimal(TotalImporte - Convert.ToDecimal(descuento)));
                }

                // The amount in words uses TotalFactura, gross minus discounts, even though the
                // payable total line is not printed.
                Imprimir.AddSumaryLine("SON: " + NumeroLiteral.ToCardinal(TotalFactura.ToString()).ToUpper());
                Imprimir.AddSumaryLine("----------------------------------------");

                if (estado == "A")
                {
                    Imprimir.AddFooterLine("***  A  N  U  L  A  D  A  ***");
                }
                Imprimir.AddFooterLine("");
                Imprimir.AddFooterLine("Cajero: " + pFacturaDto.cabecera.usuario);
                Imprimir.AddFooterLine(" ");
                Imprimir.AddFooterLine(" ");

                // Printing goes through the same PrintTicket path as the online invoice.
                Imprimir.PrintTicket(Imprimir.NombreImpresora(), true);
                return true;
            }
            catch (Exception ex)
            {
                // Rewraps with the unchanged message and keeps the original as the inner
                // exception.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Prints a remission note with the item lines and a total. It has no try/catch, so any
        /// exception reaches the caller unwrapped.
        /// </summary>
        public static bool ImprimirNotaRemision(FacturaDto pFacturaDto, DatosCopiaDigitalDto pDatosCopiaDigitalDto)
        {
            TicketImpresionFactura Imprimir = new TicketImpresionFactura();
            Imprimir.FontSizePedido = 8;
            Imprimir.AddHeaderLine(pDatosCopiaDigitalDto.razonSocialEmisor);
            // Unlike the invoices, branch 0 is printed as "Sucursal 0" rather than as the head
            // office.
            Imprimir.AddBoldHeaderLine("Sucursal " + pDatosCopiaDigitalDto.codigoSucursal.ToString());
            Imprimir.AddHeaderLine("Telef. " + pDatosCopiaDigitalDto.telefonoSucursal.Trim() + " " + pDatosCopiaDigitalDto.ciudadSucursal + " - Bolivia");
            Imprimir.AddHeaderLine("----------------------------------------");
            Imprimir.AddHeaderLine("NOTA DE REMISION");
            Imprimir.AddHeaderLine("FACTURA No: " + pFacturaDto.cabecera.numeroFactura.ToString());
            Imprimir.AddHeaderLine("----------------------------------------");
            Imprimir.AddSubHeaderLine("Fecha:  " + Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision).ToShortDateString() + "  Hora:  " +
                                 Convert.ToDateTime(pDatosCopiaDigitalDto.fechaEmision).ToLongTimeString());
            Imprimir.AddSubHeaderLine("Señor(es): " + pFacturaDto.cabecera.nombreRazonSocial.Trim());

            decimal TotalImporte = 0;
            Imprimir.AddSubHeaderLine("----------------------------------------");
            foreach (var Fila in pFacturaDto.detalle)
            {
                string descripcion = "";
                string unidad = "Unidad";
                foreach (var item in pDatosCopiaDigitalDto.HomologacionMostrarDatosDtos)
                {
                    if (item.CodigoId == Fila.codigoProducto)
                    {
                        unidad = item.Unidad;
                        break;
                    }
                }

                decimal ice;
                ice = 0;
                // Descriptions longer than 23 characters after trimming are cut to their first 23;
                // for example a 26-letter description keeps only its first 23 letters.
                if (Fila.descripcion.Trim().Length > 23)
                    descripcion = Fila.descripcion.ToString().Trim().Substring(0, 23);
                else
                    descripcion = Fila.descripcion.ToString().Trim();

                Imprimir.AddItemSfe(Imprimir.textoDecimal(Fila.cantidad),
                                                  Fila.codigoProducto.Trim(),
                                                  descripcion,
                                                  Imprimir.textoDecimal(Fila.precioUnitario),
                                                  Imprimir.textoDecimal(Fila.montoDescuento),
                                                  Imprimir.textoDecimal(ice),
                                                  Imprimir.textoDecimal(Fila.subTotal), unidad);
                // This total adds subTotal, so discounts are already taken off: qty 2 at 10 with
                // discount 1 and subTotal 19 adds 19, where the invoices add 20.
                TotalImporte += Fila.subTotal;
            }
            // TOTAL is the only amount line on the note; no amount in words or footer follows.
            Imprimir.AddTotal("TOTAL:            Bs. ", Imprimir.textoDecimal(TotalImporte));
            Imprimir.PrintTicket(Imprimir.NombreImpresora(), true);
            return true;
        }
        /// <summary>
        /// Prints the cash-closing ticket from a CierreCajaDto: identification lines, then declared
        /// amounts, then the EGRESOS, OTROS INGRESOS and NETO blocks.
        /// </summary>
        public static bool ImprimirCierreCaja(CierreCajaDto pCierreCajaDto)
        {
            TicketImpresionFactura Imprimir = new TicketImpresionFactura();
            Imprimir.FontSizePedido = 8;
            Imprimir.AddHeaderLine(pCierreCajaDto.empresa);
            Imprimir.AddBoldHeaderLine("Sucursal " + pCierreCajaDto.sucursal);
            // fechaImpresion and fechaCierre are concatenated as they come from the DTO, with no
            // date formatting here.
            Imprimir.AddBoldHeaderLine("Fecha Impresion " + pCierreCajaDto.fechaImpresion);
            Imprimir.AddHeaderLine("----------------------------------------");
            Imprimir.AddHeaderLine("CIERRE DE CAJA");
            Imprimir.AddSubHeaderLine("Operacion Nro.: " + pCierreCajaDto.nroHabilitacion.ToString());
            Imprimir.AddHeaderLine("Turno: " + pCierreCajaDto.turno);
            Imprimir.AddHeaderLine("Fecha: " + pCierreCajaDto.fechaCierre);
            Imprimir.AddHeaderLine("Usuario: " + pCierreCajaDto.usuario);
            Imprimir.AddSubHeaderLine("----------------------------------------");
            Imprimir.AddFooterLine("DECLARACION");
            // The declared amount in Bs. and the total declared are both totalVenta, converted
            // with Convert.ToDecimal.
            Imprimir.AddTotal("DECLARADO :      Bs. ", Imprimir.textoDecimal(Convert.ToDecimal(pCierreCajaDto.totalVenta)));
            // The Sus. line is printed with a fixed 0.
            Imprimir.AddTotal("DECLARADO :      Sus. ", Imprimir.textoDecimal(0));
            Imprimir.AddTotal("TOTAL DECLARADO :      Bs. ", Imprimir.textoDecimal(Convert.ToDecimal(pCierreCajaDto.totalVenta)));

            Imprimir.AddSubHeaderLine("----------------------------------------");
            Imprimir.AddFooterLine(" ");
            // These blocks print headings and rule lines only; no amounts from the DTO go into
            // them.
            Imprimir.AddFooterLine("EGRESOS");
            Imprimir.AddFooterLine("----------------------------------------");
            Imprimir.AddFooterLine("----------------------------------------");
            Imprimir.AddFooterLine("----------------------------------------");
            Imprimir.AddFooterLine(" ");
            Imprimir.AddFooterLine("OTROS INGRESOS");
            Imprimir.AddFooterLine("----------------------------------------");
            Imprimir.AddFooterLine("----------------------------------------");
            Imprimir.AddFooterLine("----------------------------------------");
            Imprimir.AddFooterLine(" ");
            Imprimir.AddFooterLine("NETO");
            Imprimir.AddFooterLine("----------------------------------------");
            // Returns true once PrintTicket returns; exceptions propagate to the caller.
            Imprimir.PrintTicket(Imprimir.NombreImpresora(), true);
            return true;
        }

        /// <summary>
        /// Writes the blocks from GenerarDatosCopiaDigitalPos into a PDF at
        /// &lt;WDIR_COPIA_DIGITAL&gt;\&lt;date&gt;\&lt;timestamp&gt;_&lt;invoice&gt;.pdf. Unlike
        /// the other methods it reports failures with a message box and returns false instead of
        /// throwing. The QR image must exist at C:\xmlpos\codigoqr.jpg when it runs.
        /// </summary>
        public async static Task<bool> generaCopiaDigitalPos(FacturaImpresionDto dtimp, bool pActivaSfe = false)
        {
            try
            {
                // The file name is the FechaToStringIso4 string of the emission date, an
                // underscore, the invoice number and ".pdf", so a second copy of the same invoice
                // at the same timestamp overwrites the first.
                string fechayyyyMMddHHmmss = Funciones.FechaToStringIso4(Convert.ToDateTime(dtimp.fechaEmision));
                string nombreArchivo = fechayyyyMMddHHmmss + "_" + dtimp.numeroFactura.ToString() + ".pdf";
                string archivo = dtimp.pathArchivo + nombreArchivo;
                // The copy folder comes from Principal.WDIR_COPIA_DIGITAL; if that folder is
                // missing, nothing is written and the user is told.
                string lcrutaCopia = Principal.WDIR_COPIA_DIGITAL;
                if (!System.IO.Directory.Exists("c:\\xmlpos"))
                {
                    System.IO.Directory.CreateDirectory("c:\\xmlpos");
                }

                bool swExisteDir = false;
                // Only the base folder must exist already; the dated subfolder below is created on
                // demand.
                if (Directory.Exists(lcrutaCopia))
                    swExisteDir = true;

                if (swExisteDir)
                {

                    // The subfolder name is the FechaToStringIso string of the emission date, so
                    // copies are grouped by that value.
                    string cfecha = Funciones.FechaToStringIso(Convert.ToDateTime(dtimp.fechaEmision));
                    if (!System.IO.Directory.Exists(lcrutaCopia + @"\\" + cfecha))
                    {
                        System.IO.Directory.CreateDirectory(lcrutaCopia + @"\\" + cfecha);
                    }
                    float fontSize = 8;
                    // The font file is loaded from the current working directory with Identity-H
                    // encoding and embedding on, so a missing lucon.ttf throws and ends in the
                    // catch below.
                    iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont("./lucon.ttf", "Identity-H", true);

                    // The verbatim @"\\" adds two backslashes between each part of the path.
                    string copiadigital = lcrutaCopia + @"\\" + cfecha + @"\\" + nombreArchivo;
                    // FileMode.Create replaces any existing PDF with the same name.
                    using (System.IO.FileStream fs = new System.IO.FileStream(copiadigital, System.IO.FileMode.Create))
                    {
                        using (iTextSharp.text.Document document = new iTextSharp.text.Document())
                        {
                            // The writer must be bound to the document before Open, or the added
                            // content would not reach the file stream.
                            var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);

                            document.Open();
                            // Order inside the PDF: header block, QR image, first footer, second
                            // footer, all in the same 8-point font.
                            document.Add(new iTextSharp.text.Paragraph(dtimp.Cabecera.ToString(), new iTextSharp.text.Font(bf, fontSize)));
                            // Reads the QR image from the fixed path shared with the printing
                            // methods; if the file is missing, the exception is shown in the catch
                            // below.
                            iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance("C:\\xmlpos\\codigoqr.jpg");
                            document.Add(jpg);
                            document.Add(new iTextSharp.text.Paragraph(dtimp.Pie1.ToString(), new iTextSharp.text.Font(bf, fontSize)));

                            document.Add(new iTextSharp.text.Paragraph(dtimp.Pie2.ToString(), new iTextSharp.text.Font(bf, fontSize)));
                            document.Dispose();

                        }
                    }
                    // True means the PDF was written; callers get false for a missing folder or
                    // any exception.
                    return true;
                }
                else
                {
                    // A missing copy folder is reported to the user rather than thrown, and false
                    // is returned.
                    MessageBox.Show("La carpeta para copias digitales no esta disponible, por favor revise la conexion con dicha carpeta", "Mensaje al Usuario");
                    return false;
                }


            }
            catch (Exception ex)
            {
                // Every exception, including font, image and IO errors, is shown to the user and
                // turned into false, so callers never see it thrown.
                MessageBox.Show(ex.Message, "Mensaje al Usuario");
                return false;
            }
        }
    }
}
