/*
 * Shows countries in a read-only grid: on load, ObtenerPaises fetches the list once through the
 * services layer, and later calls filter that cached list by name as the search text changes. The
 * Nuevo and Modificar buttons open CrearModificarPais as a child of the MDI parent (create mode,
 * or edit mode with the selected country's data), then clear the search and hide this form.
 */
using FontAwesome.Sharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;

namespace SollaNix.Formularios
{
    public partial class Paises : FormBase
    {
        #region atributos
        /// <summary>
        /// Assigned in the constructor, so it points at the most recently built instance.
        /// </summary>
        private static Paises fPais;
        /// <summary>
        /// Stays false until the first load succeeds; after that ObtenerPaises filters in memory
        /// instead of calling the service, so setting it back to false makes the next call fetch
        /// again.
        /// </summary>
        public bool CargaInicialPaises = false;
        private readonly IPaisesServices _PaisesServices;
        /// <summary>
        /// Holds the rows bound to the grid (the current filtered view), while PaisesDto keeps the
        /// full list from the first load.
        /// </summary>
        private List<PaisDto> _PaisesDto;
        public List<PaisDto> PaisesDto;
        #endregion

        #region Constructor
        public Paises()
        {
            InitializeComponent();
            FPais = this;
            _PaisesServices = new PaisesServices();
        }
        #endregion

        #region Properties
        public static Paises FPais { get => fPais; set => fPais = value; }

        #endregion

        #region Métodos

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            // The empty default filter means the first call fetches every country.
            ObtenerPaises();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, filtering the cached list by the trimmed text.
            ObtenerPaises(txtBusqueda.Text.Trim());
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // valida que cuando se presione la tecla enter lo mande a otro control
            if (e.KeyChar == 13) 
            { 
                // saca de foco este control
                e.Handled = true;
                // enviar la tecla tabular para saltar a otro control
                SendKeys.Send("{TAB}"); 
            }
        }

        private void fbtnVerCiudades_Click(object sender, EventArgs e)
        {

        }

        private void fbtnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgwDatos.Rows.Count > 0 && dgwDatos.CurrentRow != null)
                {
                    // Cell 0 is the PaisId column, the first one added to the grid; the code is
                    // used to fetch fresh data for that country.
                    string Codigo = dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[0].Value.ToString();
                    PaisDto PaisDto = _PaisesServices.ObetenerDatosPais(Codigo);
                    CrearModificarPais FrmCrearModificarPais = new CrearModificarPais() { Modificar = true, PaisDto = PaisDto };
                    UtilFunciones.EjecutarFormHijo(MdiParent, FrmCrearModificarPais, false);
                    // Clearing the text fires TextChanged, which refilters with an empty string
                    // and restores the full list before the form is hidden.
                    txtBusqueda.Text = "";
                    this.Hide();

                }
                else
                {
                    if (dgwDatos.CurrentRow == null)
                        UtilFunciones.VentanaMessageBox("Debe selecionar un regsitro, por favor revise.", 3);
                    else
                        UtilFunciones.VentanaMessageBox("No existen datos para modificar, por favor revise.", 3);

                }
            }
            catch (Exception ex)
            {
                UtilFunciones.VentanaMessageBox(ex.Message, 1);
            }

        }

        private void fbtnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                // Create mode passes no PaisDto.
                CrearModificarPais FrmCrearModificarPais = new CrearModificarPais() { Modificar = false };
                UtilFunciones.EjecutarFormHijo(MdiParent, FrmCrearModificarPais, false);
                txtBusqueda.Text = "";
                this.Hide();
            }
            catch (Exception ex)
            {
                UtilFunciones.VentanaMessageBox(ex.Message, 3);
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void ObtenerPaises(string pFiltro = "")
        {
            try
            {
                if (!CargaInicialPaises)
                {
                    PaisesDto = _PaisesServices.ObetenerDatosPaises(false, pFiltro);
                    _PaisesDto = PaisesDto;
                    CargaInicialPaises = true;
                }
                else
                {
                    // Matches case-insensitive substrings against the full cached list, not the
                    // previous result: filter "ar" matches "Argentina" because "ARGENTINA"
                    // contains "AR".
                    _PaisesDto = PaisesDto.Where(x => x.Nombre.ToUpper().Contains(pFiltro.ToUpper())).ToList();
                }

                dgwDatos.DataSource = _PaisesDto;

            }
            catch (Exception E)
            {
                MostrarMensajes(E.Message, 1);
            }

        }

        #endregion

    }
}
