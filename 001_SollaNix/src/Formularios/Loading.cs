using System;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    /// <summary>
    /// Small modeless "please wait" window. Callers create it, Show it before a long task and Close
    /// it afterwards; closing it twice does no harm.
    /// </summary>
    public partial class Loading : FormBase
    {
        #region Inicializacion

        public Loading()
        {
            InitializeComponent();
            try
            {
                pbxLoading.Image = Properties.Resources.loading;
            }
            catch (Exception)
            {
                // The animation is only decoration; the window works without it.
                pbxLoading.Image = null;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Paints at once: callers often run their work on the UI thread right after Show, and
        /// the window would otherwise stay blank until they finish.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && IsHandleCreated)
                Refresh();
        }

        #endregion
    }
}
