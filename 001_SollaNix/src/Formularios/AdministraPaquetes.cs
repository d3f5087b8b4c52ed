/*
 * Lets the user pick an active package from a drop-down and run it through the profiles
 * repository. The constructor builds the repository on the shared HttpClient. When the form is
 * shown, active packages are fetched and bound with PaqueteId as the value and Nombre as the text.
 * Processing sends the selected id while a loading window is open, and reports the outcome from
 * the result's Success field.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using Models;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class AdministraPaquetes : FormBase
    {

        public AdministraPaquetes()
        {
            InitializeComponent();
            _PerfilesRepositorio = new PerfilesRepositorio(Principal.HttpClient);

        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);

        }

        private async void AdministraPaquetes_Shown(object sender, EventArgs e)
        {
            try
            {
                await CargaDatosPaquetes();

            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }

        }

        private async void fbtnGrabar_Click(object sender, EventArgs e)
        {
            ShowLoading();
            try
            {
            // The early return still runs the finally block, so the loading window opened above is
            // closed.
            if (cmbPaquetes.SelectedValue == null)
            {
                MostrarMensajes("Seleccione un paquete!!", 1);
                return;
            }
            string IdPaquete = cmbPaquetes.SelectedValue.ToString();

            ResultadoDto respuesta = await _PerfilesRepositorio.EjecutaPaqueteAsync(IdPaquete);

            // Only a Success of 0 counts as a completed run; any other value is reported as a
            // failure.
            if (respuesta.Success == 0)
            {
                MostrarMensajes("Proceso concluido!!", 2);
            }
            else
            {
                MostrarMensajes("Hubo Problemas en la ejecución del paquete!!", 1);
            }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
            finally
            {
                CloseLoading();
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Metodos
        private async Task<bool> CargaDatosPaquetes()
        {
            _PaqueteDto = await _PerfilesRepositorio.PaqueteListaActivoAsync<PaqueteDto>(true);
            // On a null list the combo stays unbound, so SelectedValue stays null and processing
            // stops at the selection check.
            if (_PaqueteDto != null)
            {
                cmbPaquetes.DataSource = _PaqueteDto;
                cmbPaquetes.ValueMember = "PaqueteId";
                cmbPaquetes.DisplayMember = "Nombre";
            }

            return true;

        }

        private void ShowLoading()
        {
            _Loading = new Loading();
            _Loading.Show();
        }
        private void CloseLoading()
        {
            if (_Loading != null) _Loading.Close();
        }

        #endregion

    }
}
