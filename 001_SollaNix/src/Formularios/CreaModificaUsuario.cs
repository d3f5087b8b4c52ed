/*
 * Lets the user create a system user from a personnel code, or edit an existing user, and saves it
 * through the users repository. When the form is shown, it loads the active branches and profiles
 * into the two combos; if Modificar is set, it then fills the fields from UsuarioDto, so the
 * caller sets both before showing the form. For a new user, the code typed in txtCodigo or picked
 * in the search help is checked against existing users and personnel. _Encontrado records whether
 * the current code is already resolved. Saving builds a UsuarioDto from the controls and calls
 * update or insert depending on Modificar.
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class CreaModificaUsuario : FormBase
    {
        /// <summary>
        /// The services do the synchronous user and personnel lookups. The repositories return the
        /// branch and profile lists and perform the save.
        /// </summary>
        private readonly IUsuariosServices _UsuariosServices;
        private readonly IPersonalServices _PersonalServices;

        /// <summary>
        /// All three repositories share Principal.HttpClient and are created in the constructor.
        /// </summary>
        private SollaNix.Repositorio.Interfaces.Configuraciones.ISucursalesRepositorio _SucursalesRepositorio;
        private SollaNix.Repositorio.Interfaces.IPerfilesRepositorio _PerfilesRepositorio;
        private SollaNix.Repositorio.Interfaces.IUsuariosRepositorio _UsuariosRepositorio;

        /// <summary>
        /// Must be non-null when Modificar is true, because CargaDatosParaModificar reads every
        /// field from it. Unchecking the password box also restores its Password.
        /// </summary>
        public UsuarioDto UsuarioDto = null;
        public bool Modificar = false;
        /// <summary>
        /// Read by HabilitaDeshabiltaControles, where values 1 to 3 each enable one control and 0
        /// or any other value enables nothing.
        /// </summary>
        public byte OpcionesModificacion = 0; //0 modificacion general, 1 modificacion de sucursal, 2 modificacion de activo (inactivo), 3 modificacion de password

        /// <summary>
        /// Personnel record last loaded for a new user. It is cleared when the search help is
        /// cancelled.
        /// </summary>
        private PersonalDto _PersonalDto = null;
        private List<SucursalBusquedaDto> _SucursalesDto = null;
        private List<PerfilesDto> _PerfilesDto = null;

        /// <summary>
        /// True once the current code is resolved, either loaded for editing or found as personnel.
        /// Any edit of txtCodigo resets it, and txtCodigo_Leave looks the code up only while it is
        /// false.
        /// </summary>
        private bool _Encontrado = false;
        private bool _Cancelar = false;

        /// <summary>
        /// Code taken from the first cell of the selected search-help row. It is emptied when
        /// nothing is selected or the search is cancelled.
        /// </summary>
        private string _CodigoAyudaBusqueda = "";

        /// <summary>
        /// A single search-help instance is reused for every search, and its buttons are wired in
        /// FormBase_Load.
        /// </summary>
        private readonly AyudaBusqueda ayudaBusqueda = new AyudaBusqueda();

        /// <summary>
        /// Controls are built before the services and repositories. No data is loaded until the
        /// Shown event.
        /// </summary>
        public CreaModificaUsuario()
        {
            InitializeComponent();

            _UsuariosServices = new UsuariosServices();
            _PersonalServices = new PersonalServices();
            _SucursalesRepositorio = new SollaNix.Repositorio.SucursalesRepositorio(Principal.HttpClient);
            _PerfilesRepositorio = new SollaNix.Repositorio.PerfilesRepositorio(Principal.HttpClient);
            _UsuariosRepositorio = new SollaNix.Repositorio.UsuariosRepositorio(Principal.HttpClient);
        }

        private static CreaModificaUsuario _fCreaModificaUsuario = null;
        public static CreaModificaUsuario FCreaModificaUsuario
        {
            get { return _fCreaModificaUsuario; }
            set { _fCreaModificaUsuario = value; }
        }

        #region eventos

        /// <summary>
        /// The search-help buttons are wired here, once per load, after the base load has run.
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            AsignarEventosAyudaBusqueda();
        }

        /// <summary>
        /// Branches and profiles are bound before CargaDatosParaModificar so that setting
        /// SelectedValue on the combos can find matching items. Being an async void event handler,
        /// it catches every failure here and shows it as a type 1 message.
        /// </summary>
        private async void CreaModificaUsuario_Shown(object sender, EventArgs e)
        {
            try
            {
                await CargaDatosSucursales();
                await CargaDatosPerfil();

                // When editing, the name is locked here, and CargaDatosParaModificar locks the
                // code box and the search button.
                if (Modificar)
                {
                    txtNombre.Enabled = false;

                    CargaDatosParaModificar();
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbPerfil_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the password is being changed, both boxes must match exactly (ordinal comparison)
        /// before saving. Otherwise the boxes are not compared, because CargaDatosParaGrabar sends
        /// the marker text instead of a password.
        /// </summary>
        private async void fbtnGrabar_Click(object sender, EventArgs e)
        {
            if (chkModificaPassword.Checked)
            {
                if (txtPassword.Text != txtConfirmarPassword.Text)
                {
                    MostrarMensajes("La confirmacion de Password no coincide. Registre nuevamente el password", 1);
                }
                else
                    await GrabarDatos();
            }
            else
            {
                await GrabarDatos();
            }

        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the search help with the personnel list as a child of the MDI parent and disables
        /// this form. The search help's accept or cancel handlers enable it again.
        /// </summary>
        private void fbtnBusqueda_Click(object sender, EventArgs e)
        {
            ayudaBusqueda.AyudaBusquedaDtos = _PersonalServices.ObtenerAyudaBusquedaNoSisitema(true, "");
            UtilFunciones.EjecutarFormHijo(MdiParent, ayudaBusqueda, false);
            Enabled = false;
        }
        /// <summary>
        /// Checking clears both boxes, so the new password must be typed twice. Unchecking hides
        /// the confirmation and restores the stored password, or empty text when UsuarioDto is
        /// null.
        /// </summary>
        private void chkModificaPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (chkModificaPassword.Checked)
            {
                lblConfirmaPass.Visible = true;
                txtConfirmarPassword.Visible = true;
                txtConfirmarPassword.Text = "";
                txtPassword.Text = "";
            }
            else
            {
                lblConfirmaPass.Visible = false;
                txtConfirmarPassword.Visible = false;
                txtPassword.Text = UsuarioDto?.Password ?? "";
                txtConfirmarPassword.Text = "";
            }
        }

        /// <summary>
        /// Enter (char 13) is swallowed and sent as Tab, so focus leaves the box and
        /// txtCodigo_Leave runs the lookup.
        /// </summary>
        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Blank codes and already resolved codes are skipped. Example: typing "AB12" clears
        /// _Encontrado through TextChanged, and leaving the box looks it up. On success _Encontrado
        /// becomes true, so tabbing back in and out again does not repeat the lookup.
        /// </summary>
        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtCodigo.Text))
            {

                if (_Encontrado == false)
                {
                    CargaDatosUsuarioNuevo(txtCodigo.Text.Trim());
                    cmbSucursales.Focus();
                }
            }
        }

        private void txtCodigo_TextChanged(object sender, EventArgs e)
        {
            _Encontrado = false;
        }

        private void HabilitaDeshabiltaControles()
        {
            switch (OpcionesModificacion)
            {
                case 1: //Modificacion de Sucursal
                    cmbSucursales.Enabled = true;
                    break;
                case 2: //Modificacion de Activo
                    chkActivo.Enabled = true;
                    break;
                case 3: //Modificacion de password
                    txtPassword.Enabled = true;
                    txtConfirmarPassword.Enabled = false;
                    break;
            }
        }

        #region eventos ayuda busqueda
        private void fbtnAyudaBusquedaAceptar_Click(object sender, EventArgs e)
        {
            LlenarDatosAydaBusqueda();
        }
        /// <summary>
        /// Re-enables this form, hides the shared search help, and resets the code, name and loaded
        /// personnel record.
        /// </summary>
        private void fbtnAyudaBusquedaCancelar_Click(object sender, EventArgs e)
        {
            Enabled = true;
            AyudaBusqueda.FAyudaBusqueda.Hide();
            _Encontrado = false;
            _CodigoAyudaBusqueda = "";
            LimpiarUserNombre();
            _PersonalDto = null;
        }
        /// <summary>
        /// The search help's close button takes the same cancel path.
        /// </summary>
        private void fbtnAyudaBusquedaSalir_Click(object sender, EventArgs e)
        {
            fbtnAyudaBusquedaCancelar_Click(sender, e);
        }

        private void AsignarEventosAyudaBusqueda()
        {
            ayudaBusqueda.fbtnAyudaBusquedaAceptar.Click += new EventHandler(fbtnAyudaBusquedaAceptar_Click);
            ayudaBusqueda.fbtnAyudaBusquedaSalir.Click += new EventHandler(fbtnAyudaBusquedaCancelar_Click);
            ayudaBusqueda.fbtnClose.Click += new EventHandler(fbtnAyudaBusquedaSalir_Click);
        }

        /// <summary>
        /// Reads the grid through the static FAyudaBusqueda instance. The form is re-enabled only
        /// when a row is current; otherwise the search help stays open with a type 3 warning. A
        /// null first cell throws, and the exception is shown as type 1.
        /// </summary>
        private void LlenarDatosAydaBusqueda()
        {
            try
            {
                if (AyudaBusqueda.FAyudaBusqueda.dgwDatos.CurrentRow != null)
                {
                    _CodigoAyudaBusqueda = AyudaBusqueda.FAyudaBusqueda.dgwDatos.Rows[AyudaBusqueda.FAyudaBusqueda.dgwDatos.CurrentRow.Index].Cells[0].Value.ToString();
                    CargaDatosUsuarioNuevo(_CodigoAyudaBusqueda);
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
        #endregion eventos ayudaBusqueda
        #endregion eventos

        #region metodos

        /// <summary>
        /// The combos are selected by value, so their lists must already be bound, which the Shown
        /// handler does first.
        /// </summary>
        private void CargaDatosParaModificar()
        {
            txtCodigo.Enabled = false;
            fbtnBusqueda.Enabled = false;
            txtCodigo.Text = UsuarioDto.UsuarioId;
            // Set after the code, whose TextChanged clears it, so leaving the code box does not
            // look the user up as a new one.
            _Encontrado = true;
            txtNombre.Text = UsuarioDto.Nombre;
            chkActivo.Checked = UsuarioDto.Activo;
            cmbSucursales.SelectedValue = Convert.ToInt32(UsuarioDto.SucursalId);
            cmbPerfil.SelectedValue = Convert.ToInt32(UsuarioDto.PerfilId);
            dtpFechaRegistro.Value = UsuarioDto.FechaRegistro;
            // The stored password is sent back on save only when the modify-password box is
            // checked.
            txtPassword.Text = UsuarioDto.Password;
            cmbSucursales.Focus();
        }

        /// <summary>
        /// Returns true whenever the call completes, even if the server rejects the data, and false
        /// only on an exception. A null repository result is replaced by a new ResultadoDto.
        /// Success 0 shows a type 2 message and closes the form; any other value shows MensajeError
        /// as type 3.
        /// </summary>
        private async Task<bool> GrabarDatos()
        {
            try
            {

                var res = new ResultadoDto();
                var usuario = CargaDatosParaGrabar();
                if (Modificar)
                {
                    res = await _UsuariosRepositorio.UpdateUsuarioPerfilAsync(usuario) ?? res;
                }
                else
                {
                    res = await _UsuariosRepositorio.InsertAsync(usuario, true) ?? res;
                }

                if (res.Success == 0)
                {
                    MostrarMensajes("", 2);
                    Close();
                }
                else MostrarMensajes(res.MensajeError, 3);

                return true;
            }
            catch (Exception e)
            {
                MostrarMensajes(e.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// Convert.ToByte throws for ids outside 0 to 255, and GrabarDatos reports that. A
        /// placeholder item left selected gives id 0. With the password box unchecked, the literal
        /// "NoModificar" is sent in place of the password.
        /// </summary>
        private UsuarioDto CargaDatosParaGrabar()
        {
            var userDto = new UsuarioDto
            {
                UsuarioId = txtCodigo.Text.Trim(),
                Nombre = txtNombre.Text.Trim(),
                Activo = chkActivo.Checked,
                SucursalId = Convert.ToByte(cmbSucursales.SelectedValue),
                Password = chkModificaPassword.Checked ? txtPassword.Text : "NoModificar",
                FechaRegistro = dtpFechaRegistro.Value,
                PerfilId = Convert.ToByte(cmbPerfil.SelectedValue),
            };

            return userDto;
        }

        private async Task<bool> CargaDatosSucursales()
        {
            cmbSucursales.SelectedIndexChanged -= new EventHandler(cmbSucursales_SelectedIndexChanged);
            _SucursalesDto = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);
            SucursalBusquedaDto SucAddnew = new SucursalBusquedaDto() { SucursalId = 0, Nombre = "-- Todos --" };
            _SucursalesDto.Add(SucAddnew);
            _SucursalesDto = _SucursalesDto.OrderBy(x => x.SucursalId).ToList();

            if (_SucursalesDto != null)
            {
                cmbSucursales.DataSource = _SucursalesDto;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
            }
            cmbSucursales.SelectedIndexChanged += new EventHandler(cmbSucursales_SelectedIndexChanged);


            return true;
        }

        /// <summary>
        /// Same pattern as the branches, using a "-- Ninguno --" profile with id 0.
        /// </summary>
        private async Task<bool> CargaDatosPerfil()
        {
            cmbPerfil.SelectedIndexChanged -= new EventHandler(cmbPerfil_SelectedIndexChanged);
            _PerfilesDto = await _PerfilesRepositorio.PerfilListaActivoAsync<PerfilesDto>(true);
            PerfilesDto PerfilAddnew = new PerfilesDto() { PerfilId = 0, Nombre = "-- Ninguno --" };
            _PerfilesDto.Add(PerfilAddnew);
            _PerfilesDto = _PerfilesDto.OrderBy(x => x.PerfilId).ToList();

            if (_PerfilesDto != null)
            {
                cmbPerfil.DataSource = _PerfilesDto;
                cmbPerfil.ValueMember = "PerfilId";
                cmbPerfil.DisplayMember = "Nombre";
            }
            cmbPerfil.SelectedIndexChanged += new EventHandler(cmbPerfil_SelectedIndexChanged);


            return true;
        }

        /// <summary>
        /// Passes only when the code is not already a user and exists as personnel. Either failure
        /// shows a type 3 warning and clears the code and name. An exception is shown and counts as
        /// a failure.
        /// </summary>
        public bool ValidaUsuarioExistente(string pCodigo)
        {
            try
            {
                var usuarioDto = _UsuariosServices.ObtenerUsuarioPorId(pCodigo);
                if (usuarioDto != null)
                {
                    MostrarMensajes("El Codigo de Personal digitado ya es Usuario del Sistema, por favor revise.", 3);
                    LimpiarUserNombre();
                    return false;
                }

                var personalDto = _PersonalServices.ObtenerPersonalPorId(pCodigo);
                if (personalDto == null)
                {
                    MostrarMensajes("El Codigo de Personal digitado no existe, por favor revise.", 3);
                    LimpiarUserNombre();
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
        /// Clearing txtCodigo fires TextChanged, which also resets _Encontrado.
        /// </summary>
        private void LimpiarUserNombre()
        {
            txtCodigo.Text = "";
            txtNombre.Text = "";
        }

        /// <summary>
        /// Fills the code, the full name (Nombre, Paterno and Materno joined by spaces) and the
        /// personnel's branch. _Encontrado is set after txtCodigo.Text because assigning the code
        /// fires TextChanged, which clears it.
        /// </summary>
        private void CargaDatosUsuarioNuevo(string pCodigo)
        {
            try
            {
                if (ValidaUsuarioExistente(pCodigo))
                {
                    _PersonalDto = _PersonalServices.ObtenerPersonalPorId(pCodigo);
                    if (_PersonalDto != null)
                    {
                        txtCodigo.Text = _PersonalDto.PersonalId.ToString();
                        txtNombre.Text = _PersonalDto.Nombre + " " + _PersonalDto.Paterno + " " + _PersonalDto.Materno;
                        cmbSucursales.SelectedValue = Convert.ToInt32(_PersonalDto.SucursalId);
                        _Encontrado = true;
                        cmbSucursales.Focus();
                        this.Refresh();
                    }
                    else
                    {
                        LimpiarUserNombre();
                        _Encontrado = false;
                        MostrarMensajes("El Codigo de personal no existe, por favor revise.", 3);
                        fbtnBusqueda.Focus();
                    }
                }
                else
                {
                    LimpiarUserNombre();
                    _Encontrado = false;
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Stops at the first blank field, checking code, then password, then confirmation, and
        /// shows the message for that box.
        /// </summary>
        private bool ValidarDatos()
        {
            if (!ValidarCampotxtObligatorio(txtCodigo)) return false;
            if (!ValidarCampotxtObligatorio(txtPassword)) return false;
            if (!ValidarCampotxtObligatorio(txtConfirmarPassword)) return false;

            return true;
        }

        /// <summary>
        /// The message uses the control name without its three-letter prefix; for example,
        /// "txtPassword" gives "Password".
        /// </summary>
        private bool ValidarCampotxtObligatorio(TextBox pCampo)
        {
            if (string.IsNullOrWhiteSpace(pCampo.Text))
            {
                MostrarMensajes("El campo " + pCampo.Name.Substring(3, pCampo.Name.Length - 3) + " es obligatorio, por favor revise.", 3);
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Uses the same exact comparison as fbtnGrabar_Click, with a different message.
        /// </summary>
        private bool ValidarPassword()
        {
            bool valida = true;
            if (txtPassword.Text != txtConfirmarPassword.Text)
            {
                MostrarMensajes("La confirmacion de Password no es igual al Password, por favor revise.", 3);
                valida = false;
            }
            return valida;
        }
        #endregion metodos

    }
}
