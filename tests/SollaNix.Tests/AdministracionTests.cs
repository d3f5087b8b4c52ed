/*
 * Drives the administration forms the way a user would: each test calls Sesion.Iniciar, opens a
 * form through Sesion, fills its controls by name and calls its private event handlers by name.
 * Results are checked two ways, through the messages gathered in Sesion.Mensajes and by reading
 * the saved data back through repositories over Principal.HttpClient or through the services.
 * Order matters: Grabar waits for the save to end before any assertion, and Sesion.Mensajes is
 * cleared before a later step whose messages are compared exactly, so earlier messages don't leak
 * into it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Models;
using SollaNix.Formularios;
using SollaNix.Repositorio;
using SollaNix.Services.WebApi;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>Administration: cashiers, users, countries and products, from the menu behind the licence check.</summary>
    public class AdministracionTests
    {
        /// <summary>
        /// The message a successful save shows; the tests expect Sesion.Mensajes to hold exactly
        /// this one entry after such a save.
        /// </summary>
        private const string Exito = "El proceso se realizó correctamente.";

        /// <summary>
        /// Finds the newest open MDI child of type T, for example the editor a Nuevo or Modificar
        /// handler has just opened; Last throws when no such child exists.
        /// </summary>
        private static T Hijo<T>() where T : Form => Principal.FMain.MdiChildren.OfType<T>().Last(f => !f.IsDisposed);

        /// <summary>
        /// Setting Text from code raises no Leave event, so the box's Leave handler is called by
        /// name: "txtCodigo" leads to "txtCodigo_Leave", where the code is checked.
        /// </summary>
        private static void Escribir(Form pFormulario, string pCaja, string pTexto)
        {
            Sesion.Control<TextBox>(pFormulario, pCaja).Text = pTexto;
            Sesion.Llamar(pFormulario, pCaja + "_Leave", pFormulario, EventArgs.Empty);
        }

        /// <summary>
        /// Waits until the form closes after a successful save, or until it shows a message; a
        /// rejected save keeps the form open and leaves only the message.
        /// </summary>
        private static void Grabar(Form pFormulario)
        {
            Sesion.Llamar(pFormulario, "fbtnGrabar_Click", pFormulario, EventArgs.Empty);
            Sesion.Esperar(() => pFormulario.IsDisposed || Sesion.Mensajes.Count > 0);
        }

        /// <summary>
        /// Enables cashier P004, reads it back as the sale would, then leaves an earlier day's desk
        /// open and checks that the form refuses to enable anyone.
        /// </summary>
        [Fact]
        public void HabilitaUnCajeroQueLaVentaEncuentraYRechazaMientrasHayaUnaCajaSinCerrar()
        {
            Sesion.Iniciar();
            var form = Sesion.Abrir<HabilitacionCajero>();
            var grilla = Sesion.Control<DataGridView>(form, "dgwCajeros");
            // Waits for the point-of-sale column's list before any row is written.
            Sesion.Esperar(() => ((DataGridViewComboBoxColumn)grilla.Columns["PuntoVenta"]).DataSource != null);

            // The grid starts empty, so the new row becomes row 0; typing the code fills in the
            // staff member's name.
            Sesion.Escribir(grilla, grilla.NewRowIndex, "Codigo", "P004");
            Sesion.Esperar(() => "Luis Torrez Vargas".Equals(grilla.Rows[0].Cells["Usuario"].Value));
            // Turno 2 and PuntoVenta 1 are read back below as "Tarde" and "Caja 2".
            grilla.Rows[0].Cells["Turno"].Value = (byte)2;
            grilla.Rows[0].Cells["PuntoVenta"].Value = (byte)1;
            // Typed as text "150" and read back as the decimal 150.
            grilla.Rows[0].Cells["MontoInicio"].Value = "150";
            Grabar(form);

            Assert.Equal(new[] { Exito }, Sesion.Mensajes);
            Assert.True(form.IsDisposed);
            // Facturar's check of the signed-in cashier.
            var cajeros = new CajerosRepositorio(Principal.HttpClient);
            var cajero = Sesion.Ejecutar(() => cajeros.ObtenerCajeroHabilitadoUsuarioIdAsync("P004", false));
            Assert.Equal(150m, cajero.MontoInicio);
            Assert.Equal("Caja 2", cajero.PuntoVenta);
            Assert.Equal("Tarde", cajero.Turno);

            // A desk of an earlier day left open blocks enabling.
            Sesion.Ejecutar(() => cajeros.HabilitarCajeroAsync(new CajeroDto { UsuarioId = "admin", Fecha = "2000-01-03", TurnoId = 1, PuntoVentaId = 0, SucursalId = 1 }, true));
            // Cleared so that Single sees only the message raised when the form opens again.
            Sesion.Mensajes.Clear();
            form = Sesion.Abrir<HabilitacionCajero>();
            Sesion.Esperar(() => Sesion.Mensajes.Count > 0);

            Assert.StartsWith("Cierre las cajas para poder habilitar nuevos cajeros.", Sesion.Mensajes.Single());
            Assert.Contains("03/01/2000 Cajero admin", Sesion.Mensajes.Single());
            Assert.False(Sesion.Control<Control>(form, "fbtnGrabar").Enabled);
        }

        [Fact]
        public void CreaUnUsuarioLoEncuentraLoModificaYEntraConLaNuevaClave()
        {
            Sesion.Iniciar();
            var lista = Sesion.Abrir<Usuarios>();
            Sesion.Llamar(lista, "fbtnNuevo_Click", lista, EventArgs.Empty);
            var editor = Hijo<CreaModificaUsuario>();
            var perfil = Sesion.Control<ComboBox>(editor, "cmbPerfil");
            // The profile list must be in place before SelectedValue is set.
            Sesion.Esperar(() => perfil.DataSource != null);

            // The staff member is chosen in the search help, whose Aceptar hands the code back.
            Sesion.Llamar(editor, "fbtnBusqueda_Click", editor, EventArgs.Empty);
            var ayuda = AyudaBusqueda.FAyudaBusqueda;
            // Exactly one candidate, P003, is offered, so Aceptar hands that code back.
            Assert.Equal(new[] { "P003" }, ayuda.AyudaBusquedaDtos.Select(x => x.Codigo));
            ayuda.fbtnAyudaBusquedaAceptar.PerformClick();
            Assert.Equal("Maria Condori Choque", Sesion.Control<TextBox>(editor, "txtNombre").Text);
            Assert.True(editor.Enabled);
            // Profile 2 here; the edit below sets 1, which is what PerfilId must hold at the end.
            perfil.SelectedValue = 2;
            Sesion.Control<CheckBox>(editor, "chkModificaPassword").Checked = true;
            Sesion.Control<TextBox>(editor, "txtPassword").Text = "clave123";
            Sesion.Control<TextBox>(editor, "txtConfirmarPassword").Text = "clave123";
            Grabar(editor);
            Assert.Equal(new[] { Exito }, Sesion.Mensajes);

            // Found in the list, then edited: profile and password.
            lista = Sesion.Abrir<Usuarios>();
            // The search text filters the grid without regard to case: "condori" leaves the single
            // row for "Maria Condori Choque".
            Sesion.Control<TextBox>(lista, "txtBusqueda").Text = "condori";
            var filas = Sesion.Control<DataGridView>(lista, "dgwDatos").Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal("P003", filas.Single().Cells[0].Value);
            Sesion.Llamar(lista, "fbtnModificar_Click", lista, EventArgs.Empty);
            editor = Hijo<CreaModificaUsuario>();
            // Waits until the editor has loaded P003 before changing it.
            Sesion.Esperar(() => Sesion.Control<TextBox>(editor, "txtCodigo").Text == "P003");
            Sesion.Control<ComboBox>(editor, "cmbPerfil").SelectedValue = 1;
            Sesion.Control<CheckBox>(editor, "chkModificaPassword").Checked = true;
            Sesion.Control<TextBox>(editor, "txtPassword").Text = "nueva456";
            Sesion.Control<TextBox>(editor, "txtConfirmarPassword").Text = "nueva456";
            // Cleared so that only the second save's message is compared.
            Sesion.Mensajes.Clear();
            Grabar(editor);
            Assert.Equal(new[] { Exito }, Sesion.Mensajes);
            UsuarioDto guardado = new UsuariosServices().ObtenerUsuarioPorId("P003");
            Assert.Equal(1, guardado.PerfilId);
            Assert.True(guardado.Activo);

            // Login with the new password goes on to the licence check.
            var principal = Sesion.IniciarPrograma();
            var login = principal.MdiChildren.OfType<Login>().Single();
            Sesion.Control<TextBox>(login, "txtUsuario").Text = "P003";
            Sesion.Control<TextBox>(login, "txtPassword").Text = "nueva456";
            var entrar = Sesion.Control<Button>(login, "btnLogin");
            Sesion.Llamar(login, "btnLogin_Click", login, EventArgs.Empty);
            // Waits up to 60000 ms for the login to end: the button enabled again, or the form
            // closed or hidden; the licence message shows the password was accepted.
            Sesion.Esperar(() => entrar.Enabled || login.IsDisposed || !login.Visible, 60000);
            Assert.Contains("La LICENCIA del sistema esta Vencida, Regularice su pago.", Sesion.Mensajes);
        }

        /// <summary>
        /// Creates country URY, then edits its name and turns it inactive, checking both the stored
        /// row and the refreshed list.
        /// </summary>
        [Fact]
        public void CreaYModificaUnPais()
        {
            Sesion.Iniciar();
            var lista = Sesion.Abrir<Paises>();
            Sesion.Llamar(lista, "fbtnNuevo_Click", lista, EventArgs.Empty);
            var editor = Hijo<CrearModificarPais>();
            Sesion.Control<TextBox>(editor, "txtCodigo").Text = "URY";
            Sesion.Control<TextBox>(editor, "txtNombre").Text = "Uruguay";
            Sesion.Control<CheckBox>(editor, "chkActivo").Checked = true;
            Grabar(editor);

            Assert.Equal(new[] { Exito }, Sesion.Mensajes);
            // The list comes back into view once the editor has saved and closed.
            Assert.True(lista.Visible);
            var grilla = Sesion.Control<DataGridView>(lista, "dgwDatos");
            // Selecting the URY row tells Modificar which country to open.
            grilla.CurrentCell = grilla.Rows.Cast<DataGridViewRow>().Single(f => "URY".Equals(f.Cells[0].Value)).Cells[0];
            Sesion.Llamar(lista, "fbtnModificar_Click", lista, EventArgs.Empty);
            editor = Hijo<CrearModificarPais>();
            Assert.Equal("Uruguay", Sesion.Control<TextBox>(editor, "txtNombre").Text);
            Sesion.Control<TextBox>(editor, "txtNombre").Text = "Republica Oriental del Uruguay";
            Sesion.Control<CheckBox>(editor, "chkActivo").Checked = false;
            Grabar(editor);

            PaisDto pais = new PaisesServices().ObetenerDatosPais("URY");
            Assert.Equal("Republica Oriental del Uruguay", pais.Nombre);
            Assert.False(pais.Activo);
            // The list shows the new name in its second column after the edit.
            Assert.Contains(grilla.Rows.Cast<DataGridViewRow>(), f => "Republica Oriental del Uruguay".Equals(f.Cells[1].Value));
        }

        /// <summary>
        /// Creates product P900, homologates it, raises its price from the list, then sells two and
        /// checks the invoice total.
        /// </summary>
        [Fact]
        public void CreaYModificaUnProductoQueLaVentaEncuentra()
        {
            Sesion.Iniciar();
            var lista = Sesion.Abrir<Productos>();
            Sesion.Llamar(lista, "fbtnNuevo_Click", lista, EventArgs.Empty);
            // The list is hidden while its editor is open.
            Assert.False(lista.Visible);
            var editor = Hijo<CrearModificarProducto>();
            // A new code passes the Leave check and enables the name box; an existing code leaves
            // it disabled.
            Escribir(editor, "txtCodigo", "P900");
            Assert.True(Sesion.Control<TextBox>(editor, "txtNombre").Enabled);
            Sesion.Control<TextBox>(editor, "txtNombre").Text = "Yerba mate 500 g";
            Sesion.Control<ComboBox>(editor, "cmbUnidades").SelectedValue = "1";
            Sesion.Control<TextBox>(editor, "txtPrecio").Text = "12.50";
            Sesion.Control<CheckBox>(editor, "chkActivo").Checked = true;
            Grabar(editor);

            Assert.Equal(new[] { Exito }, Sesion.Mensajes);
            Assert.True(lista.Visible);
            var productos = Sesion.Control<DataGridView>(lista, "dgwDatos");
            Assert.Contains(productos.Rows.Cast<DataGridViewRow>(), f => "P900".Equals(f.Cells[0].Value));

            // Homologated as HomologacionProductos does (the activity's whole list), so the sale can invoice it.
            var homologacion = new Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient);
            // Only the rows of activity 471110 are kept and sent back whole, with P900 added at
            // the end.
            var homologados = Sesion.Ejecutar(() => homologacion.GetListaProductosHomologadosAsync(true)).Where(h => h.CodigoActividad == "471110")
                .Select(h => new Sfe_HomologacionProductosDto { Activo = true, CodigoActividadId = h.CodigoActividad, ProductoId = h.CodigoId, ProductoIdSin = h.CodigoIdSin }).ToList();
            homologados.Add(new Sfe_HomologacionProductosDto { Activo = true, CodigoActividadId = "471110", ProductoId = "P900", ProductoIdSin = "99100" });
            Sesion.Ejecutar(() => homologacion.InsertAsync(new Sfe_HomologaProductos { Sfe_HomologacionProductosDto = homologados }));

            // Its price changed from the list.
            productos.CurrentCell = productos.Rows.Cast<DataGridViewRow>().Single(f => "P900".Equals(f.Cells[0].Value)).Cells[1];
            // Choosing "Precio" opens the editor with the code box disabled.
            Sesion.Control<ComboBox>(lista, "cmbOpcionModificacion").SelectedItem = "Precio";
            Sesion.Llamar(lista, "fbtnModificar_Click", lista, EventArgs.Empty);
            editor = Hijo<CrearModificarProducto>();
            Assert.Equal("Yerba mate 500 g", Sesion.Control<TextBox>(editor, "txtNombre").Text);
            Assert.False(Sesion.Control<TextBox>(editor, "txtCodigo").Enabled);
            Sesion.Control<TextBox>(editor, "txtPrecio").Text = "13.75";
            Sesion.Mensajes.Clear();
            Grabar(editor);
            Assert.Equal(new[] { Exito }, Sesion.Mensajes);
            Assert.True(lista.Visible);

            // Sold by the cashier (a new product has no stock, which no form keeps).
            var venta = FacturarTests.AbrirFacturar();
            var grid = Sesion.Control<DataGridView>(venta, "dgwDatos");
            Sesion.Escribir(grid, grid.NewRowIndex, "Codigo", "P900");
            Sesion.Escribir(grid, 0, "Cantidad", "2");
            Assert.Equal("Yerba mate 500 g", grid.Rows[0].Cells["Nombre"].Value);
            // Two units at the edited price of 13.75 give 27.50, so the sale uses the new price
            // rather than 12.50.
            Assert.Equal("27.50", Sesion.Control<TextBox>(venta, "txtTotal").Text);
            FacturarTests.Cliente(venta, "1004471029", "DISTRIBUIDORA ANDINA S.R.L.", "");
            FacturarTests.Grabar(venta);
            // No message at all means the sale was saved without error.
            Assert.Empty(Sesion.Mensajes);
            // The form's private field holds the issued invoice; its Cuf picks the matching
            // invoice so its MontoTotal can be compared.
            var emitida = (Sfe_FacturaEmitidaDto)Sesion.Campo(venta, "_Sfe_FacturaEmitidaDto");
            Assert.Equal(27.5m, FacturarTests.Facturas().Single(x => x.Cuf == emitida.Cuf).MontoTotal);
        }

        /// <summary>
        /// Each rejected code adds one message and clears the box; the messages are compared in the
        /// order the steps run.
        /// </summary>
        [Fact]
        public void UnCodigoRepetidoOAjenoAlPersonalSeRechaza()
        {
            Sesion.Iniciar();
            var usuario = Sesion.Abrir<CreaModificaUsuario>();
            // CAJERO is already a user, while X999 is not a staff code; the box ends empty after
            // both.
            Escribir(usuario, "txtCodigo", "CAJERO");
            Escribir(usuario, "txtCodigo", "X999");
            Assert.Equal("", Sesion.Control<TextBox>(usuario, "txtCodigo").Text);

            var producto = Sesion.Abrir<CrearModificarProducto>();
            // P001 already exists, so the code box is cleared and the name box stays disabled.
            Escribir(producto, "txtCodigo", "P001");
            Assert.Equal("", Sesion.Control<TextBox>(producto, "txtCodigo").Text);
            Assert.False(Sesion.Control<TextBox>(producto, "txtNombre").Enabled);

            var paises = Sesion.Abrir<Paises>();
            Sesion.Llamar(paises, "fbtnNuevo_Click", paises, EventArgs.Empty);
            var pais = Hijo<CrearModificarPais>();
            Sesion.Control<TextBox>(pais, "txtCodigo").Text = "BOL";
            Sesion.Control<TextBox>(pais, "txtNombre").Text = "Otra Bolivia";
            // BOL already exists, so the editor stays open instead of closing.
            Grabar(pais);
            Assert.False(pais.IsDisposed);

            Assert.Equal(new[]
            {
                "El Codigo de Personal digitado ya es Usuario del Sistema, por favor revise.",
                "El Codigo de Personal digitado no existe, por favor revise.",
                "El Codigo de Producto digitado ya existe en el Sistema, por favor revise.",
                "Ya existe el pais BOL"
            }, Sesion.Mensajes);
            // The stored name of BOL is unchanged by the rejected save.
            Assert.Equal("Bolivia", new PaisesServices().ObetenerDatosPais("BOL").Nombre);
        }
    }
}
