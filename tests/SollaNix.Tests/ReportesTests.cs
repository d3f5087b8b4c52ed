/*
 * Builds sales, invoices and notes, then reads them back through the report forms. Vender sells
 * through Facturar as the cashier, while Factura and Nota insert records for past days through the
 * repositories, and the two Anular overloads cancel them. AbrirReporte, Procesar and Esperar drive
 * a report by pumping the message loop, and Filas and Monto read its grid and totals. AlAbrirse
 * works the detail window that fbtnVerDetalle_Click opens. Tests share Sesion.Mensajes and
 * Principal's static state, and run one at a time under the assembly attribute in ProgramaTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Herramientas;
using Models;
using SollaNix.Formularios;
using SollaNix.Reportes.Factura;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>
    /// ReporteFacturas, ReporteFacturasTipoPago and ReporteNotaCredDeb behind the licence check, on
    /// sales made through Facturar and a note made through NotaCreditoDebito in the run (today,
    /// compared with what the day held before for the same cashier), and on
    /// invoices and notes of past days stored through the repositories the way Facturar and
    /// NotaCreditoDebito store them (Facturar dates by the server clock): each such test has its own
    /// day, so other tests' sales do not reach its totals.
    /// </summary>
    public class ReportesTests
    {
        [Fact]
        public void ReporteFacturasMuestraLasVentasDeHoyConSusTotalesYLasExporta()
        {
            Sesion.Iniciar("cajero", "cajero123");
            // The cashier number is read while the cashier is signed in; the later
            // Sesion.Iniciar() reloads Principal.CajeroHabilitadoDto for admin.
            var cajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero;
            var hoy = DateTime.Today;
            // This is today's total for this cashier before the new sales; a null list counts as
            // 0, so the check below holds whether or not earlier tests sold today.
            var antes = (Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetFacturasReporteAsync(Funciones.FechaToStringIso(hoy), Funciones.FechaToStringIso(hoy), Principal.WSUCURSALID, cajero.ToString(), 1, false))
                         ?? new List<ListaFacturaReporteDto>()).Sum(f => f.MontoTotal);
            // The asserted amounts imply 2 × 10 for P001 and 1 × 18 for P003, which adds 38 to the
            // day.
            var ventas = new[] { Vender("P001", 2), Vender("P003", 1) };
            Sesion.Iniciar();
            var form = AbrirReporte<ReporteFacturas>();

            Procesar(form, hoy, hoy, cajero);

            var filas = Filas<ListaFacturaReporteDto>(form);
            // Rows are matched by CUF rather than by position, because the grid also holds the
            // day's earlier sales.
            Assert.Equal(new[] { 20m, 18m }, ventas.Select(v => filas.Single(f => f.Cuf == v.Cuf).MontoTotal).ToArray());
            Assert.Equal(antes + 38m, Monto(form, "txtMontoTotal"));
            // The valid amount is the total minus the cancelled amount; for example, 35 − 25 = 10
            // in the next test.
            Assert.Equal(Monto(form, "txtMontoTotal") - Monto(form, "txtMontoAnulado"), Monto(form, "txtMontoValida"));

            Sesion.Llamar(form, "fbtnExportarExcel_Click", form, EventArgs.Empty);
            // The export message ends with the file path on its last line.
            var ruta = Sesion.Mensajes.Last().Split('\n').Last();
            var hoja = File.ReadAllText(ruta);
            File.Delete(ruta);
            Assert.Contains("urn:schemas-microsoft-com:office:spreadsheet", hoja);
            // Splitting on "<Row" yields one more piece than there are occurrences, hence the −1;
            // the sheet has one row per grid row plus a header row.
            Assert.Equal(filas.Count + 1, hoja.Split(new[] { "<Row" }, StringSplitOptions.None).Length - 1);
            Assert.Contains(ventas[1].Cuf, hoja);
        }

        [Fact]
        public void ReporteFacturasTotalizaYFiltraPorEstadoYCajeroYAvisaSiNoHayDatos()
        {
            Sesion.Iniciar();
            var ayer = DateTime.Today.AddDays(-1);
            // Arguments are day, payment method, cashier and price; yesterday gets one invoice for
            // cashier 1 and one for cashier 0.
            var delCajero = Factura(ayer, 1, 1, 11m);
            var otro = Factura(ayer, 1, 0, 12m);
            // Day −44 is used only here, so its totals come from this test alone: 10 valid + 25
            // cancelled = 35.
            var dia = DateTime.Today.AddDays(-44);
            Factura(dia, 2, 0, 10m);
            Anular(Factura(dia, 1, 0, 25m));
            var form = AbrirReporte<ReporteFacturas>();

            Procesar(form, dia, dia);
            Assert.Equal(2, Grilla(form).Rows.Count);
            Assert.Equal(35m, Monto(form, "txtMontoTotal"));
            Assert.Equal(10m, Monto(form, "txtMontoValida"));
            Assert.Equal(25m, Monto(form, "txtMontoAnulado"));

            // Another filter on another day: the cancelled amount is that day's, not the last "Todos" search's.
            Sesion.Control<RadioButton>(form, "rbtNoSincronizadas").Checked = true;
            Procesar(form, ayer, ayer);
            Assert.Equal(0m, Monto(form, "txtMontoAnulado"));
            Assert.Equal(Monto(form, "txtMontoTotal"), Monto(form, "txtMontoValida"));

            Sesion.Control<RadioButton>(form, "rbtAnuladas").Checked = true;
            Procesar(form, dia, dia);
            Assert.Equal(new[] { "ANULADA" }, Filas<ListaFacturaReporteDto>(form).Select(f => f.Anulada).ToArray());
            Assert.Equal(25m, Monto(form, "txtMontoTotal"));

            Sesion.Control<RadioButton>(form, "rbtSincronizadas").Checked = true;
            Procesar(form, dia, dia);
            // Neither day −44 invoice counts as synchronized, so the form shows its no-data
            // message and resets the total to 0.00.
            Assert.StartsWith("No Existe Facturas con los datos de busqueda", Sesion.Mensajes.Last());
            Assert.Equal("0.00", Sesion.Control<TextBox>(form, "txtMontoTotal").Text);

            Sesion.Control<RadioButton>(form, "rbtTodos").Checked = true;
            Procesar(form, DateTime.Today.AddDays(-50), DateTime.Today.AddDays(-50));
            Assert.StartsWith("No Existe Facturas dentro el rango de fechas", Sesion.Mensajes.Last());

            // With cashier 1, only the invoice stored for cashier 1 may appear.
            Procesar(form, ayer, ayer, 1);
            var filas = Filas<ListaFacturaReporteDto>(form);
            Assert.Contains(filas, f => f.FacturaCabeceraId == delCajero.facturaCabeceraId);
            Assert.DoesNotContain(filas, f => f.FacturaCabeceraId == otro.facturaCabeceraId);
        }

        [Fact]
        public void ElDetalleDeUnaVentaLaReconstruyeEImprimeSuPdf()
        {
            Sesion.Iniciar("cajero", "cajero123");
            var cajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero;
            var venta = Vender("P002", 2);
            Sesion.Iniciar();
            var form = AbrirReporte<ReporteFacturas>();
            Procesar(form, DateTime.Today, DateTime.Today, cajero);
            var grilla = Grilla(form);
            // FindIndex on the bound list gives the grid row, provided the grid shows the list in
            // its own order.
            grilla.CurrentCell = grilla.Rows[Filas<ListaFacturaReporteDto>(form).FindIndex(f => f.Cuf == venta.Cuf)].Cells[0];
            // This is the expected copy path: the copy folder, today's folder, then the emission
            // time in FechaToStringIso4 form, "_" and the invoice number. It is deleted first so
            // the size check proves this run wrote it.
            var pdf = Path.Combine(Principal.WDIR_COPIA_DIGITAL, DateTime.Today.ToString("yyyy-MM-dd"), Funciones.FechaToStringIso4(Convert.ToDateTime(venta.FechaEmision)) + "_" + venta.NumeroFactura + ".pdf");
            File.Delete(pdf);
            string total = null;

            // The watcher is armed before the detail handler runs, so it is already ticking when
            // the detail window shows.
            AlAbrirse<ReconstruccionFacturaSfe>(d =>
            {
                total = Sesion.Control<TextBox>(d, "txtMontoTotal").Text;
                Sesion.Llamar(d, "fbtnImprimir_Click", d, EventArgs.Empty);
            });
            Sesion.Llamar(form, "fbtnVerDetalle_Click", form, EventArgs.Empty);
            Sesion.Esperar(() => total != null);

            // Two units of P002 total 15.
            Assert.Equal(15m, decimal.Parse(total));
            Assert.StartsWith("Se imprimio la factura " + venta.NumeroFactura, Sesion.Mensajes.Last());
            Assert.True(new FileInfo(pdf).Length > 0);
        }

        [Fact]
        public void ReporteFacturasTipoPagoFiltraPorMetodoDePagoYSuma()
        {
            Sesion.Iniciar();
            var dia = DateTime.Today.AddDays(-42);
            Factura(dia, 1, 0, 10m);
            Factura(dia, 2, 0, 20m);
            Factura(dia, 1, 0, 5m);
            var form = AbrirReporte<ReporteFacturasTipoPago>();
            // The branch combo is −1 for this search and 1 for the Tarjeta one, and both return
            // the day's invoices.
            Sesion.Control<ComboBox>(form, "cmbSucursales").SelectedValue = -1;

            Procesar(form, dia, dia);
            // The default filter keeps the method-1 invoices, 10 and 5, for a total of 15; the
            // method-2 invoice of 20 shows only under Tarjeta.
            Assert.Equal(new[] { 1, 1 }, Filas<ListaFacturasTipoPagoDto>(form).Select(f => f.CodigoMetodoPago).ToArray());
            Assert.Equal(15m, Monto(form, "txtMontoTotal"));

            Sesion.Control<RadioButton>(form, "rbtTarjeta").Checked = true;
            Sesion.Control<ComboBox>(form, "cmbSucursales").SelectedValue = 1;
            Procesar(form, dia, dia);
            Assert.Equal(20m, Monto(form, "txtMontoTotal"));

            Sesion.Control<RadioButton>(form, "rbtCredito").Checked = true;
            Procesar(form, dia, dia);
            // No invoice of day −42 used the credit method, so no rows come back and the total
            // resets to 0.00.
            Assert.StartsWith("No Existe Facturas con los datos de busqueda", Sesion.Mensajes.Last());
            Assert.Equal("0.00", Sesion.Control<TextBox>(form, "txtMontoTotal").Text);
        }

        [Fact]
        public void ReporteNotaCredDebMuestraLaNotaDeHoyConSuTotal()
        {
            Sesion.Iniciar("cajero", "cajero123");
            var cajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero;
            var hoy = DateTime.Today;
            var antes = (Sesion.Ejecutar(() => new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient).GetNotasReporteAsync(Funciones.FechaToStringIso(hoy), Funciones.FechaToStringIso(hoy), Principal.WSUCURSALID, cajero.ToString(), 1, false))
                         ?? new List<ListaNotaReporteDto>()).Sum(n => n.MontoTotalDevuelto);
            // Sells three units of P001, one of which the note returns below, worth 10.
            var venta = Vender("P001", 3);
            // One unit of the invoice's line comes back through NotaCreditoDebito, as the cashier does it.
            var nota = Sesion.Abrir("NotaCreditoDebito");
            // The note form loads its list asynchronously; typing the number before it is filled
            // would find nothing.
            Sesion.Esperar(() => Sesion.Campo(nota, "_VentaDetalleDtos") != null);
            Sesion.Control<MaskedTextBox>(nota, "mtxtNroFactura").Text = venta.NumeroFactura.ToString();
            Sesion.Llamar(nota, "LlenardatosGridViewCabecera");
            var (cabeceras, lineas) = (Sesion.Control<DataGridView>(nota, "dgwCabecera"), Sesion.Control<DataGridView>(nota, "dgwDatos"));
            cabeceras.CurrentCell = cabeceras.Rows[0].Cells[0];
            // The double-click loads the chosen invoice's lines into dgwDatos.
            Sesion.Llamar(nota, "dgwCabecera_CellDoubleClick", nota, new DataGridViewCellEventArgs(0, 0));
            Sesion.Esperar(() => lineas.Rows.Count > 0);
            lineas.CurrentCell = lineas.Rows[0].Cells[0];
            Sesion.Llamar(nota, "LlenarDatosGridViewNota");
            Sesion.Llamar(nota, "fbtnGrabar_Click", nota, EventArgs.Empty);
            // The note grid empties once the save finishes; signing has up to 60 s.
            Sesion.Esperar(() => Sesion.Control<DataGridView>(nota, "dgwNota").Rows.Count == 0, 60000);
            // Any recorded message box means the save reported a problem.
            Assert.Empty(Sesion.Mensajes);
            Sesion.Iniciar();
            var form = AbrirReporte<ReporteNotaCredDeb>();

            Procesar(form, hoy, hoy, cajero);

            Assert.Equal(10m, Filas<ListaNotaReporteDto>(form).Single(n => n.NumeroFactura == venta.NumeroFactura).MontoTotalDevuelto);
            Assert.Equal(antes + 10m, Monto(form, "txtMontoTotal"));
        }

        [Fact]
        public void ReporteNotaCredDebSumaLoDevueltoFiltraAnuladasYReimprimeUnaNota()
        {
            Sesion.Iniciar();
            var dia = DateTime.Today.AddDays(-43);
            // Price 10 × quantity 3 gives a 30 invoice; the notes return 1 unit (10) and 2 units
            // (20, then cancelled).
            var factura = Factura(dia, 1, 0, 10m, 3m);
            var nota = Nota(dia, factura, 1m);
            Anular(Nota(dia, factura, 2m));
            var form = AbrirReporte<ReporteNotaCredDeb>();

            Procesar(form, dia, dia);
            Assert.Equal(2, Grilla(form).Rows.Count);
            Assert.Equal(30m, Monto(form, "txtMontoTotal"));

            Sesion.Control<RadioButton>(form, "rbtAnuladas").Checked = true;
            Procesar(form, dia, dia);
            Assert.Equal(new[] { 20m }, Filas<ListaNotaReporteDto>(form).Select(n => n.MontoTotalDevuelto).ToArray());

            Sesion.Control<RadioButton>(form, "rbtTodos").Checked = true;
            Procesar(form, dia, dia);
            Sesion.Llamar(form, "fbtnExportarExcel_Click", form, EventArgs.Empty);
            Assert.Contains("Se exportaron 2 registros", Sesion.Mensajes.Last());
            // The exported file's path is the last line of the message, and the file is removed.
            File.Delete(Sesion.Mensajes.Last().Split('\n').Last());

            var grilla = Grilla(form);
            grilla.CurrentCell = grilla.Rows[Filas<ListaNotaReporteDto>(form).FindIndex(n => n.NumeroNotaCreditoDebito == nota.numeroNotaCreditoDebito)].Cells[0];
            string devuelto = null;
            AlAbrirse<ReconstruccionNotaSfe>(d =>
            {
                devuelto = Sesion.Control<TextBox>(d, "txtMontoTotalDevuelto").Text;
                Sesion.Llamar(d, "fbtnImprimir_Click", d, EventArgs.Empty);
            });
            Sesion.Llamar(form, "fbtnVerDetalle_Click", form, EventArgs.Empty);
            Sesion.Esperar(() => devuelto != null);

            // The reprinted note returned one unit at 10.
            Assert.Equal(10m, decimal.Parse(devuelto));
            var pdf = Sesion.Mensajes.Last().Split('\n').Last();
            Assert.StartsWith("Se imprimio la nota " + nota.numeroNotaCreditoDebito, Sesion.Mensajes.Last());
            Assert.True(new FileInfo(pdf).Length > 0);
        }

        #region Datos: ventas por Facturar; dias pasados y notas como los guardan Facturar y NotaCreditoDebito

        /// <summary>A cash sale to a known NIT through Facturar, as the cashier enabled today makes it; gives its emitted record.</summary>
        private static Sfe_FacturaEmitidaDto Vender(string pCodigo, int pCantidad)
        {
            // Facturar stays locked without an active CUFD.
            Sesion.AsegurarCufd();
            var f = Sesion.Abrir<Facturar>();
            // Typing a code before the stock list has loaded would find no product.
            Sesion.Esperar(() => Sesion.Campo(f, "_StockProductosPrecioDtos") != null);
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            // The code goes in the new row, which becomes row 0 of the empty grid, and the
            // quantity then goes in row 0.
            foreach (var (fila, columna, valor) in new[] { (grid.NewRowIndex, "Codigo", pCodigo), (0, "Cantidad", pCantidad.ToString()) })
                Sesion.Escribir(grid, fila, columna, valor);
            Sesion.Control<TextBox>(f, "txtNroDocumento").Text = "1028374021";
            // Leaving the field triggers the customer lookup; Esperar waits for its loading window
            // to close.
            Sesion.Llamar(f, "txtNroDocumento_Leave", f, EventArgs.Empty);
            Esperar();
            Sesion.Control<TextBox>(f, "txtRazonSocial").Text = "SUPERMERCADO EL ALTO S.A.";
            Sesion.Control<Button>(f, "fbtnGrabar").PerformClick();
            // Saving clears the grid back to its single new row; a message box ends the wait as
            // well, and the next line treats that as failure. Signing may take up to 90 s.
            Sesion.Esperar(() => grid.Rows.Count == 1 || Sesion.Mensajes.Any(), 90000);
            Assert.Empty(Sesion.Mensajes);
            f.Close();
            // The emitted record remains in the form's private field after Close.
            return (Sfe_FacturaEmitidaDto)Sesion.Campo(f, "_Sfe_FacturaEmitidaDto");
        }

        /// <summary>An invoice of one line of P001 (qty × price), stored with the number and CUF the forms take.</summary>
        private static Sfe_FacturaCabeceraDto Factura(DateTime pDia, int pMetodoPago, int pCajero, decimal pPrecio, decimal pCantidad = 1m)
        {
            Sesion.AsegurarCufd();
            var http = Principal.HttpClient;
            // 10:00 on the given day plus the current second and millisecond, so invoices made at
            // different moments get different emission times.
            var fecha = pDia.Date.AddHours(10).AddSeconds(DateTime.Now.Second + DateTime.Now.Millisecond / 1000.0);
            return Sesion.Ejecutar(async () =>
            {
                // The number comes from updating the active CUFD record, the same counter Nota
                // uses for note numbers.
                var nro = (await new Sfe_CufdRepositorio(http).UpdateAsync(Principal.CufdActivoDto, 5, true)).NroFacturaActual;
                var cuf = await new Sfe_FacturaStandardRepositorio(http, Principal.TokenSistemasDto.Token).ObtenerCufAsync(Principal.ObtenerCufRequest(fecha, nro, 1), true);
                // For example, 10 × 3 = 30 for the note test's invoice.
                var monto = pPrecio * pCantidad;
                var cab = new Sfe_FacturaCabeceraDto
                {
                    codigoCliente = "1028374021", codigoMetodoPago = pMetodoPago, codigoMoneda = 1, codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                    codigoSucursal = Principal.WSUCURSALID_SIN, codigoTipoDocumentoIdentidad = 5, cuf = cuf.codigoCuf, cufd = Principal.CufdActivoDto.CodigoCufd,
                    direccion = Principal.WDIRECCION_SUCURSAL, fechaEmision = Funciones.FechaToStringIso3(fecha), leyenda = "", montoTotal = monto,
                    montoTotalMoneda = monto, montoTotalSujetoIva = monto, municipio = Principal.WMUNICIPIO_SUCURSAL, nitEmisor = Convert.ToInt64(Principal.WNIT_EMPRESA),
                    nombreRazonSocial = "SUPERMERCADO EL ALTO S.A.", numeroDocumento = "1028374021", numeroFactura = nro, razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                    telefono = Principal.WTELEFONO_SUCURSAL, tipoCambio = 1, usuario = "admin", fecha = Funciones.FechaToStringIso2(fecha),
                    nroHabilitacionCajero = pCajero, sucursalId = Principal.WSUCURSALID
                };
                var det = new List<Sfe_FacturaDetalleDto> { new Sfe_FacturaDetalleDto { actividadEconomica = "471110", cantidad = pCantidad, codigoProducto = "P001",
                    codigoProductoSin = 99100, descripcion = "Agua mineral 2 L", montoDescuento = 0, precioUnitario = pPrecio, subTotal = monto, unidadMedida = 1, sucursalId = Principal.WSUCURSALID } };
                var emitida = new Sfe_FacturaEmitidaDto { Cuf = cab.cuf, Fecha = cab.fecha, FechaEmision = cab.fechaEmision, NumeroFactura = nro, SucursalId = Principal.WSUCURSALID, TipoEmision = 1, xml = "" };
                return await new Sfe_FacturaStandardRepositorio(http).InsertComercialAsync(new FacturaStandardComercialDto { FacturaStandardCabeceraDto = cab, FacturaStandardDetalleDto = det, Sfe_FacturaEmitidaDto = emitida }, true);
            });
        }

        /// <summary>
        /// An empty detail list sends no lines back with the cancellation.
        /// </summary>
        private static void Anular(Sfe_FacturaCabeceraDto pFactura)
            => Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).Sfe_AnularFacturaAsync(new AnularFacturaDto
            {
                FacturaEmitida = new Sfe_FacturaEmitidaDto { Cuf = pFactura.cuf, FacturaCabeceraId = pFactura.facturaCabeceraId, NumeroFactura = pFactura.numeroFactura, SucursalId = pFactura.sucursalId, CodigoRecepcion = "" },
                VentaDetalle = new List<VentaDetalleDto>()
            }, true));

        /// <summary>A note returning pDevuelto units of the invoice's line (as NotaCreditoDebito: original line 1, returned line 2).</summary>
        private static Sfe_NotaCredDebCabeceraDto Nota(DateTime pDia, Sfe_FacturaCabeceraDto pFactura, decimal pDevuelto)
        {
            var http = Principal.HttpClient;
            // 11:00 on the same day, an hour after Factura's invoices.
            var fecha = pDia.Date.AddHours(11).AddSeconds(DateTime.Now.Second);
            return Sesion.Ejecutar(async () =>
            {
                var nro = (await new Sfe_CufdRepositorio(http).UpdateAsync(Principal.CufdActivoDto, 5, true)).NroFacturaActual;
                var cuf = await new Sfe_NotaCreditoDebitoRepositorio(http, Principal.TokenSistemasDto.Token).ObtenerCufAsync(Principal.ObtenerCufRequest(fecha, nro, 1), true);
                // Factura stores a single line, so First() is the invoice's only product line.
                var linea = (await new Sfe_FacturaStandardRepositorio(http).GetSfe_FacturaDetalleAsync(pFactura.sucursalId, pFactura.facturaCabeceraId, true)).First();
                var precio = linea.precioUnitario;
                var cab = new Sfe_NotaCredDebCabeceraDto
                {
                    codigoCliente = pFactura.codigoCliente, codigoMetodoPago = pFactura.codigoMetodoPago, codigoPuntoVenta = pFactura.codigoPuntoVenta, codigoSucursal = pFactura.codigoSucursal,
                    codigoTipoDocumentoIdentidad = pFactura.codigoTipoDocumentoIdentidad, cuf = cuf.codigoCuf, cufd = pFactura.cufd, direccion = pFactura.direccion,
                    facturaCabeceraId = pFactura.facturaCabeceraId, fecha = Funciones.FechaToStringIso2(fecha), fechaEmision = Funciones.FechaToStringIso3(fecha),
                    fechaEmisionFactura = pFactura.fechaEmision, leyenda = "", montoTotalOriginal = pFactura.montoTotal, montoTotalDevuelto = precio * pDevuelto,
                    montoEfectivoCreditoDebito = precio * pDevuelto * 0.13m, municipio = pFactura.municipio, nitEmisor = pFactura.nitEmisor,
                    nombreRazonSocial = pFactura.nombreRazonSocial, numeroAutorizacionCuf = pFactura.cuf, numeroDocumento = pFactura.numeroDocumento,
                    numeroFactura = pFactura.numeroFactura, numeroNotaCreditoDebito = nro, nroHabilitacionCajero = pFactura.nroHabilitacionCajero, razonSocialEmisor = pFactura.razonSocialEmisor, sucursalId = pFactura.sucursalId,
                    telefono = pFactura.telefono, usuario = "admin"
                };
                Sfe_NotaCredDebDetalleDto Linea(int pTransaccion, decimal pCantidad) => new Sfe_NotaCredDebDetalleDto
                {
                    actividadEconomica = linea.actividadEconomica, cantidad = pCantidad, codigoDetalleTransaccion = pTransaccion, codigoProducto = linea.codigoProducto,
                    codigoProductoSin = linea.codigoProductoSin, descripcion = linea.descripcion, montoDescuento = 0, precioUnitario = precio, subTotal = precio * pCantidad,
                    sucursalId = pFactura.sucursalId, unidadMedida = linea.unidadMedida
                };
                var emitida = new Sfe_NotaCredDebEmitidaDtos { Cuf = cab.cuf, Fecha = cab.fecha, FechaEmision = cab.fechaEmision, NumeroNotaCreditoDebito = nro, SucursalId = cab.sucursalId, TipoEmision = 1, xml = "" };
                return await new Sfe_NotaCreditoDebitoRepositorio(http).InsertComercialAsync(new NotaCredDebStandardComercialDto
                {
                    Sfe_NotaCredDebCabeceraDto = cab,
                    Sfe_NotaCredDebDetalleDto = new List<Sfe_NotaCredDebDetalleDto> { Linea(1, linea.cantidad), Linea(2, pDevuelto) },
                    Sfe_NotaCredDebEmitidaDto = emitida
                }, true);
            });
        }

        private static void Anular(Sfe_NotaCredDebCabeceraDto pNota)
            => Sesion.Ejecutar(() => new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient).Sfe_AnularNotaCredDebAsync(new AnularNotaCredDebDto
            {
                Sfe_NotaCredDebEmitida = new Sfe_NotaCredDebEmitidaDtos { Cuf = pNota.cuf, NotaCabeceraId = pNota.notaCabeceraId, NumeroNotaCreditoDebito = pNota.numeroNotaCreditoDebito, SucursalId = pNota.sucursalId, CodigoRecepcion = "" },
                NotasCredDebDetalle = new List<NotasCredDebDetalleDto>()
            }, true));

        #endregion

        #region Formulario

        /// <summary>Opens a report as SubMenu does and lets its Shown handler load the branches and cashiers.</summary>
        private static T AbrirReporte<T>() where T : Form
        {
            var form = Sesion.Abrir<T>();
            // The Shown handler binds the branch combo last; a non-null DataSource means the load
            // has reached the form.
            Sesion.Esperar(() => Sesion.Control<ComboBox>(form, "cmbSucursales").DataSource != null);
            Esperar();
            return form;
        }

        /// <summary>Sets the dates, leaves the pickers as a user does (the cashier list follows) and presses Procesar.</summary>
        private static void Procesar(Form pForm, DateTime pDesde, DateTime pHasta, int? pCajero = null)
        {
            Sesion.Control<DateTimePicker>(pForm, "dtpFechaDesde").Value = pDesde;
            Sesion.Control<DateTimePicker>(pForm, "dtpHasta").Value = pHasta;
            // Leaving the date picker reloads the cashier list for the range, so the cashier is
            // picked only after Esperar lets that finish.
            Sesion.Llamar(pForm, "dtpFechaDesde_Leave", pForm, EventArgs.Empty);
            Esperar();
            if (pCajero != null)
                Sesion.Control<ComboBox>(pForm, "cmbCajeros").SelectedValue = pCajero;
            Sesion.Llamar(pForm, "fbtnProcesar_Click", pForm, EventArgs.Empty);
            Esperar();
        }

        /// <summary>Pumps until no Loading window is open and the pending async handlers have run.</summary>
        private static void Esperar()
        {
            // Waits first for every Loading window to close, then pumps 400 ms more so
            // continuations queued after it can run.
            Sesion.Esperar(() => !Application.OpenForms.OfType<Loading>().Any());
            var fin = DateTime.Now.AddMilliseconds(400);
            Sesion.Esperar(() => DateTime.Now > fin);
        }

        /// <summary>Runs pAccion on the dialog of type T once it shows, then closes it.</summary>
        private static void AlAbrirse<T>(Action<T> pAccion) where T : Form
        {
            // A forms Timer ticks on the UI thread through the message loop, so the action runs
            // while the opening handler is still waiting.
            var vigia = new Timer { Interval = 50 };
            vigia.Tick += (s, e) =>
            {
                // Only visible forms count, so a dialog still being built does not match.
                var dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialogo == null)
                    return;
                // Stopping first keeps a later tick from acting twice on the same dialog.
                vigia.Stop();
                pAccion(dialogo);
                dialogo.Close();
            };
            vigia.Start();
        }

        private static DataGridView Grilla(Form pForm) => Sesion.Control<DataGridView>(pForm, "dgwDatos");

        /// <summary>
        /// Casting the DataSource works only if the form bound a sequence of T.
        /// </summary>
        private static List<T> Filas<T>(Form pForm) => ((IEnumerable<T>)Grilla(pForm).DataSource).ToList();

        /// <summary>
        /// decimal.Parse uses the current culture, as the form's text does.
        /// </summary>
        private static decimal Monto(Form pForm, string pNombre) => decimal.Parse(Sesion.Control<TextBox>(pForm, pNombre).Text);

        #endregion
    }
}
