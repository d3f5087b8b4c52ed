/*
 * Tests drive the Facturar form end to end through the Sesion helpers. AbrirFacturar signs in as
 * the cashier, makes sure a CUFD is active, opens the form and waits for its product list. Each
 * test then types into the grid, fills the client with Cliente and saves with Grabar. Results are
 * checked in the branch's invoice list from Facturas, matched by the CUF held in the form's
 * private _Sfe_FacturaEmitidaDto, and in files written to disk. Message boxes are caught in
 * Sesion.Mensajes, so an empty list means the save showed nothing; some tests also change
 * Principal's static state, such as the offline flag and the gateway token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Herramientas;
using Models;
using SollaNix.Formularios;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>Issuing an invoice with Facturar, behind the licence check, as the cashier enabled today.</summary>
    public class FacturarTests
    {
        [Fact]
        public void VentaDeDosProductosAUnNitValidoSeGuardaEnviaImprimeYEnvia()
        {
            var f = AbrirFacturar();
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            // One second is taken off so that a QR image written in the same second the test
            // starts still passes the write-time check below.
            var inicio = DateTime.Now.AddSeconds(-1);

            // Product 1 through the picker, as the grid's button column opens it (Aceptar hands the code back).
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
            // FormInterface is set to the open Facturar so that the picker's Aceptar writes the
            // chosen code into that form's grid.
            var picker = new FormObtenerListaProductos
            {
                AyudaBusquedaDtos = Sesion.Ejecutar(() => new Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient).GetAyudaBusquedaAsync(true, true)),
                FormInterface = f
            };
            picker.Show();
            Sesion.Bombear();
            var lista = Sesion.Control<DataGridView>(picker, "dgwDatos");
            // First throws when the list has no P001, so a missing product fails here and not
            // later.
            lista.CurrentCell = lista.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Codigo"].Value == "P001").Cells[1];
            picker.fbtnAceptar.PerformClick();
            // The code reaches the grid through the message loop, so Esperar pumps until it
            // appears or times out after the default 20 seconds.
            Sesion.Esperar(() => (string)grid.Rows[0].Cells["Codigo"].Value == "P001");
            picker.Close();
            Sesion.Escribir(grid, 0, "Cantidad", "2");
            // Product 2 by its code.
            Sesion.Escribir(grid, grid.NewRowIndex, "Codigo", "P003");
            Sesion.Escribir(grid, 1, "Cantidad", "1");
            // 2 × 10.00 for P001 plus 1 × 18.00 for P003 gives 38.00; the prices come from the
            // server's product data.
            Assert.Equal("38.00", Sesion.Control<TextBox>(f, "txtTotal").Text);

            Cliente(f, "1004471029", "DISTRIBUIDORA ANDINA S.R.L.", "compras@andina.bo");
            Grabar(f);

            // An empty list means the save opened no message box, not even a warning.
            Assert.Empty(Sesion.Mensajes);
            var emitida = (Sfe_FacturaEmitidaDto)Sesion.Campo(f, "_Sfe_FacturaEmitidaDto");
            // Single fails when today's list lacks the CUF or holds it twice.
            var factura = Facturas().Single(x => x.Cuf == emitida.Cuf);
            Assert.Equal(38m, factura.MontoTotal);
            Assert.Equal("1004471029", factura.NumeroDocumento);
            Assert.Equal("EN LINEA", factura.TipoEmision);
            Assert.Equal("ENVIADO", factura.EnviadoSiat);
            Assert.False(string.IsNullOrEmpty(emitida.CodigoRecepcion));
            // One detail row per product line.
            Assert.Equal(2, Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetSfe_FacturaDetalleAsync(factura.SucursalId, factura.FacturaCabeceraId)).Count);
            Assert.True(File.GetLastWriteTime("c:/xmlpos/codigoqr.jpg") >= inicio);

            // The PDF copy and the XML under WDIR_COPIA_DIGITAL, the printed page, and the mail with both.
            var archivo = Path.Combine(Principal.WDIR_COPIA_DIGITAL, DateTime.Today.ToString("yyyy-MM-dd"), Funciones.FechaToStringIso4(Convert.ToDateTime(emitida.FechaEmision)) + "_" + emitida.NumeroFactura);
            Assert.True(File.Exists(archivo + ".pdf"));
            Assert.True(File.Exists(archivo + ".xml"));
            var impresos = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Printing is seen as a PDF showing up in HOME/PDF; the trailing * also matches names
            // with a suffix, and the wait lasts up to 30 seconds.
            Sesion.Esperar(() => Directory.Exists(impresos) && Directory.GetFiles(impresos, Path.GetFileName(archivo) + ".pdf*").Any(), 30000);
            // The newest mail folder by creation time is taken as this invoice's mail.
            var correo = Directory.GetDirectories(Sesion.CarpetaCorreo()).OrderBy(Directory.GetCreationTime).Last();
            Assert.Contains("compras@andina.bo", File.ReadAllText(Path.Combine(correo, "sobre.txt")));
            Assert.True(File.Exists(Path.Combine(correo, Path.GetFileName(archivo) + ".pdf")));
            Assert.True(File.Exists(Path.Combine(correo, Path.GetFileName(archivo) + ".xml")));
        }

        [Fact]
        public void DescuentoPorFilaYGiftCardAlClienteContado()
        {
            var f = AbrirFacturar();
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            Sesion.Escribir(grid, grid.NewRowIndex, "Codigo", "P002");
            // Decimal quantity and discount, typed in the row the program has just filled.
            Sesion.Escribir(grid, 0, "Cantidad", "4.5");
            Sesion.Escribir(grid, 0, "Descuento", "2.50");
            Sesion.Escribir(grid, grid.NewRowIndex, "Codigo", "P001");
            Sesion.Escribir(grid, 1, "Cantidad", "1");
            // A discount above quantity × price is refused and replaced (10.00 − current total 10.00).
            Sesion.Escribir(grid, 1, "Descuento", "15");
            // Single also proves the refused discount was the only message shown.
            Assert.Equal("El descuento no es el correcto, por favor revise.", Sesion.Mensajes.Single());
            // 4.5 × 7.50 = 33.75, less the 2.50 discount, gives 31.25; the discount is subtracted
            // after the quantity is applied.
            Assert.Equal(31.25m, Convert.ToDecimal(grid.Rows[0].Cells["Total"].Value));
            Assert.Equal(0m, Convert.ToDecimal(grid.Rows[1].Cells["Descuento"].Value));
            // 31.25 for row 0 plus 10.00 for row 1, whose discount was reset to 0.
            Assert.Equal("41.25", Sesion.Control<TextBox>(f, "txtTotal").Text);

            // Od: the counter client WCLIENTE_CONTADO; gift card pays the whole total.
            Sesion.Control<RadioButton>(f, "RbtOd").Checked = true;
            // Setting Checked from code does not raise Click, so the handler is called through
            // reflection.
            Sesion.Llamar(f, "rbtNit_Click", f, EventArgs.Empty);
            Sesion.Control<RadioButton>(f, "rbtGiftCard").Checked = true;
            Sesion.Llamar(f, "rbtEfectivo_Click", f, EventArgs.Empty);
            Assert.Equal(Principal.WCLIENTE_CONTADO, Sesion.Control<TextBox>(f, "txtNroDocumento").Text);
            // Cleared so that only messages raised by this save count.
            Sesion.Mensajes.Clear();
            Grabar(f);

            Assert.Empty(Sesion.Mensajes);
            var emitida = (Sfe_FacturaEmitidaDto)Sesion.Campo(f, "_Sfe_FacturaEmitidaDto");
            var factura = Facturas().Single(x => x.Cuf == emitida.Cuf);
            var repositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            var cabecera = Sesion.Ejecutar(() => repositorio.GetSfe_FacturaCabeceraAsync(factura.SucursalId, factura.FacturaCabeceraId));
            var detalle = Sesion.Ejecutar(() => repositorio.GetSfe_FacturaDetalleAsync(factura.SucursalId, factura.FacturaCabeceraId));
            Assert.Equal(41.25m, cabecera.montoTotal);
            Assert.Equal(27, cabecera.codigoMetodoPago);
            Assert.Equal(41.25m, cabecera.montoGiftCard);
            // The ordering puts P002 first, so the sequence reads P002's 2.5 and then P001's 0; a
            // null discount counts as 0.
            Assert.Equal(new[] { 2.5m, 0m }, detalle.OrderBy(x => x.codigoProducto == "P002" ? 0 : 1).Select(x => x.montoDescuento ?? 0));
        }

        [Fact]
        public void ElClienteVacioYElNitQueLaPasarelaNoConoceDetienenLaVenta()
        {
            var f = AbrirFacturar();
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            Sesion.Escribir(grid, grid.NewRowIndex, "Codigo", "P001");
            Sesion.Escribir(grid, 0, "Cantidad", "1");
            var antes = Facturas().Count;

            // With no document number, the save is refused before any invoice is created.
            Grabar(f);
            Assert.Equal("El campo Número de Documento no puede estar vacio, por favor revise.", Sesion.Mensajes.Last());

            // The document is one the gateway does not know; passing null for the mail is allowed.
            Cliente(f, "1234567019", "NADIE S.A.", null);
            Grabar(f);
            Assert.Equal("El Nit no es valido en Impuestos Internos, por favor revise.", Sesion.Mensajes.Last());
            // The button stays enabled, so the cashier can fix the data and save again.
            Assert.True(Sesion.Control<Button>(f, "fbtnGrabar").Enabled);
            Assert.Equal(antes, Facturas().Count);
        }

        [Fact]
        public void SinHoraDeLaPasarelaLaVentaQuedaFueraDeLineaSiSePermite()
        {
            // The gateway refuses the clock request (the session's gateway token is not valid).
            var f = AbrirFacturar(() => Principal.FMain.TokenSfe = "vencido");
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            Sesion.Escribir(grid, grid.NewRowIndex, "Codigo", "P001");
            Sesion.Escribir(grid, 0, "Cantidad", "3");
            Cliente(f, "7654321", "PEREZ", "");
            // The CI option is chosen after Cliente, and its handler is called by hand for the
            // same reason as in the gift card test.
            Sesion.Control<RadioButton>(f, "rbtCi").Checked = true;
            Sesion.Llamar(f, "rbtNit_Click", f, EventArgs.Empty);
            var antes = Facturas().Count;

            // With offline invoicing off, a failed clock request ends the save with a message and
            // stores nothing.
            Principal.WL_FACTURA_OFFILINE = false;
            Grabar(f);
            Assert.NotEmpty(Sesion.Mensajes);
            Assert.Equal(antes, Facturas().Count);

            // The same form, now allowed to work offline, saves the invoice as OFFLINE.
            Principal.WL_FACTURA_OFFILINE = true;
            Sesion.Mensajes.Clear();
            Grabar(f);
            Assert.Empty(Sesion.Mensajes);
            var emitida = (Sfe_FacturaEmitidaDto)Sesion.Campo(f, "_Sfe_FacturaEmitidaDto");
            var factura = Facturas().Single(x => x.Cuf == emitida.Cuf);
            Assert.Equal("OFFLINE", factura.TipoEmision);
            Assert.Equal("NO ENVIADO", factura.EnviadoSiat);
            // 3 × 10.00 for P001.
            Assert.Equal(30m, factura.MontoTotal);
        }

        [Fact]
        public void ElTicketPosEscribeEnteroUnImporteDeMasDeOchoCaracteres()
        {
            // "125000.00" is nine characters, one more than the discount column's width of eight.
            var importe = 125000m.ToString("0.00");
            var ticket = new SollaNix.Herramientas.CreaTicket(false, "", 40);
            ticket.AgregaArticuloSinIceSfe("1.00", "P001", "Arroz", importe, "0.00", importe, "Unidad");
            // The discount is padded to eight characters as "    0.00", while both amounts are
            // written in full, neither padded nor cut.
            Assert.EndsWith("Unidad" + importe + "    0.00" + importe + "\n", ticket.ticket);
        }

        #region Ayudas

        /// <summary>Signs in as the cashier enabled today, with an active CUFD, and opens Facturar from the menu.</summary>
        internal static Facturar AbrirFacturar(Action pAntesDeAbrir = null)
        {
            // Iniciar restarts the program, disposing every open form and clearing Mensajes, so
            // each test begins clean.
            Sesion.Iniciar("cajero", "cajero123");
            Sesion.AsegurarCufd();
            pAntesDeAbrir?.Invoke();
            var f = Sesion.Abrir<Facturar>();
            // The form loads its stock and price list asynchronously; typing codes before it
            // arrives would find no products.
            Sesion.Esperar(() => Sesion.Campo(f, "_StockProductosPrecioDtos") != null);
            Sesion.Bombear();
            return f;
        }

        /// <summary>Types the document number and leaves the box (a stored document fills the rest), then name and mail.</summary>
        internal static void Cliente(Facturar f, string pDocumento, string pRazonSocial, string pEmail)
        {
            Sesion.Control<TextBox>(f, "txtNroDocumento").Text = pDocumento;
            // Setting Text does not leave the box, so the Leave handler is called directly; five
            // pumps of about 100 ms each give the document lookup time to finish before the name
            // and mail are written over what it filled.
            Sesion.Llamar(f, "txtNroDocumento_Leave", f, EventArgs.Empty);
            for (int i = 0; i < 5; i++)
                Sesion.Bombear();
            Sesion.Control<TextBox>(f, "txtRazonSocial").Text = pRazonSocial;
            Sesion.Control<TextBox>(f, "txtEmail").Text = pEmail;
        }

        /// <summary>Clicks Grabar and waits until the save ends: the form clears its grid, or shows a message.</summary>
        internal static void Grabar(Facturar f)
        {
            // The count is taken before the click, so only messages raised by this save end the
            // wait.
            var mensajes = Sesion.Mensajes.Count;
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            Sesion.Control<Button>(f, "fbtnGrabar").PerformClick();
            // A grid with a single row holds only the new-row placeholder, which means the form
            // cleared itself after saving; the wait lasts up to 90 seconds.
            Sesion.Esperar(() => grid.Rows.Count == 1 || Sesion.Mensajes.Count > mensajes, 90000);
            Sesion.Bombear();
        }

        /// <summary>Today's invoices of the branch, as the main API lists them.</summary>
        internal static List<ListaFacturaReporteDto> Facturas()
        {
            var hoy = DateTime.Today.ToString("yyyy-MM-dd");
            // A null result becomes an empty list, so callers can use Count and Single without
            // checking.
            return Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetFacturasReporteAsync(hoy, hoy, Principal.WSUCURSALID, "0", 1, false)) ?? new List<ListaFacturaReporteDto>();
        }

        #endregion
    }
}
