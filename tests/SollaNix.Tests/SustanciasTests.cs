/*
 * Tests the controlled-substance flow. Client CIs are registered through
 * `CreacionNitClienteSustancia`, and authorizations through `CreacionAutorizacion`, whose Procesar
 * handler opens `FacturarSustanciaControlada`. Because the sale form opens from inside that
 * handler, the sale steps are registered beforehand with `Sesion.AlAbrir` and run when the form
 * appears. The test then waits for the authorization form to be disposed and checks that
 * `Sesion.FalloAlAbrir` is null before asserting on captured values. `RegistrarAutorizacion`
 * always authorizes classes 1 and 3, with a caller-chosen limit for class 1 and 5 for class 3.
 * `Cantidad` types a product into the first row of the sale grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Models;
using SollaNix.Formularios;
using SollaNix.Formularios.Sfe;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>Controlled-substance sales: authorizations, the client CI pool and the sale form.</summary>
    public class SustanciasTests
    {
        [Fact]
        public void NuevoCiSeRegistraYUnoRepetidoSeRechaza()
        {
            Sesion.Iniciar("cajero", "cajero123");
            // "77" plus HHmmssff gives a 10-digit CI that changes with the time of day, so reruns
            // do not collide. For example, 14:05:09.37 gives "7714050937".
            string ci = "77" + DateTime.Now.ToString("HHmmssff");
            var f = Sesion.Abrir<CreacionNitClienteSustancia>();
            Sesion.Control<TextBox>(f, "txtCi").Text = ci;
            Sesion.Control<TextBox>(f, "txtNombreCliente").Text = "MARIA APAZA";
            Sesion.Control<TextBox>(f, "txtRazonSocial").Text = "APAZA";
            Sesion.Llamar(f, "fbtnProcesar_Click", null, EventArgs.Empty);
            // The form disposes itself once the CI is saved.
            Sesion.Esperar(() => f.IsDisposed);

            Assert.Contains("Se guardo el nit Nro: " + ci + ", Nombre de Creación: MARIA APAZA", Sesion.Mensajes);
            var guardado = Sesion.Ejecutar(() => new ClienteSustaConRepositorio(Principal.HttpClient).VeriNitNoUsadosParaSustanciasAsync(ci, true));
            Assert.Equal("MARIA APAZA", guardado.NombreCliente);

            var otro = Sesion.Abrir<CreacionNitClienteSustancia>();
            Sesion.Control<TextBox>(otro, "txtCi").Text = ci;
            // Only the CI is filled in. The duplicate is refused on that alone, and the form stays
            // open.
            Sesion.Llamar(otro, "fbtnProcesar_Click", null, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Mensajes.Contains("Ya existe el CI: " + ci + " registre uno nuevo"));
            Assert.False(otro.IsDisposed);
        }

        [Fact]
        public void AutorizacionSeRegistraYAbreLaVentaConSusDatos()
        {
            IniciarCajero();
            string codigo = "AUT-" + DateTime.Now.ToString("HHmmssff");
            // These start as null and true, so the asserts fail if the callback never ran.
            string nit = null, razon = null;
            bool habilitado = true;
            // The callback waits for the document number, which the sale form fills from the
            // authorization, and then captures the document number, the business name and whether
            // the field is editable.
            Sesion.AlAbrir<FacturarSustanciaControlada>(v =>
            {
                Sesion.Esperar(() => Sesion.Control<TextBox>(v, "txtNroDocumento").Text != "");
                nit = Sesion.Control<TextBox>(v, "txtNroDocumento").Text;
                razon = Sesion.Control<TextBox>(v, "txtRazonSocial").Text;
                habilitado = Sesion.Control<TextBox>(v, "txtNroDocumento").Enabled;
            });
            var f = RegistrarAutorizacion(codigo, 5);
            // The whole sale form lifecycle runs inside Procesar, so the authorization form
            // disposes only after it ends. Hence the long timeout.
            Sesion.Esperar(() => f.IsDisposed, 60000);
            Assert.Null(Sesion.FalloAlAbrir);

            Assert.Equal("1004471029", nit);
            Assert.Equal("FARMACIA CENTRAL", razon);
            // The document number is locked, so the sale must use the authorization's NIT.
            Assert.False(habilitado);
            var guardada = Sesion.Ejecutar(() => new AutorizacionVentaRepositorio(Principal.HttpClient).GetAutorizacionSusConAsync(true));
            Assert.Contains(guardada, a => a.CodigoAutorizacion == codigo && a.Nit == "1004471029" && a.Activo);

            // The same number, now active, is refused.
            var otra = Sesion.Abrir<CreacionAutorizacion>();
            Sesion.Esperar(() => Sesion.Control<DataGridView>(otra, "dgwDatosSoltenix").Rows.Count > 0);
            Sesion.Control<TextBox>(otra, "txtCodigo").Text = codigo;
            // The Leave handler validates the code. For a number that is already active it reports
            // the fact and disables Procesar.
            Sesion.Llamar(otra, "txtCodigo_Leave", null, EventArgs.Empty);
            Assert.Contains("Codigo de Autorización Registrada", Sesion.Mensajes);
            Assert.False(Sesion.Control<Control>(otra, "fbtnProcesar").Enabled);
        }

        [Fact]
        public void VentaDentroDelLimiteSeGuardaEnviaEImprime()
        {
            IniciarCajero();
            string codigo = "AUT-" + DateTime.Now.ToString("HHmmssff");
            Form venta = null;
            Sesion.AlAbrir<FacturarSustanciaControlada>(v =>
            {
                venta = v;
                Sesion.Control<TextBox>(v, "txtEmail").Text = "compras@farmacia.bo";
                // S001 is class 1, authorized up to 5, so 1.5 is within the limit.
                Cantidad(v, "S001", 1.5m);
                // The other product through the picker, as the grid's button column opens it.
                var grid = Sesion.Control<DataGridView>(v, "dgwDatos");
                // This is registered before the click that opens the picker. It selects S003 and
                // accepts, which adds it as the grid's second row.
                Sesion.AlAbrir<FormObtenerListaProductos>(p =>
                {
                    var lista = Sesion.Control<DataGridView>(p, "dgwDatos");
                    lista.CurrentCell = lista.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Codigo"].Value == "S003").Cells[1];
                    p.fbtnAceptar.PerformClick();
                });
                // Clicking column 0 of the new-row placeholder is what opens the product picker.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                Sesion.Llamar(v, "dgwDatos_CellClick", grid, new DataGridViewCellEventArgs(0, grid.NewRowIndex));
                // Three rows means the two products plus the placeholder.
                Sesion.Esperar(() => grid.Rows.Count == 3);
                Sesion.Escribir(grid, 1, "Cantidad", "2");
                Assert.Equal("S003", grid.Rows[1].Cells["Codigo"].Value);
                // 107.50 is the expected total for 1.5 of S001 and 2 of S003 at the seeded prices.
                Assert.Equal("107.50", Sesion.Control<TextBox>(v, "txtTotal").Text);
                Sesion.Llamar(v, "fbtnGrabar_Click", null, EventArgs.Empty);
                // After saving, sending and printing, the sale form hides itself. The
                // authorization form's handler then continues.
                Sesion.Esperar(() => !v.Visible, 60000);
            });
            var f = RegistrarAutorizacion(codigo, 5);
            Sesion.Esperar(() => f.IsDisposed, 90000);
            Assert.Null(Sesion.FalloAlAbrir);

            // Exactly one message, the success text, may appear for the whole flow.
            Assert.Equal(new[] { "El proceso se realizó correctamente." }, Sesion.Mensajes);
            // `Campo` reads the form's private invoice field, which is how the test sees the send
            // result.
            var emitida = (Sfe_FacturaEmitidaDto)Sesion.Campo(venta, "_Sfe_FacturaEmitidaDto");
            Assert.True(emitida.EnviadoSin);
            Assert.NotEmpty(emitida.CodigoRecepcion);
            var facturado = Sesion.Ejecutar(() => new AutorizacionVentaRepositorio(Principal.HttpClient).ObtenerAutorizacionClaseFacturadoAsync(codigo, true));
            // The billed quantities are recorded per stock class against the authorization code.
            Assert.Equal(1.5m, facturado.Single(c => c.StockClaseId == 1).Cantidad);
            Assert.Equal(2m, facturado.Single(c => c.StockClaseId == 3).Cantidad);
        }

        [Fact]
        public void CantidadSobreElLimiteDeLaClaseSeRechaza()
        {
            IniciarCajero();
            object cantidad = null;
            Sesion.AlAbrir<FacturarSustanciaControlada>(v =>
            {
                // A quantity of 7 is over the class 1 limit of 5, which `RegistrarAutorizacion`
                // sets below.
                cantidad = Cantidad(v, "S001", 7m);
            });
            var f = RegistrarAutorizacion("AUT-" + DateTime.Now.ToString("HHmmssff"), 5);
            Sesion.Esperar(() => f.IsDisposed, 60000);
            Assert.Null(Sesion.FalloAlAbrir);

            Assert.Contains(Sesion.Mensajes, m => m.StartsWith("La Cantidad Supera al Autorizado!!"));
            // The rejected quantity is replaced in the cell by the authorized 5.
            Assert.Equal(5m, Convert.ToDecimal(cantidad));
        }

        private static void IniciarCajero()
        {
            Sesion.Iniciar("cajero", "cajero123");
            // A sale needs a CUFD in force, so one is ensured before any authorization opens the
            // sale form.
            Sesion.AsegurarCufd();
        }

        /// <summary>Types a product code and its quantity in the sale grid's first row, as the cashier does.</summary>
        private static object Cantidad(Form pVenta, string pCodigo, decimal pCantidad)
        {
            // Waiting for the document number makes sure the authorization data has loaded before
            // typing.
            Sesion.Esperar(() => Sesion.Control<TextBox>(pVenta, "txtNroDocumento").Text != "");
            var grid = Sesion.Control<DataGridView>(pVenta, "dgwDatos");
            // The code goes into the new-row placeholder. The test then waits for the product name
            // to appear, which shows that the lookup succeeded and row 0 exists.
            Sesion.Escribir(grid, grid.NewRowIndex, "Codigo", pCodigo);
            Sesion.Esperar(() => grid.Rows[0].Cells["Nombre"].Value != null);
            // The invariant culture always writes "1.5" with a point, whatever culture the machine
            // uses. The returned cell value is what the grid kept after its own checks.
            Sesion.Escribir(grid, 0, "Cantidad", pCantidad.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return grid.Rows[0].Cells["Cantidad"].Value;
        }

        /// <summary>
        /// Fills in the whole authorization and clicks Procesar. It returns the form still open,
        /// because the sale opens from Procesar and callers wait for the form to be disposed.
        /// </summary>
        private static CreacionAutorizacion RegistrarAutorizacion(string pCodigo, decimal pCantidadClase1)
        {
            var f = Sesion.Abrir<CreacionAutorizacion>();
            var clases = Sesion.Control<DataGridView>(f, "dgwDatosSoltenix");
            Sesion.Esperar(() => clases.Rows.Count > 0);
            Sesion.Control<TextBox>(f, "txtCodigo").Text = pCodigo;
            // The code is validated before the other fields are filled, as happens when the user
            // leaves the field.
            Sesion.Llamar(f, "txtCodigo_Leave", null, EventArgs.Empty);
            Sesion.Control<TextBox>(f, "txtCi").Text = "4567890";
            Sesion.Control<TextBox>(f, "txtNit").Text = "1004471029";
            Sesion.Control<TextBox>(f, "txtNombreCliente").Text = "JORGE LIMA";
            Sesion.Control<TextBox>(f, "txtRazonSocial").Text = "FARMACIA CENTRAL";
            // Classes 1 (S001) and 3 (S003); class 3 up to 5.
            foreach (var fila in new[] { 0, 2 })
            {
                clases.CurrentCell = clases.Rows[fila].Cells[1];
                Sesion.Llamar(f, "dgwDatosSoltenix_CellDoubleClick", null, new DataGridViewCellEventArgs(1, fila));
            }
            var elegidas = Sesion.Control<DataGridView>(f, "dgwProdSustancias");
            // The chosen rows follow the order of the double-clicks, so row 0 is class 1 and row 1
            // is class 3.
            elegidas.Rows[0].Cells["Cantidad"].Value = pCantidadClase1;
            elegidas.Rows[1].Cells["Cantidad"].Value = 5m;
            Sesion.Llamar(f, "fbtnProcesar_Click", null, EventArgs.Empty);
            return f;
        }
    }
}
