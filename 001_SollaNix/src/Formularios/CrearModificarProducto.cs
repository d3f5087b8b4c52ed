/*
 * Creates or edits one stock product through the stock product service, inside a form built on
 * FormBase. On load it fills the unit combo, and when the caller has set Modificar it fills the
 * controls from _ProductoDto and enables only the one field chosen by OpcionesModificacion. In
 * create mode, leaving the code box looks the code up: a code that already exists is rejected and
 * cleared, and a new code enables the name, unit, price and active controls. Grabar checks the
 * required text boxes, builds a StockProductoDto from the controls and calls Update or Insert.
 * Closing without Cancelar reloads the Productos list, and closing always shows that form again.
 * Callers must set Modificar, _ProductoDto and OpcionesModificacion before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using FontAwesome.Sharp;
using Herramientas;
using Models;
using SollaNix.Herramientas;

namespace SollaNix.Formularios
{
    /// <summary>
    /// La buena practica dice que siempre debemos implementar el Desing Pattern Singleton en nuestros formularios, para evitar
    /// que se esten abriendo varios veces.
    /// </summary>
    public class CrearModificarProducto : FormBase
    {
        private IconButton fbtnBusqueda;
        private Label lblPasword;
        private TextBox txtPrecio;
        private Label lblSucursal;
        private ComboBox cmbUnidades;
        private IconButton fbtnCancelar;
        private IconButton fbtnGrabar;
        private Label label1;
        private Label lblActivo;
        private CheckBox chkActivo;
        private Label lblNombre;
        private TextBox txtNombre;
        private Label lblCodigo;
        private TextBox txtCodigo;
        /// <summary>
        /// Search dialog owned by this form; its buttons are wired in AsignarEventosAyudaBusqueda
        /// and it is closed in FormBase_FormClosing.
        /// </summary>
        private readonly AyudaBusqueda ayudaBusqueda = new AyudaBusqueda();
        /// <summary>
        /// Read on Load and in GrabarDatos to choose between edit mode (Update) and create mode
        /// (Insert).
        /// </summary>
        public bool Modificar = false;
        /// <summary>
        /// _Encontrado stops txtCodigo_Leave from looking up the same code again until the text
        /// changes; _Cancelar makes FormBase_FormClosing skip the list reload.
        /// </summary>
        private bool _Encontrado = false, _Cancelar = false;
        /// <summary>
        /// Code taken from the search dialog's current row; reset to empty on cancel or when no row
        /// is selected.
        /// </summary>
        private string _CodigoAyudaBusqueda = "";
        private IContainer components = null;
        private static CrearModificarProducto _fCrearModificarProducto;
        private readonly IStockProductoServices _ProductoServices;
        private readonly IUnidadesServices _UnidadesServices;
        /// <summary>
        /// Product being edited, supplied by the caller; lookups overwrite it and cancelling the
        /// search sets it to null.
        /// </summary>
        public StockProductoDto _ProductoDto;
        /// <summary>
        /// Picks the single control enabled in edit mode: 1 unit, 2 active flag, 3 price; any other
        /// value leaves all three disabled.
        /// </summary>
        public byte OpcionesModificacion = 0;
        /// <summary>
        /// Unit list bound to cmbUnidades as Codigo/Nombre pairs.
        /// </summary>
        List<AyudaBusquedaDto> _UnidadesDto;

        public CrearModificarProducto()
        {
            InitializeComponent();
            _UnidadesServices = new UnidadesServices();
            this._ProductoServices = new StockProductoServices();
        }

        /// <summary>
        /// Usamos una propiedad estatica para acceder a la informacion del singleton 
        /// </summary>
        public static CrearModificarProducto FCrearModificarProducto
        {
            get { return _fCrearModificarProducto; }
            set { _fCrearModificarProducto = value; }
        }

        /// <summary>
        /// Hereda el evento Load del FormBase el cual es el padre del CrearModificarProducto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            // Units are bound before CargaDatosParaModificar runs, so that setting
            // cmbUnidades.SelectedValue can match an item in the list.
            base.FormBase_Load(sender, e);
            AsignarEventosAyudaBusqueda();
            CargaDatosUnidades();
            // In create mode the fields stay disabled until a new code is typed.
            if (Modificar) { CargaDatosParaModificar(); HabilitaDeshabiltaControles(); }
        }

        private void HabilitaDeshabiltaControles()
        {
            // Example: a value of 3 enables only txtPrecio; the code box stays disabled because
            // CargaDatosParaModificar turned it off.
            switch (OpcionesModificacion)
            {
                case 1:
                    cmbUnidades.Enabled = true;
                    break;
                case 2:
                    chkActivo.Enabled = true;
                    break;
                case 3:
                    txtPrecio.Enabled = true;
                    break;
            }
        }


        /// <summary>
        /// Hereda el evento FormClosing del FormBase el cual es el padre del CrearModificarProducto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless cancelled, including after a successful save, the Productos list is reloaded
            // with an empty filter while its CargaInicial is false, then the flag is set back to
            // true.
            if (!_Cancelar) { Productos.FProductos.CargaInicial = false;Productos.FProductos.ObtenerDatos(""); Productos.FProductos.CargaInicial = true; }
            ayudaBusqueda.Close();
            Formularios.Productos.FProductos.Visible = true;
        }

        /// <summary>
        /// Evento del boton Grabar, aqui se realizara el guardado o modificacion del producto segun corresponda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fbtnGrabar_Click(object sender, EventArgs e)
        {
            // GrabarDatos runs only when code, price and name are all non-blank.
            if (ValidarDatos()) GrabarDatos();
        }

        private void fbtnCancelar_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close so that FormBase_FormClosing skips the reload.
            _Cancelar = true;
            Close();
        }

        private void fbtnBusqueda_Click(object sender, EventArgs e)
        {
            // Products are mapped to Codigo/Nombre rows for the dialog, which opens as an MDI
            // child; this form stays disabled until the dialog's accept or cancel re-enables it.
            ayudaBusqueda.AyudaBusquedaDtos = _ProductoServices.ObtenerBusqueda(1, false, "").Select(x => new AyudaBusquedaDto { Codigo = x.StockProductoId, Nombre = x.Nombre }).ToList();
            UtilFunciones.EjecutarFormHijo(MdiParent, ayudaBusqueda, false);
            Enabled = false;
        }

        private void fbtnAyudaBusquedaAceptar_Click(object sender, EventArgs e)
        {
            LlenarDatosAydaBusqueda();
        }

        private void fbtnAyudaBusquedaCancelar_Click(object sender, EventArgs e)
        {
            // Re-enables the form, hides the dialog and resets all lookup state, clearing code,
            // name and price.
            Enabled = true;
            AyudaBusqueda.FAyudaBusqueda.Hide();
            _Encontrado = false;
            _CodigoAyudaBusqueda = "";
            LimpiarNombre();
            _ProductoDto = null;
        }

        private void fbtnAyudaBusquedaSalir_Click(object sender, EventArgs e)
        {
            // The dialog's close button ends the same way as its cancel button.
            fbtnAyudaBusquedaCancelar_Click(sender, e);
        }

        private void AsignarEventosAyudaBusqueda()
        {
            ayudaBusqueda.fbtnAyudaBusquedaAceptar.Click += fbtnAyudaBusquedaAceptar_Click;
            ayudaBusqueda.fbtnAyudaBusquedaSalir.Click += fbtnAyudaBusquedaCancelar_Click;
            ayudaBusqueda.fbtnClose.Click += fbtnAyudaBusquedaSalir_Click;
        }

        private void LlenarDatosAydaBusqueda()
        {
            try
            {
                // The code is read from the first cell of the current row; any exception,
                // including one from a null cell, is caught below and shown with type 1.
                if (AyudaBusqueda.FAyudaBusqueda.dgwDatos.CurrentRow != null)
                {
                    _CodigoAyudaBusqueda = AyudaBusqueda.FAyudaBusqueda.dgwDatos.Rows[AyudaBusqueda.FAyudaBusqueda.dgwDatos.CurrentRow.Index].Cells[0].Value.ToString();
                    CargaDatosProductoNuevo(_CodigoAyudaBusqueda);
                    Enabled = true;
                    AyudaBusqueda.FAyudaBusqueda.Hide();
                }
                else
                {
                    _CodigoAyudaBusqueda = "";
                    MostrarMensajes("Debe seleccionar un personal, por favor revise.", 3);
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) is swallowed and replaced by a Tab, which moves focus away and so
            // fires txtCodigo_Leave.
            if ((char)Convert.ToInt16(e.KeyChar) == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            // Blank codes are ignored, and a code already handled is not looked up again until
            // TextChanged resets _Encontrado.
            if (!string.IsNullOrWhiteSpace(txtCodigo.Text))
            {
                if (!_Encontrado)
                {
                    CargaDatosProductoNuevo(txtCodigo.Text.Trim());
                    cmbUnidades.Focus();
                }
            }
        }

        private void txtCodigo_TextChanged(object sender, EventArgs e)
        {
            _Encontrado = false;
        }

        private void CargaDatosParaModificar()
        {
            // The code and the search button are locked so the key cannot change; the other fields
            // stay disabled until HabilitaDeshabiltaControles runs.
            txtCodigo.Enabled = false;
            fbtnBusqueda.Enabled = false;
            txtCodigo.Text = _ProductoDto.StockProductoId;
            txtNombre.Text = _ProductoDto.Nombre;
            chkActivo.Checked = _ProductoDto.Activo;
            cmbUnidades.SelectedValue = (_ProductoDto.UnidadId).ToString();
            txtPrecio.Text = (_ProductoDto.Precio).ToString();
            cmbUnidades.Focus();
        }

        /// <summary>
        /// Aqui se llama al Metodo de guardar o Modificar producto de StockProductoServices para realizar la grabacion o modificacion del Producto
        /// </summary>
        private void GrabarDatos()
        {
            try
            {
                // Success 0 shows message type 2 and closes, which triggers the list reload; any
                // other value shows MensajeError and keeps the form open for correction.
                ResultadoDto resultado = new ResultadoDto();
                StockProductoDto modelo = CargaDatosParaGrabar();
                if (Modificar)
                {
                    resultado = _ProductoServices.Update(modelo);
                }
                else
                {
                    resultado = _ProductoServices.Insert(modelo);
                }

                if (resultado.Success == 0) { MostrarMensajes("", 2); Close(); }
                else
                {
                    MostrarMensajes(resultado.MensajeError, 3);
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Obtiene los datos del producto digitados por el usuario para ser usados en los metodos de guardar o modificar
        /// </summary>
        /// <returns></returns>
        private StockProductoDto CargaDatosParaGrabar()
        {
            // Convert.ToDecimal parses the price with the current culture and throws on text such
            // as "abc", and Convert.ToByte throws for a unit id above 255; GrabarDatos catches
            // both and shows the message. A null SelectedValue converts to 0.
            StockProductoDto modelo = new StockProductoDto()
            {
                StockProductoId = txtCodigo.Text.Trim(),
                Nombre = txtNombre.Text.Trim(),
                Activo = chkActivo.Checked,
                UnidadId =Convert.ToByte(cmbUnidades.SelectedValue),
                Precio=Convert.ToDecimal(txtPrecio.Text),
            };
            return modelo;
        }

        private void CargaDatosUnidades()
        {
            // Only the first argument differs between edit and create mode.
            if (Modificar) _UnidadesDto = _UnidadesServices.ObtenerAyudaBusqueda(false, "");
            else _UnidadesDto = _UnidadesServices.ObtenerAyudaBusqueda(true, "");
            cmbUnidades.DataSource = _UnidadesDto;
            // These names refer to properties of AyudaBusquedaDto.
            cmbUnidades.ValueMember = "Codigo";
            cmbUnidades.DisplayMember = "Nombre";
        }

        /// <summary>
        /// Returns true only when no product has this code. An existing code shows a warning and
        /// clears the fields, and a service exception also returns false, so the caller treats it
        /// like a duplicate.
        /// </summary>
        public bool ValidaProductoExistente(string pCodigo)
        {
            try
            {
                StockProductoDto _Producto = _ProductoServices.ObtenerProductoPorId(pCodigo);
                if (_Producto != null)
                {
                    MostrarMensajes("El Codigo de Producto digitado ya existe en el Sistema, por favor revise.", 3);
                    LimpiarNombre();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// Clearing txtCodigo fires TextChanged, which resets _Encontrado. The price is reset to
        /// "0.00" rather than left empty, so it still passes the required check.
        /// </summary>
        private void LimpiarNombre()
        {

            txtCodigo.Text = "";
            txtNombre.Text = "";
            txtPrecio.Text= "0.00";
        }

        private void CargaDatosProductoNuevo(string pCodigo)
        {
            try
            {
                // After the existence check passes, the code is queried again: a returned product
                // fills the fields, and null means a new code whose inputs are unlocked.
                if (ValidaProductoExistente(pCodigo))
                {
                    _ProductoDto = _ProductoServices.ObtenerProductoPorId(pCodigo);
                    if (_ProductoDto != null)
                    {
                        txtCodigo.Text = _ProductoDto.StockProductoId.ToString();
                        txtNombre.Text = _ProductoDto.Nombre;
                        cmbUnidades.SelectedValue = (_ProductoDto.UnidadId).ToString();
                        _Encontrado = true;
                        cmbUnidades.Focus();
                        // Repaints at once so the loaded values show before further input.
                        Refresh();
                    }
                    else
                    {
                        // A new code: its name, unit, price and active flag are typed here.
                        txtNombre.Enabled = cmbUnidades.Enabled = txtPrecio.Enabled = chkActivo.Enabled = true;
                        // Marks the code as handled so leaving the box again does not query it a
                        // second time.
                        _Encontrado = true;
                        txtNombre.Focus();
                    }
                }
                else
                {
                    LimpiarNombre();
                    _Encontrado = false;
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Valida que los campos obligatorios no esten vacios.
        /// </summary>
        /// <returns></returns>
        private bool ValidarDatos()
        {

            // Checked in the order code, price, name; the first blank field shows its message and
            // stops the check.
            if (!ValidarCampotxtObligatorio(txtCodigo)) return false;
            else if (!ValidarCampotxtObligatorio(txtPrecio)) return false;
            else if (!ValidarCampotxtObligatorio(txtNombre)) return false;
            else return true;
        }


        /// <summary>
        /// Valida que el campo a validar no este vacio.
        /// </summary>
        /// <param name="pCampo"></param>
        /// <returns></returns>
        private bool ValidarCampotxtObligatorio(TextBox pCampo)
        {
            // The three-character prefix is stripped from the control name for the message, e.g.
            // "txtPrecio" becomes "Precio".
            if (string.IsNullOrWhiteSpace(pCampo.Text)) { MostrarMensajes("El campo " + pCampo.Name.Substring(3, (pCampo.Name.Length) - 3) + " es obligatorio, por favor revise.", 3); return false; }
            else return true;
        }

        private void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The code box upper-cases input and allows 10 characters; name, unit, price and active
        /// start disabled and are unlocked by a lookup or the edit option; the search button starts
        /// hidden. SetChildIndex(…, 0) brings each control in turn to the front.
        /// </summary>
        private void InitializeComponent()
        {
            this.fbtnBusqueda = new IconButton();
            this.lblPasword = new Label();
            this.txtPrecio = new TextBox();
            this.lblSucursal = new Label();
            this.cmbUnidades = new ComboBox();
            this.fbtnCancelar = new IconButton();
            this.fbtnGrabar = new IconButton();
            this.label1 = new Label();
            this.lblActivo = new Label();
            this.chkActivo = new CheckBox();
            this.lblNombre = new Label();
            this.txtNombre = new TextBox();
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.pnlTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new Point(0, 295);
            this.pnlInferior.Size = new Size(406, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new Point(406, 0);
            this.pnlLateralDerecha.Size = new Size(2, 297);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new Size(378, 24);
            this.mLblTitulo.Text = "Creacion/Modificacion Producto";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new Size(406, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new Point(378, 0);
            // 
            // fbtnBusqueda
            // 
            this.fbtnBusqueda.FlatAppearance.BorderColor = Color.FromArgb(45, 60, 100);
            this.fbtnBusqueda.ForeColor = Color.FromArgb(45, 60, 100);
            this.fbtnBusqueda.IconChar = IconChar.Search;
            this.fbtnBusqueda.IconColor = Color.FromArgb(45, 60, 100);
            this.fbtnBusqueda.IconFont = IconFont.Regular;
            this.fbtnBusqueda.IconSize = 16;
            this.fbtnBusqueda.Location = new Point(290, 30);
            this.fbtnBusqueda.Name = "fbtnBusqueda";
            this.fbtnBusqueda.Padding = new Padding(1, 2, 0, 0);
            this.fbtnBusqueda.Size = new Size(25, 25);
            this.fbtnBusqueda.TabIndex = 34;
            this.fbtnBusqueda.TextAlign = ContentAlignment.BottomCenter;
            this.fbtnBusqueda.UseVisualStyleBackColor = false;
            this.fbtnBusqueda.Visible = false;
            this.fbtnBusqueda.Click += new EventHandler(this.fbtnBusqueda_Click);
            // 
            // lblPasword
            // 
            this.lblPasword.AutoSize = true;
            this.lblPasword.ForeColor = Color.FromArgb(45, 60, 100);
            this.lblPasword.Location = new Point(12, 193);
            this.lblPasword.Name = "lblPasword";
            this.lblPasword.Size = new Size(38, 13);
            this.lblPasword.TabIndex = 48;
            this.lblPasword.Text = "Precio";
            // 
            // txtPrecio
            // 
            this.txtPrecio.Enabled = false;
            this.txtPrecio.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtPrecio.Location = new Point(12, 209);
            this.txtPrecio.MaxLength = 70;
            this.txtPrecio.Name = "txtPrecio";
            this.txtPrecio.Size = new Size(148, 22);
            this.txtPrecio.TabIndex = 39;
            this.txtPrecio.UseSystemPasswordChar = false;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = Color.FromArgb(45, 60, 100);
            this.lblSucursal.Location = new Point(8, 139);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new Size(45, 13);
            this.lblSucursal.TabIndex = 47;
            this.lblSucursal.Text = "Unidad";
            // 
            // cmbUnidades
            // 
            this.cmbUnidades.BackColor = SystemColors.ButtonFace;
            this.cmbUnidades.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUnidades.Enabled = false;
            this.cmbUnidades.FlatStyle = FlatStyle.Flat;
            this.cmbUnidades.ForeColor = Color.FromArgb(45, 60, 100);
            this.cmbUnidades.FormattingEnabled = true;
            this.cmbUnidades.Location = new Point(12, 155);
            this.cmbUnidades.MaxDropDownItems = 10;
            this.cmbUnidades.Name = "cmbUnidades";
            this.cmbUnidades.Size = new Size(175, 21);
            this.cmbUnidades.TabIndex = 37;
            this.cmbUnidades.SelectedIndexChanged += new EventHandler(this.cmbSucursales_SelectedIndexChanged);
            // 
            // fbtnCancelar
            // 
            this.fbtnCancelar.BackColor = SystemColors.Window;
            this.fbtnCancelar.Cursor = Cursors.Hand;
            this.fbtnCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(89, 107, 122);
            this.fbtnCancelar.FlatStyle = FlatStyle.Flat;
            this.fbtnCancelar.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.fbtnCancelar.ForeColor = Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconChar = IconChar.SignOutAlt;
            this.fbtnCancelar.IconColor = Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconFont = IconFont.Regular;
            this.fbtnCancelar.IconSize = 22;
            this.fbtnCancelar.ImageAlign = ContentAlignment.TopCenter;
            this.fbtnCancelar.Location = new Point(257, 255);
            this.fbtnCancelar.Margin = new Padding(4, 3, 4, 3);
            this.fbtnCancelar.Name = "fbtnCancelar";
            this.fbtnCancelar.Padding = new Padding(4, 1, 0, 0);
            this.fbtnCancelar.Size = new Size(97, 26);
            this.fbtnCancelar.TabIndex = 42;
            this.fbtnCancelar.Text = "&Cancelar";
            this.fbtnCancelar.TextAlign = ContentAlignment.TopCenter;
            this.fbtnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.fbtnCancelar.UseVisualStyleBackColor = false;
            this.fbtnCancelar.Click += new EventHandler(this.fbtnCancelar_Click);
            // 
            // fbtnGrabar
            // 
            this.fbtnGrabar.BackColor = SystemColors.Window;
            this.fbtnGrabar.Cursor = Cursors.Hand;
            this.fbtnGrabar.FlatStyle = FlatStyle.Flat;
            this.fbtnGrabar.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.fbtnGrabar.ForeColor = Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconChar = IconChar.Save;
            this.fbtnGrabar.IconColor = Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconFont = IconFont.Regular;
            this.fbtnGrabar.IconSize = 22;
            this.fbtnGrabar.ImageAlign = ContentAlignment.TopCenter;
            this.fbtnGrabar.Location = new Point(71, 255);
            this.fbtnGrabar.Margin = new Padding(4, 3, 4, 3);
            this.fbtnGrabar.Name = "fbtnGrabar";
            this.fbtnGrabar.Padding = new Padding(4, 1, 0, 0);
            this.fbtnGrabar.Size = new Size(84, 26);
            this.fbtnGrabar.TabIndex = 41;
            this.fbtnGrabar.Text = "&Grabar";
            this.fbtnGrabar.TextAlign = ContentAlignment.TopCenter;
            this.fbtnGrabar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.fbtnGrabar.UseVisualStyleBackColor = false;
            this.fbtnGrabar.Click += new EventHandler(this.fbtnGrabar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.label1.ForeColor = Color.FromArgb(45, 60, 100);
            this.label1.Location = new Point(314, 98);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 21);
            this.label1.TabIndex = 46;
            this.label1.Text = "*";
            // 
            // lblActivo
            // 
            this.lblActivo.AutoSize = true;
            this.lblActivo.ForeColor = Color.FromArgb(45, 60, 100);
            this.lblActivo.Location = new Point(246, 139);
            this.lblActivo.Name = "lblActivo";
            this.lblActivo.Size = new Size(38, 13);
            this.lblActivo.TabIndex = 45;
            this.lblActivo.Text = "Activo";
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.Enabled = false;
            this.chkActivo.ForeColor = Color.FromArgb(45, 60, 100);
            this.chkActivo.Location = new Point(257, 162);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new Size(15, 14);
            this.chkActivo.TabIndex = 40;
            this.chkActivo.UseVisualStyleBackColor = true;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.ForeColor = Color.FromArgb(45, 60, 100);
            this.lblNombre.Location = new Point(10, 85);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new Size(47, 13);
            this.lblNombre.TabIndex = 44;
            this.lblNombre.Text = "Articulo";
            // 
            // txtNombre
            // 
            this.txtNombre.Enabled = false;
            this.txtNombre.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtNombre.Location = new Point(12, 101);
            this.txtNombre.MaxLength = 100;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new Size(296, 22);
            this.txtNombre.TabIndex = 36;
            this.txtNombre.WordWrap = false;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.ForeColor = Color.FromArgb(45, 60, 100);
            this.lblCodigo.Location = new Point(12, 33);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(45, 13);
            this.lblCodigo.TabIndex = 43;
            this.lblCodigo.Text = "Codigo";
            // 
            // txtCodigo
            // 
            this.txtCodigo.CharacterCasing = CharacterCasing.Upper;
            this.txtCodigo.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtCodigo.Location = new Point(12, 49);
            this.txtCodigo.MaxLength = 10;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(82, 22);
            this.txtCodigo.TabIndex = 35;
            this.txtCodigo.TextChanged += new EventHandler(this.txtCodigo_TextChanged);
            this.txtCodigo.KeyPress += new KeyPressEventHandler(this.txtCodigo_KeyPress);
            this.txtCodigo.Leave += new EventHandler(this.txtCodigo_Leave);
            // 
            // CrearModificarProducto
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(408, 297);
            this.Controls.Add(this.fbtnBusqueda);
            this.Controls.Add(this.lblPasword);
            this.Controls.Add(this.txtPrecio);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.cmbUnidades);
            this.Controls.Add(this.fbtnCancelar);
            this.Controls.Add(this.fbtnGrabar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblActivo);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Name = "CrearModificarProducto";
            this.Text = "CrearModificarUsuario";
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.txtCodigo, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            this.Controls.SetChildIndex(this.txtNombre, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.chkActivo, 0);
            this.Controls.SetChildIndex(this.lblActivo, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.fbtnGrabar, 0);
            this.Controls.SetChildIndex(this.fbtnCancelar, 0);
            this.Controls.SetChildIndex(this.cmbUnidades, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.txtPrecio, 0);
            this.Controls.SetChildIndex(this.lblPasword, 0);
            this.Controls.SetChildIndex(this.fbtnBusqueda, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
