/*
 * Exercises credit and debit notes and annulments against invoices the test itself makes in
 * Facturar, then queries the server through the repositories to check what the forms stored.
 * Facturar returns the new invoice's number, AbrirNota loads that invoice into NotaCreditoDebito
 * and moves lines into the note, Grabar saves and waits, and Anular drives either annulment form.
 * Hoy comes from the server's date, not the local clock, so report queries use the day the records
 * were stored with. Sesion.Mensajes is cleared at sign-in and after several helper steps, so
 * assertions see only the messages of the step being tested.
 */
using System;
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
    /// <summary>
    /// Credit / debit notes and annulments (NotaCreditoDebito, AnulaNotaCredDeb, AnularFacturaElectronica,
    /// VerificaNotaCredDebSiat), as the cashier of the seed uses them from the menu, against invoices made
    /// in the test through Facturar.
    /// </summary>
    public class NotasTests
    {
        #region Ayudas

        /// <summary>
        /// Asks the server for its date each time it is read, so every use costs one request.
        /// </summary>
        private static string Hoy => Funciones.FechaToStringIso(Sesion.Ejecutar(() => new ConfigRepositorio(Principal.HttpClient).GetFechaServidorAsync(true)).Fecha);

        /// <summary>Signs in as the seed's enabled cashier, with an active CUFD.</summary>
        private static void IniciarCajero()
        {
            Sesion.Iniciar("cajero", "cajero123");
            Sesion.AsegurarCufd();
            // Drops the messages left by sign-in, so tests can assert an empty list or a single
            // message.
            Sesion.Mensajes.Clear();
        }

        /// <summary>An invoice saved by Facturar (CI document), lines of (code, quantity[, discount]); returns its number.</summary>
        private static int Facturar(string pDocumento, params (string Codigo, decimal Cantidad, decimal Descuento)[] pLineas)
        {
            var f = Sesion.Abrir("Facturar");
            // The form is ready once its product price list is loaded.
            Sesion.Esperar(() => Sesion.Campo(f, "_StockProductosPrecioDtos") != null);
            Sesion.Control<RadioButton>(f, "rbtCi").Checked = true;
            Sesion.Llamar(f, "rbtNit_Click", f, EventArgs.Empty);
            Sesion.Control<TextBox>(f, "txtNroDocumento").Text = pDocumento;
            Sesion.Control<TextBox>(f, "txtRazonSocial").Text = "CLIENTE " + pDocumento;
            var dgw = Sesion.Control<DataGridView>(f, "dgwDatos");
            // For each line, the code (column 1), quantity (column 3) and discount (column 5) are
            // entered in that order, and the handler a user edit would trigger is called after
            // each, so each value is processed before the next is entered.
            foreach (var l in pLineas)
            {
                int i = dgw.Rows.Add();
                dgw.CurrentCell = dgw.Rows[i].Cells[1];
                dgw.Rows[i].Cells[1].Value = l.Codigo;
                Sesion.Llamar(f, "dgwDatos_CellValidated", f, new DataGridViewCellEventArgs(1, i));
                dgw.CurrentCell = dgw.Rows[i].Cells[3];
                dgw.Rows[i].Cells[3].Value = l.Cantidad;
                Sesion.Llamar(f, "dgwDatos_CellEndEdit", f, new DataGridViewCellEventArgs(3, i));
                dgw.CurrentCell = dgw.Rows[i].Cells[5];
                dgw.Rows[i].Cells[5].Value = l.Descuento;
                Sesion.Llamar(f, "dgwDatos_CellEndEdit", f, new DataGridViewCellEventArgs(5, i));
            }
            Sesion.Llamar(f, "fbtnGrabar_Click", f, EventArgs.Empty);
            // A successful save empties the document box; the wait allows up to 60 s.
            Sesion.Esperar(() => Sesion.Control<TextBox>(f, "txtNroDocumento").Text == "", 60000);
            Sesion.Mensajes.Clear();
            var hoy = Hoy;
            // The highest invoice number for this document today is taken as the one just saved;
            // tests that reuse document 4410003 depend on new invoices getting higher numbers.
            var facturas = Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetFacturasEmitidasNroDocumnetoAnulacionAsync(hoy, pDocumento, true));
            return facturas.Max(x => x.NumeroFactura);
        }

        /// <summary>Opens NotaCreditoDebito, finds the invoice and double-clicks it, then double-clicks the given invoice lines.</summary>
        private static Form AbrirNota(int pNroFactura, params int[] pFilas)
        {
            var n = Sesion.Abrir("NotaCreditoDebito");
            // Ready once the invoice detail field is loaded.
            Sesion.Esperar(() => Sesion.Campo(n, "_VentaDetalleDtos") != null);
            Sesion.Control<MaskedTextBox>(n, "mtxtNroFactura").Text = pNroFactura.ToString();
            // The search is run by calling LlenardatosGridViewCabecera directly, and header row 0
            // is then double-clicked so its lines fill dgwDatos.
            Sesion.Llamar(n, "LlenardatosGridViewCabecera");
            var cab = Sesion.Control<DataGridView>(n, "dgwCabecera");
            cab.CurrentCell = cab.Rows[0].Cells[0];
            Sesion.Llamar(n, "dgwCabecera_CellDoubleClick", n, new DataGridViewCellEventArgs(0, 0));
            Sesion.Esperar(() => Sesion.Control<DataGridView>(n, "dgwDatos").Rows.Count > 0);
            // Each index moves one unit of that line into the note, and an index may repeat:
            // AbrirNota(factura, 0, 0) moves two units of the first line.
            foreach (var fila in pFilas)
                DobleClic(n, fila);
            return n;
        }

        private static void DobleClic(Form pNota, int pFila)
        {
            var det = Sesion.Control<DataGridView>(pNota, "dgwDatos");
            // The note row is built from the current row of dgwDatos, so that row is made current
            // first.
            det.CurrentCell = det.Rows[pFila].Cells[0];
            Sesion.Llamar(pNota, "LlenarDatosGridViewNota");
        }

        /// <summary>Grabar, waiting until the form clears its grids (after a printed, refused or failed note).</summary>
        private static void Grabar(Form pNota)
        {
            Sesion.Llamar(pNota, "fbtnGrabar_Click", pNota, EventArgs.Empty);
            // An emptied note grid marks the end of a save whatever its outcome; the wait allows
            // up to 60 s.
            Sesion.Esperar(() => Sesion.Control<DataGridView>(pNota, "dgwNota").Rows.Count == 0, 60000);
        }

        /// <summary>Today's last note that matches, as the note report lists it.</summary>
        private static ListaNotaReporteDto NotaDelReporte(Func<ListaNotaReporteDto, bool> pFiltro)
        {
            var hoy = Hoy;
            // Among the matching notes the highest-numbered one is returned, or null when none
            // match, which tests use to show that no note was stored.
            return Sesion.Ejecutar(() => new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient).GetNotasReporteAsync(hoy, hoy, Principal.WSUCURSALID, "0", 1, true))
                .Where(pFiltro).OrderBy(x => x.NumeroNotaCreditoDebito).LastOrDefault();
        }

        private static ListaFacturaReporteDto FacturaDelReporte(int pNumero)
        {
            var hoy = Hoy;
            // Single throws when the number is missing from today's report or appears more than
            // once.
            return Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetFacturasReporteAsync(hoy, hoy, Principal.WSUCURSALID, "0", 1, true))
                .Single(x => x.NumeroFactura == pNumero);
        }

        /// <summary>Finds a note (or invoice) in an annulment form by its number or document, double-clicks the first row and presses Anular with row pFilaActual current.</summary>
        private static Form Anular(string pFormulario, string pCaja, object pValor, int pFilaActual = 0)
        {
            var a = Sesion.Abrir(pFormulario);
            // Each form is ready once its response field is set; the field name depends on which
            // of the two forms is opened.
            Sesion.Esperar(() => Sesion.Campo(a, pFormulario == "AnulaNotaCredDeb" ? "_AnulaNotaResponseDto" : "_AnulaFacturaResponseDto") != null);
            Sesion.Mensajes.Clear();
            // TextBoxBase covers both the TextBox and the MaskedTextBox search boxes.
            Sesion.Control<TextBoxBase>(a, pCaja).Text = pValor.ToString();
            Sesion.Llamar(a, "LlenardatosGridViewCabecera");
            var cab = Sesion.Control<DataGridView>(a, "dgwCabecera");
            // With no header row the form is returned without pressing Anular; the search's own
            // message is already in Sesion.Mensajes.
            if (cab.Rows.Count == 0)
                return a;
            cab.CurrentCell = cab.Rows[0].Cells[0];
            Sesion.Llamar(a, "dgwCabecera_CellDoubleClick", a, new DataGridViewCellEventArgs(0, 0));
            Sesion.Esperar(() => Sesion.Control<DataGridView>(a, "dgwDatos").Rows.Count > 0);
            // The row made current before Anular can differ from the row double-clicked, which the
            // last test in Trabajos relies on.
            cab.CurrentCell = cab.Rows[pFilaActual].Cells[0];
            Sesion.Llamar(a, "fbtnAnular_Click", a, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Mensajes.Count > 0);
            return a;
        }

        #endregion

        #region Trabajos

        [Fact]
        public void UnaNotaContraUnaFacturaLlegaALaPasarelaYSeImprime()
        {
            IniciarCajero();
            int factura = Facturar("4410001", ("P001", 3, 0), ("P002", 2, 0));
            var n = AbrirNota(factura, 0);

            // P001 costs 10.00 and P002 7.50, so the invoice totals 3 × 10.00 + 2 × 7.50 = 45.00;
            // after one unit of P001 is moved, 35.00 remains and 10.00 is returned.
            Assert.Equal("35.00", Sesion.Control<TextBox>(n, "txtTotalOriginal").Text);
            Assert.Equal("10.00", Sesion.Control<TextBox>(n, "txtMontoDevuelto").Text);
            Grabar(n);

            // No message at all: the note was saved and printed without any dialog.
            Assert.Empty(Sesion.Mensajes);
            var nota = NotaDelReporte(x => x.NumeroFactura == factura);
            Assert.Equal(10m, nota.MontoTotalDevuelto);
            Assert.Equal(45m, nota.MontoTotalOriginal);
            Assert.Equal("ENVIADO", nota.EnviadoSiat);
            Assert.Equal("VIGENTE", nota.Anulada);
            var cabecera = Sesion.Ejecutar(() => new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient).GetSfe_NotaCabeceraAsync(nota.SucursalId, nota.FacturaCabeceraId, true));
            Assert.Equal(1.30m, cabecera.montoEfectivoCreditoDebito);
            // The PDF path is the copy directory, today's folder, the emission time in
            // FechaToStringIso4 form, an underscore and the note number.
            var pdf = Path.Combine(Principal.WDIR_COPIA_DIGITAL, Hoy, Funciones.FechaToStringIso4(Convert.ToDateTime(cabecera.fechaEmision)) + "_" + nota.NumeroNotaCreditoDebito + ".pdf");
            Assert.True(File.Exists(pdf), pdf);
        }

        [Fact]
        public void LaNotaSeAnulaUnaVezYLaVerificacionMuestraSuEstado()
        {
            IniciarCajero();
            int factura = Facturar("4410002", ("P003", 2, 0));
            Grabar(AbrirNota(factura, 0));
            var nota = NotaDelReporte(x => x.NumeroFactura == factura);

            var v = Sesion.Abrir("VerificaNotaCredDebSiat");
            Sesion.Esperar(() => Sesion.Control<ComboBox>(v, "cmbSucursales").DataSource != null);
            Sesion.Control<TextBox>(v, "txtDocumentoIdentidad").Text = "4410002";
            Sesion.Llamar(v, "LlenardatosGridViewCabecera");
            var dgw = Sesion.Control<DataGridView>(v, "dgwDatos");
            // The note's row is picked by its number among the notes listed for this document.
            var fila = dgw.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["NumeroNota"].Value == nota.NumeroNotaCreditoDebito.ToString());
            dgw.CurrentCell = fila.Cells[0];
            Sesion.Llamar(v, "dgwDatos_CellClick", v, new DataGridViewCellEventArgs(0, fila.Index));
            Sesion.Llamar(v, "fbtnVerificar_Click", v, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Mensajes.Count > 0);
            // The last message is the state the tax service reports for the note.
            Assert.Equal("VALIDA", Sesion.Mensajes.Last());

            Anular("AnulaNotaCredDeb", "mtxtNroNota", nota.NumeroNotaCreditoDebito);
            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Single());
            Assert.Equal("ANULADA", NotaDelReporte(x => x.NumeroFactura == factura).Anulada);

            Sesion.Mensajes.Clear();
            Sesion.Llamar(v, "fbtnVerificar_Click", v, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Mensajes.Count > 0);
            // Verifying again in the same open form now reports the annulment.
            Assert.Equal("ANULADA", Sesion.Mensajes.Last());

            var otra = Anular("AnulaNotaCredDeb", "mtxtNroNota", nota.NumeroNotaCreditoDebito);
            // A second annulment finds no vigente note, so no header row is listed and Anular is
            // not pressed.
            Assert.Equal(0, Sesion.Control<DataGridView>(otra, "dgwCabecera").Rows.Count);
            Assert.StartsWith("No existe la nota " + nota.NumeroNotaCreditoDebito + " vigente", Sesion.Mensajes.Single());
        }

        [Fact]
        public void LaFacturaConNotaVigenteSeRechazaYSinEllaSeAnula()
        {
            IniciarCajero();
            int factura = Facturar("4410003", ("P001", 1, 0), ("P004", 1, 0));
            Grabar(AbrirNota(factura, 1));
            var nota = NotaDelReporte(x => x.NumeroFactura == factura);

            var a = Anular("AnularFacturaElectronica", "mtxtNroFactura", factura);
            Assert.Equal("LA FACTURA TIENE NOTAS DE CREDITO-DEBITO VIGENTES", Sesion.Mensajes.Single());
            // A refused annulment leaves the form open, so the test closes it.
            Assert.False(a.IsDisposed);
            a.Close();

            Anular("AnulaNotaCredDeb", "mtxtNroNota", nota.NumeroNotaCreditoDebito);
            // Once the note is voided, the invoice can be voided.
            Anular("AnularFacturaElectronica", "mtxtNroFactura", factura);
            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Single());
            Assert.Equal("ANULADA", FacturaDelReporte(factura).Anulada);

            Anular("AnularFacturaElectronica", "mtxtNroFactura", factura);
            Assert.StartsWith("No existe la factura " + factura + " vigente", Sesion.Mensajes.Single());

            // The invoice voided is the one double-clicked, though another row is current at Anular.
            int otra = Facturar("4410003", ("P002", 1, 0));
            int tercera = Facturar("4410003", ("P003", 1, 0));
            var hoy = Hoy;
            // Row 0 of the server's list for this document is expected to be the voided invoice,
            // since Anular double-clicks header row 0.
            var elegida = Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetFacturasEmitidasNroDocumnetoAnulacionAsync(hoy, "4410003", true))[0].NumeroFactura;
            Anular("AnularFacturaElectronica", "txtDocumentoIdentidad", "4410003", 1);
            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Single());
            Assert.Equal("ANULADA", FacturaDelReporte(elegida).Anulada);
            // Exactly one of the two new invoices must remain VIGENTE, which holds only when the
            // voided one is among them.
            Assert.Equal(new[] { "VIGENTE" }, new[] { otra, tercera }.Where(n => n != elegida).Select(n => FacturaDelReporte(n).Anulada));
        }

        [Fact]
        public void UnaFacturaQueLaPasarelaNoRecibioNoSeAnula()
        {
            IniciarCajero();
            int factura;
            // While the file exists the sale reaches the gateway but not the tax service, so the
            // invoice is stored as NO ENVIADO.
            File.WriteAllText(Sesion.ArchivoSinSiat, "");
            try { factura = Facturar("4410004", ("P004", 1, 0)); }
            finally { File.Delete(Sesion.ArchivoSinSiat); }
            Assert.Equal("NO ENVIADO", FacturaDelReporte(factura).EnviadoSiat);

            Anular("AnularFacturaElectronica", "mtxtNroFactura", factura);
            Assert.Equal("EL DOCUMENTO NO EXISTE EN LA ADMINISTRACION TRIBUTARIA (NO FUE RECIBIDO)", Sesion.Mensajes.Single());
            Assert.Equal("VIGENTE", FacturaDelReporte(factura).Anulada);
        }

        #endregion

        #region Reglas de montos de la nota

        [Fact]
        public void CadaDobleClicDevuelveUnaUnidadYUnaCantidadFraccionariaEntera()
        {
            IniciarCajero();
            // 3 units of P001 at 10.00 and 0.5 of P003; opening with rows 0, 0 moves two units of
            // P001.
            int factura = Facturar("4410005", ("P001", 3, 0), ("P003", 0.5m, 0));
            var n = AbrirNota(factura, 0, 0);
            var datos = Sesion.Control<DataGridView>(n, "dgwDatos");
            var nota = Sesion.Control<DataGridView>(n, "dgwNota");

            // After two double clicks the note holds 2.00 units worth 20.00, and the invoice line
            // keeps 1.00 unit worth 10.00.
            Assert.Equal("2.00", nota.Rows[0].Cells["Cantidad2"].Value);
            Assert.Equal("20.00", nota.Rows[0].Cells["SubTotal2"].Value);
            Assert.Equal("1.00", datos.Rows[0].Cells["Cantidad"].Value);
            Assert.Equal("10.00", datos.Rows[0].Cells["SubTotal"].Value);

            // The fractional line moves whole: 0.50 units worth 9.00, and its row leaves dgwDatos;
            // the amount returned becomes 20.00 + 9.00 = 29.00 and 10.00 remains.
            DobleClic(n, 1);
            Assert.Equal("0.50", nota.Rows[1].Cells["Cantidad2"].Value);
            Assert.Equal("9.00", nota.Rows[1].Cells["SubTotal2"].Value);
            Assert.Equal(1, datos.Rows.Count);
            Assert.Equal("10.00", Sesion.Control<TextBox>(n, "txtTotalOriginal").Text);
            Assert.Equal("29.00", Sesion.Control<TextBox>(n, "txtMontoDevuelto").Text);
        }

        [Fact]
        public void EditarLaNotaRecalculaSubtotalesYRechazaPreciosYTotalesInvalidos()
        {
            IniciarCajero();
            // One line of 3 units of P001 at 10.00 with a 1.50 discount; the two units moved into
            // the note show 20.00 before any edit.
            int factura = Facturar("4410006", ("P001", 3, 1.50m));
            var n = AbrirNota(factura, 0, 0);
            var nota = Sesion.Control<DataGridView>(n, "dgwNota");
            Assert.Equal("20.00", nota.Rows[0].Cells["SubTotal2"].Value);

            void Editar(string pColumna, string pValor)
            {
                nota.CurrentCell = nota.Rows[0].Cells[pColumna];
                nota.CurrentCell.Value = pValor;
                Sesion.Llamar(n, "dgwNota_CellEndEdit", n, new DataGridViewCellEventArgs(nota.CurrentCell.ColumnIndex, 0));
            }
            // Entering quantity 2 again recalculates with the discount: 2 × 10.00 − 1.50 = 18.50.
            Editar("Cantidad2", "2");
            Assert.Equal(18.50m, Convert.ToDecimal(nota.Rows[0].Cells["SubTotal2"].Value));
            Assert.Equal("18.50", Sesion.Control<TextBox>(n, "txtMontoDevuelto").Text);

            // With 0.50 the subtotal would be 2 × 0.50 − 1.50 = −0.50; the form refuses the price,
            // restores 10.00 and keeps the subtotal at 18.50.
            Editar("Precio2", "0.50");
            Assert.Equal("El precio no es el correcto, por favor revise.", Sesion.Mensajes.Single());
            Assert.Equal(10m, Convert.ToDecimal(nota.Rows[0].Cells["Precio2"].Value));
            Assert.Equal(18.50m, Convert.ToDecimal(nota.Rows[0].Cells["SubTotal2"].Value));

            Sesion.Mensajes.Clear();
            // With 0.75 the subtotal is 2 × 0.75 − 1.50 = 0, which the form accepts; the zero
            // total is refused only when saving.
            Editar("Precio2", "0.75");
            Assert.Equal(0m, Convert.ToDecimal(nota.Rows[0].Cells["SubTotal2"].Value));
            Sesion.Llamar(n, "fbtnGrabar_Click", n, EventArgs.Empty);
            Assert.Equal("El Total no puede ser menor o igual a cero, por favor revise el registro.", Sesion.Mensajes.Single());
            Assert.Null(NotaDelReporte(x => x.NumeroFactura == factura));
        }

        [Fact]
        public void NoSeDevuelveMasDeLoFacturado()
        {
            IniciarCajero();
            int factura = Facturar("4410007", ("P002", 2, 0));
            var n = AbrirNota(factura, 0);
            var nota = Sesion.Control<DataGridView>(n, "dgwNota");
            nota.CurrentCell = nota.Rows[0].Cells["Cantidad2"];
            nota.CurrentCell.Value = "3";
            // Quantity 3 exceeds the 2 invoiced, yet the edit is accepted and recalculated: 3 ×
            // 7.50 = 22.50.
            Sesion.Llamar(n, "dgwNota_CellEndEdit", n, new DataGridViewCellEventArgs(2, 0));
            Assert.Equal("22.50", Sesion.Control<TextBox>(n, "txtMontoDevuelto").Text);

            Grabar(n);
            // The check against the invoiced quantity runs at save, and no note is stored.
            Assert.StartsWith("Se devuelve mas de lo facturado del producto P002", Sesion.Mensajes.Single());
            Assert.Null(NotaDelReporte(x => x.NumeroFactura == factura));
        }

        #endregion
    }
}
