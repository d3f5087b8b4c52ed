/*
 * Lets the user pick an item from a list supplied from outside: the whole list is bound to the
 * grid at load, filtered by name as the search text changes, and on Aceptar the selected row's
 * code is passed to FormInterface.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SollaNix.FormInterfaces;
using Models;

namespace SollaNix.Formularios
{
    public partial class FormObtenerListaProductos : FormBase
    {
        #region Propiedades

        public List<AyudaBusquedaDto> AyudaBusquedaDtos;
        /// <summary>
        /// Rebuilt from AyudaBusquedaDtos on each search change; this is what the grid shows.
        /// </summary>
        private List<AyudaBusquedaDto> _AyudaBusquedaDtos;
        public string TituloFormulario;
        public new IFormInterface<StockProductosPrecioDto> FormInterface { get; set; }

        #endregion


        #region FForm
        private static FormObtenerListaProductos _FormObtenerListaProductos;
        public static FormObtenerListaProductos FFormObtenerListaProductos
        {
            get { return _FormObtenerListaProductos; }
            set { _FormObtenerListaProductos = value; }
        }

        #endregion

        #region contructor

        public FormObtenerListaProductos()
        {
            InitializeComponent();
            // Each new instance replaces the shared static reference.
            FFormObtenerListaProductos = this;
        }


        #endregion

    }


}
