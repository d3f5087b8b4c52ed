/*
 * Lists users in a read-only grid and filters them by name as the search box changes. The full
 * list is fetched from the users service only on the first call to ObtenerDatos, when the form
 * loads; after that, every search filters that cached list in memory. The constructor publishes
 * the instance through the static FUsuarios property and creates the service. New and Modify open
 * a create/edit child form under the MDI parent, clear the search box and hide this form.
 */
using SollaNix;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class Usuarios : FormBase
    {
        /// <summary>
        /// Set by the constructor, so FUsuarios refers to the most recently constructed instance.
        /// </summary>
        private static Usuarios fUsuarios;
        private readonly IUsuariosServices _UsuariosServices;
        /// <summary>
        /// Full cached list from the service; the private field below holds the filtered subset
        /// bound to the grid.
        /// </summary>
        public List<UsuarioBusquedaDto> UsuarioBusquedaDto;
        private List<UsuarioBusquedaDto> _UsuarioBusquedaDto;

        /// <summary>
        /// Once true, ObtenerDatos stops calling the service and filters the cached list instead.
        /// </summary>
        public bool CargaInicial = false;

        public Usuarios()
        {
            InitializeComponent();
            FUsuarios = this;
            _UsuariosServices = new UsuariosServices();
        }

        public static Usuarios FUsuarios { get => fUsuarios; set => fUsuarios = value; }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            ObtenerDatos("");
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void fbtnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                CreaModificaUsuario frmCrearModificarUsuario = new CreaModificaUsuario
                {
                    Modificar = false
                };
                UtilFunciones.EjecutarFormHijo(MdiParent, frmCrearModificarUsuario, false);
                // Clearing the text raises TextChanged, so the grid is filtered with "" and shows
                // the whole cached list again.
                txtBusqueda.Text = "";
                Hide();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 3);
            }
        }

        private void fbtnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgwDatos.Rows.Count > 0 && dgwDatos.CurrentRow != null)
                {
                    // Cell 0 is the UsuarioId column, the first one added to the grid; its text is
                    // the key used to fetch the full user.
                    var filaElegida = dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[0].Value.ToString();
                    //PARA TRAER LOS DATOS DE UN SOLO USUARIO
                    UsuarioDto usuarioDto = _UsuariosServices.ObtenerUsuarioPorId(filaElegida);
                    CreaModificaUsuario frmCrearModificarUsuario = new CreaModificaUsuario
                    {
                        Modificar = true,
                        UsuarioDto = usuarioDto,
                    };
                    UtilFunciones.EjecutarFormHijo(MdiParent, frmCrearModificarUsuario, false);

                    txtBusqueda.Text = "";
                    Hide();
                }
                else
                {
                    if (dgwDatos.CurrentRow == null)
                        MostrarMensajes("Debe selecionar un regsitro, por favor revise.", 3);
                    else
                        MostrarMensajes("No existen datos para modificar, por favor revise.", 3);
                }
            }
            catch (Exception ex)
            {
                UtilFunciones.VentanaMessageBox(ex.Message, 1);
            }
        }

        private void txtBusqueda_TextChanged(object sender, EventArgs e)
        {
            ObtenerDatos(txtBusqueda.Text.Trim());
        }

        private void txtBusqueda_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is marked handled and replaced by a Tab keystroke, so focus moves to the next
            // control.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        public void ObtenerDatos(string pFiltro = "")
        {
            try
            {
                // On later calls the match is case-insensitive: "ana" becomes "ANA" and matches a
                // Nombre such as "Mariana".
                if (!CargaInicial)
                {
                    UsuarioBusquedaDto = _UsuariosServices.ObtenerBusqueda(false, pFiltro);
                    _UsuarioBusquedaDto = UsuarioBusquedaDto;
                    CargaInicial = true;
                }
                else
                {
                    string filtro = pFiltro.ToUpper();
                    _UsuarioBusquedaDto = UsuarioBusquedaDto.Where(x => x.Nombre.ToUpper().Contains(filtro)).ToList();
                }
                // The grid columns bind through their DataPropertyName values, so rebinding shows
                // only the matching rows.
                dgwDatos.DataSource = _UsuarioBusquedaDto;
                // se presenta modificado 
                dgwDatos.Refresh();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }
    }
}
