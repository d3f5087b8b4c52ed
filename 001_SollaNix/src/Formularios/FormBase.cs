using System;
using System.Drawing;
using System.Windows.Forms;
using SollaNix.Herramientas;

namespace SollaNix.Formularios
{
    /// <summary>
    /// Base of every form except Principal: a borderless window with its own title bar (title
    /// label and close button), a 2-pixel right and bottom border, Load and FormClosing hooks that
    /// derived forms override, and MostrarMensajes.
    /// </summary>
    public partial class FormBase : Form
    {
        #region Declaracion de Variables

        // Screen position of the cursor and form location when the title-bar drag began.
        private Point _InicioArrastreCursor;
        private Point _InicioArrastreFormulario;
        private bool _Arrastrando;

        #endregion

        #region Inicializacion

        public FormBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load. Derived forms override it and call base.FormBase_Load first.
        /// </summary>
        public virtual void FormBase_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to FormClosing. Derived forms override it without calling base; set e.Cancel to
        /// keep the form open.
        /// </summary>
        public virtual void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The close button closes the form (a dialog ends with DialogResult.Cancel).
        /// </summary>
        protected virtual void fbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pnlTitulo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || WindowState != FormWindowState.Normal)
                return;
            _Arrastrando = true;
            _InicioArrastreCursor = Cursor.Position;
            _InicioArrastreFormulario = Location;
        }

        private void pnlTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_Arrastrando)
                return;
            if ((MouseButtons & MouseButtons.Left) != MouseButtons.Left)
            {
                _Arrastrando = false;
                return;
            }
            // Location is in the parent's coordinates (the MDI area for a child form), so the
            // cursor's screen offset is applied as it is.
            Point cursor = Cursor.Position;
            Location = new Point(_InicioArrastreFormulario.X + cursor.X - _InicioArrastreCursor.X,
                                 _InicioArrastreFormulario.Y + cursor.Y - _InicioArrastreCursor.Y);
        }

        private void pnlTitulo_MouseUp(object sender, MouseEventArgs e)
        {
            _Arrastrando = false;
        }

        #endregion

        #region Mensajes

        /// <summary>
        /// Shows a message box. pTipoMensaje: 1 = error, 2 = success, 3 = warning. An empty text
        /// gets the default text of its kind (e.g. ("", 2) after a save).
        /// </summary>
        public void MostrarMensajes(string pMensaje, int pTipoMensaje)
        {
            UtilFunciones.VentanaMessageBox(pMensaje, pTipoMensaje);
        }

        /// <summary>
        /// ToolTipIcon form used by AnularFacturaElectronica. The icon's numeric value is the
        /// message code, as its callers show: Info (1) goes with exception texts = error,
        /// Warning (2) with ("", ...) after a successful void = success, Error (3) with
        /// validations = warning.
        /// </summary>
        public void MostrarMensajes(string pMensaje, ToolTipIcon pIcono)
        {
            MostrarMensajes(pMensaje, (int)pIcono);
        }

        public void MostrarMensajes(string pMensaje, Esquemas pEsquema)
        {
            MostrarMensajes(pMensaje, (int)pEsquema);
        }

        public void MostrarMensajes(string pMensaje, TypeMessage pTipoMensaje)
        {
            MostrarMensajes(pMensaje, (int)pTipoMensaje);
        }

        #endregion
    }
}
