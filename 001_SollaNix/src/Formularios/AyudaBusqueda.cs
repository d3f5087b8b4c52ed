using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SollaNix.FormInterfaces;
using Models;

namespace SollaNix.Formularios
{
    /// <summary>
    /// Search help: lists code and name pairs and filters them by the text typed. Two ways to use
    /// it:
    /// (a) as a dialog (ShowDialog) with FormInterface set: Aceptar, Enter or a double-click
    ///     passes the chosen code to FormInterface.ObternerDatos and closes it;
    /// (b) as an MDI child (UtilFunciones.EjecutarFormHijo) without FormInterface: the caller
    ///     hooks fbtnAyudaBusquedaAceptar, fbtnAyudaBusquedaSalir and fbtnClose, reads
    ///     FAyudaBusqueda.dgwDatos and hides the form, which it shows again later.
    /// </summary>
    public partial class AyudaBusqueda : FormBase
    {
        #region Propiedades

        private List<AyudaBusquedaDto> _AyudaBusquedaDtos;

        /// <summary>
        /// Full list to search. Assigning it (also after the form was hidden and before it is
        /// shown again) reloads the grid with the current filter.
        /// </summary>
        public List<AyudaBusquedaDto> AyudaBusquedaDtos
        {
            get { return _AyudaBusquedaDtos; }
            set
            {
                _AyudaBusquedaDtos = value;
                ObtenerListaDatos();
            }
        }

        /// <summary>
        /// Receives the chosen code in dialog mode.
        /// </summary>
        public IFormAyudaBusqueda FormInterface { get; set; }

        #endregion

        #region FForm

        /// <summary>
        /// The last instance created.
        /// </summary>
        public static AyudaBusqueda FAyudaBusqueda { get; set; }

        #endregion

        #region Inicializacion

        public AyudaBusqueda()
        {
            InitializeComponent();
            // Each new instance replaces the static reference.
            FAyudaBusqueda = this;
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            ObtenerListaDatos();
            ActiveControl = txtBusqueda;
        }

        #endregion

        #region Eventos

        private void txtBusqueda_TextChanged(object sender, EventArgs e)
        {
            ObtenerListaDatos();
        }

        private void txtBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or the down arrow moves to the list.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                dgwDatos.Focus();
            }
        }

        private void dgwDatos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fbtnAyudaBusquedaAceptar.PerformClick();
            }
        }

        private void dgwDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                fbtnAyudaBusquedaAceptar.PerformClick();
        }

        /// <summary>
        /// Registered before any handler of the caller. In dialog mode it hands the code of the
        /// current row to FormInterface and closes; in MDI mode the caller's handler does the work.
        /// </summary>
        private void fbtnAyudaBusquedaAceptar_Click(object sender, EventArgs e)
        {
            if (EsModoMdi())
                return;

            try
            {
                if (dgwDatos.CurrentRow == null || dgwDatos.CurrentRow.Cells[0].Value == null)
                {
                    MostrarMensajes("Debe seleccionar un registro, por favor revise.", 3);
                    return;
                }

                string codigo = dgwDatos.CurrentRow.Cells[0].Value.ToString();
                FormInterface?.ObternerDatos(codigo);
                Cerrar(DialogResult.OK);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void fbtnAyudaBusquedaSalir_Click(object sender, EventArgs e)
        {
            Salir();
        }

        /// <summary>
        /// In MDI mode the form is hidden, not closed, so the caller can show it again.
        /// </summary>
        protected override void fbtnClose_Click(object sender, EventArgs e)
        {
            Salir();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Fills the grid with the rows whose code or name contains the search text (ignoring
        /// case); an empty text shows the whole list.
        /// </summary>
        private void ObtenerListaDatos()
        {
            try
            {
                string filtro = txtBusqueda.Text.Trim();
                List<AyudaBusquedaDto> lista = (_AyudaBusquedaDtos ?? new List<AyudaBusquedaDto>())
                    .Where(x => x != null
                                && (filtro.Length == 0
                                    || Contiene(x.Codigo, filtro)
                                    || Contiene(x.Nombre, filtro)))
                    .ToList();

                dgwDatos.DataSource = lista;
                dgwDatos.Refresh();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private static bool Contiene(string pTexto, string pFiltro)
        {
            return pTexto != null && pTexto.IndexOf(pFiltro, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private bool EsModoMdi()
        {
            return FormInterface == null && !Modal;
        }

        private void Salir()
        {
            if (EsModoMdi())
                Hide();
            else
                Cerrar(DialogResult.Cancel);
        }

        private void Cerrar(DialogResult pResultado)
        {
            // Setting DialogResult ends ShowDialog; a modeless form is closed directly.
            if (Modal)
                DialogResult = pResultado;
            else
                Close();
        }

        #endregion
    }
}
