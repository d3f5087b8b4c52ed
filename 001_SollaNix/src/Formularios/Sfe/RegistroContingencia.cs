/*
 * Shows a branch's CAFC contingency records in a grid and lets the user add a new one or change
 * the date and active flag of an existing one. On Shown, the branch combo is filled first, then
 * the grid is loaded for the selected branch, and changing the branch reloads it. Nuevo and
 * Modificar both open the edit group and set the shared modificar flag, and Modificar also copies
 * the current row into the inputs. Guardar then inserts or updates through the contingency
 * repository, with the record id carried in the hidden lblIdContin text.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Repositorio.Interfaces.Configuraciones;
using SollaNix.Services.Interfaces;
using Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios.Sfe
{
    public partial class RegistroContingencia : FormBase
    {

        #region Constructor

        /// <summary>
        /// Selects the save path in GrabarDatos: false inserts and true updates; only the Nuevo and
        /// Modificar clicks set it.
        /// </summary>
        bool modificar = false;

        public RegistroContingencia()
        {
            InitializeComponent();
            // All repositories share the application-wide Principal.HttpClient instance.
            _SucursalesRepositorio = new SucursalesRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardContingenciaRepositorio = new Sfe_FacturaStandardContingenciaRepositorio(Principal.HttpClient);
        }

        #endregion

        #region Propiedades


        ISucursalesRepositorio _SucursalesRepositorio;
        ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        ISfe_FacturaStandardContingenciaRepositorio _Sfe_FacturaStandardContingenciaRepositorio;
        IConfigRepositorio _ConfigRepositorio;
        ISucursalesServices _SucursalesServices;

        List<SucursalBusquedaDto> _SucursalDtos;
        List<Sfe_CufdDto> _Sfe_CufdDtos;
        FechaServidorDto _FechaServidorDto;
        List<ContingenciaDto> _ContingenciaDtos;


        DateTime FechaInicioCufd;
        DateTime FechaFinCufd;

        #endregion

        #region Load

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The order matters because LlenarDatosContingencia reads cmbSucursales.SelectedValue,
        /// which is only set once the combo has been bound.
        /// </summary>
        private async void FacturaContingencia_Shown(object sender, EventArgs e)
        {
            await LlenarComboSucursales();
            await LlenarDatosContingencia();
        }


        private async void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips a null value and a value whose text is the DataRowView type name, so only a
            // real branch id triggers a reload.
            if (cmbSucursales.SelectedValue != null)
                if (cmbSucursales.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    int CodigoSucursal = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
                    await LlenarDatosContingencia();
                }

        }

        /// <summary>
        /// New records always start active: chkActivo is forced to checked and locked.
        /// </summary>
        private void fbtnNuevo_Click(object sender, EventArgs e)
        {
            modificar = false;
            txtCodigoCafc.Text = "";
            dtpFechaVigencia.Value = DateTime.Now;
            dtpFechaVigencia.Enabled = true;
            gbxContingencia.Enabled = true;
            txtCodigoCafc.Enabled = true;
            chkActivo.Enabled = false;

            chkActivo.Checked = true;
            fbtnGuardar.Visible = true;
            fbtnGuardar.Enabled = true;

        }

        /// <summary>
        /// Expects a current grid row. The cell indexes follow the designer column order: 1 is
        /// ContingenciaId, 2 CodigoCafc, 3 FechaVigencia and 5 Activo, while 0 is the hidden
        /// SucursalId.
        /// </summary>
        private void fbtnModificar_Click(object sender, EventArgs e)
        {
            modificar = true;
            gbxContingencia.Enabled = true;
            // The CAFC code stays read-only on update, so only the validity date and the active
            // flag can change.
            txtCodigoCafc.Enabled = false;
            chkActivo.Enabled = true;
            fbtnGuardar.Visible = true;
            fbtnGuardar.Enabled = true;
            if (modificar)
            {
                var id = dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[1].Value.ToString();

                // The hidden label stores the id that GrabarDatos sends as ContingenciaId.
                lblIdContin.Text = dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[1].Value.ToString();
                txtCodigoCafc.Text = dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[2].Value.ToString();
                // The date goes through its string form, so parsing depends on the current
                // culture.
                dtpFechaVigencia.Value = Convert.ToDateTime(dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[3].Value.ToString());
                chkActivo.Checked = Convert.ToBoolean(dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[5].Value.ToString());
            }
        }

        /// <summary>
        /// Any click on the grid clears the code box, so Guardar will refuse until a row is loaded
        /// again through Modificar.
        /// </summary>
        private void dgwDatos_Click(object sender, EventArgs e)
        {
            // Any click on the grid clears the code box and enables Modificar when a row is current.
            fbtnModificar.Enabled = false;
            txtCodigoCafc.Text = "";
            if (dgwDatos != null && dgwDatos.CurrentRow != null)
            {
                fbtnModificar.Enabled = true;

            }
        }

        private async void fbtnGuardar_Click(object sender, EventArgs e)
        {
            // Only a blank or whitespace-only code is rejected here; the designer caps the text
            // box at 20 characters.
            if (txtCodigoCafc.Text.Trim() == "")
            {
                MostrarMensajes("Digite el codigo CAFC", 1);
                return;
            }

            await GrabarDatos();
        }

        private async Task<bool> GrabarDatos()
        {

            try
            {
                ResultadoDto res = new ResultadoDto();

                // While the label still shows its designer text "IdContingencia", the id is 0;
                // once Modificar has put, for example, "17" there, the id is 17.
                ContingenciaDto RegistroNew = new ContingenciaDto
                {
                    SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString()),
                    ContingenciaId = lblIdContin.Text.Trim() == "IdContingencia" ? 0 : Convert.ToInt32(lblIdContin.Text),
                    CodigoCafc = txtCodigoCafc.Text.Trim(),
                    FechaVigencia = dtpFechaVigencia.Value,
                    FechaRegistro = DateTime.Now,
                    Activo = chkActivo.Checked
                };

                if (modificar)
                {
                    // If the repository returns null, res stays the empty ResultadoDto created
                    // above.
                    res = await _Sfe_FacturaStandardContingenciaRepositorio.UpdateCAFCAsync(RegistroNew, true) ?? res;
                }
                else
                {
                    res = await _Sfe_FacturaStandardContingenciaRepositorio.InsertCAFCAsync(RegistroNew, true) ?? res;
                }

                // A Success of 0 means the save worked: message type 2 is shown and the form
                // closes. Any other value shows the server's MensajeError and leaves the form
                // open.
                if (res.Success == 0)
                {
                    MostrarMensajes("", 2);
                    this.Close();
                }
                else
                    MostrarMensajes(res.MensajeError, 3);

                // Returns true even when the server reports a failure; only an exception returns
                // false.
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Metodos

        private async Task<bool> LlenarComboSucursales()
        {
            // Unhooked while binding so that setting DataSource does not fire a reload before
            // ValueMember is set, then hooked back below.
            cmbSucursales.SelectedIndexChanged -= this.cmbSucursales_SelectedIndexChanged;

            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);

            // A null list leaves the combo unbound.
            if (_SucursalDtos != null)
            {
                cmbSucursales.DataSource = _SucursalDtos;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
            }

            cmbSucursales.SelectedIndexChanged += this.cmbSucursales_SelectedIndexChanged;
            return true;
        }

        private async Task<bool> LlenarDatosContingencia()
        {
            // The grid columns bind to the returned items by DataPropertyName.
            var datos = await _Sfe_FacturaStandardContingenciaRepositorio.GetContingenciaAsync(Convert.ToInt32(cmbSucursales.SelectedValue.ToString()), false);

            if (datos != null)
            {
                dgwDatos.DataSource = datos;
                dgwDatos.Refresh();
            }
            else
            {
                // On a null result the grid keeps whatever it showed before.
                MostrarMensajes("No existen Cafc registrados", 3);
            }

            return true;
        }

        #endregion
    }
}
