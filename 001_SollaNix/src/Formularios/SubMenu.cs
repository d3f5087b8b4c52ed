/*
 * Builds a tree menu of the options under FMain.CodigoPadreMenu and opens the one the user
 * double-clicks. On load, the option list is fetched from the options service into
 * _MenuOpcionesDtos, and ArmaArbol turns it into nodes under a single root titled with the form's
 * Tag. A double-click runs AbrirFormulario. It opens a node only when the node has a Tag and its
 * Name matches an entry in FMain.AccesosUsuarioDtos. Both services take FMain.Token at
 * construction, so the token must already be set before the form is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using SollaNix.Herramientas;
using Models;
using static SollaNix.Formularios.Principal;
using static SollaNix.Herramientas.UtilFunciones;
namespace SollaNix.Formularios
{
    // ReSharper disable once UnusedMember.Global
    public partial class SubMenu : FormBase
    {
        #region Declaracion de Variables
        // Formulario;
        public static SubMenu FSubMenu;

        /// <summary>
        /// Supplies the option list for the tree; its Token is set in the constructor before any
        /// call.
        /// </summary>
        private readonly IArbolOpcionesServices _ArbolOpcionesServices;
        private readonly ISfe_CatalogosServices _CatalogosServices;

        /// <summary>
        /// Stays null until the load succeeds; ArmaArbol passes it whole to CrearNodosMenuArbol.
        /// </summary>
        private List<MenuOpcionesDto> _MenuOpcionesDtos;
        #endregion
        #region Inicializacion
        public SubMenu()
        {
            InitializeComponent();
            // The static field always points at the most recently constructed instance.
            FSubMenu = this;
            _ArbolOpcionesServices = new ArbolOpcionesServices();
            _CatalogosServices = new CatalogosServices();

            _ArbolOpcionesServices.Token = FMain.Token;
            _CatalogosServices.Token = FMain.Token;
        }
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            UtilFunciones.AsignarTema(this);

            // Tag must be set before the form loads; a null Tag throws here, outside the try
            // block.
            mLblTitulo.Text = Tag.ToString();

            try
            {
                // The fetch must come before ArmaArbol, which reads the field. Any failure in
                // either step is shown through MostrarMensajes and leaves the tree unbuilt or
                // partly built.
                _MenuOpcionesDtos = _ArbolOpcionesServices.OpcionesCodigoPadre(FMain.CodigoPadreMenu);
                ArmaArbol(FMain.CodigoPadreMenu);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }
        public override void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Replaces the base closing behaviour with a single step, resetting the main menu
            // panel to 200 pixels wide.
            FMain.pnlMenu.Width = 200;
        }
        #endregion
        #region Eventos y Rutinas
        private void TvwMenu_DoubleClick(object sender, EventArgs e) => AbrirFormulario();
        /// <summary>
        /// Clears the tree and adds one root node whose Name is pCodigoPadre. The root and the full
        /// option list are then handed to CrearNodosMenuArbol.
        /// </summary>
        private void ArmaArbol(string pCodigoPadre)
        {
            tvwMenu.Nodes.Clear();
            var nodoPadre = new TreeNode {Text = mLblTitulo.Text};
            nodoPadre.Name = pCodigoPadre;
            tvwMenu.Nodes.Add(nodoPadre);
            CrearNodosMenuArbol(pCodigoPadre, nodoPadre, tvwMenu, _MenuOpcionesDtos);
         
            tvwMenu.Select();
            tvwMenu.Refresh();
        }
        private void AbrirFormulario()
        {
            // The root node is created without a Tag, so double-clicking it does nothing.
            if (tvwMenu.SelectedNode != null && tvwMenu.SelectedNode.Tag != null && !string.IsNullOrEmpty(tvwMenu.SelectedNode.Tag.ToString()))
            {
                // The node Name carries the option code, which is compared with CodigoAcceso.
                string codigoOpcion = tvwMenu.SelectedNode.Name.ToString();
                AccesosUsuarioDto accesoUsuario = FMain.AccesosUsuarioDtos.FirstOrDefault(x => x.CodigoAcceso == codigoOpcion);
                if (FMain.AccesosUsuarioDtos.Count > 0 && accesoUsuario != null)
                {
                    // Example: code "405" sets OpcionFacOffline to 1 and opens
                    // "EnviaFacturasOffline", and "41002" does the same with 2. Any unlisted code
                    // opens the form named by the node's Tag.
                    switch (codigoOpcion)
                    {
                        case "00001":
                            if (tvwMenu.SelectedNode.Tag.ToString() == "FrmAutorizacionConfirmacionOrdenesCompra 2")
                            {
                                MessageBox.Show("sinAcceso");
                            }
                            else
                                MessageBox.Show("El Usuario no tiene acceso a la opcion elegida, por favor revise.", "Mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            break;
                        case "FrmAutorizacionConfirmacionOrdenesCompra 1":
                            MessageBox.Show("sinAcceso");
                            break;
                        case "FrmBusquedaRecibosCaja 1":
                            MessageBox.Show("sinAcceso");
                            break;
                        case "FrmInicioFacturacionComercial 2":
                            MessageBox.Show("sinAcceso");
                            break;
                        case "FrmInicioFacturacionComercial 1":
                            MessageBox.Show("sinAcceso");
                            break;
                        case "frmNotaVentaComercial 1":
                            MessageBox.Show("sinAcceso");
                            break;
                        case "FrmListadoNotaVentaComercial 1":
                            MessageBox.Show("sinAcceso");
                            break;
                        case "GridReportePedidosSucursalCentralComercial 1":
                            MessageBox.Show("sinAcceso");
                            break;
                        // Shows nothing and opens nothing, but still reaches Hide below.
                        case "FrmDistribucionAlmacenDeposito 1":
                            break;
                        case "FrmDistribucionAlmacenDeposito 2":
                            MostrarMensajes("sinAcceso", 3);
                            break;
                        case "405":
                            {
                                string tagFormulario = tvwMenu.SelectedNode.Tag.ToString();
                                tagFormulario = "EnviaFacturasOffline";
                                OpcionFacOffline = 1;
                                Assembly miAssem = Assembly.GetExecutingAssembly(); AbrirformularioReflexion(tagFormulario, MdiParent, miAssem);
                            }
                            break;
                        case "41002":
                            {
                                string tagFormulario = tvwMenu.SelectedNode.Tag.ToString();
                                tagFormulario = "EnviaFacturasOffline";
                                OpcionFacOffline = 2;
                                Assembly miAssem = Assembly.GetExecutingAssembly(); AbrirformularioReflexion(tagFormulario, MdiParent, miAssem); ;
                            }
                            break;
                        default:
                            Assembly miAssem1 = Assembly.GetExecutingAssembly(); AbrirformularioReflexion(tvwMenu.SelectedNode.Tag.ToString(), MdiParent, miAssem1);
                            break;
                    }
                    // Runs after every matched case, including the ones that only show a message.
                    // The form is hidden, not closed.
                    Hide();
                }
                else if (FMain.AccesosUsuarioDtos.Count > 0)
                {
                    // The user has some accesses, but none matches this option code.
                    MostrarMensajes("Usted no tiene acceso a esta opcion, por favor consulte con el administrador del sistema.", 3);
                }
                else
                {
                    // Reached when the user's access list is empty.
                    MostrarMensajes("Usted no tiene ningun perfil asignado en el Sistema, por favor consulte con el administrador del sistema.", 3);
                }
            }
        }

        #endregion
    }
}
