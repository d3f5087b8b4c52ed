/*
 * Lets the user pick a contingency date and time, look up the CUFD valid at that moment and hand
 * the result to the invoicing form. When the form is shown, it sends a deactivation for the
 * branch's CAFC records. It then presets the contingency pickers from the server clock and loads
 * the active CAFC codes. Pressing Buscar CUFD fills the CUFD fields and records the CUFD start and
 * end times. Procesar checks the chosen CUFD date and time against those stored times, asks for
 * confirmation and opens Facturar with the contingency values. Procesar therefore depends on a
 * successful search first; until then the CUFD and control-code boxes are empty and the
 * incompleteness check stops it.
 */
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Herramientas.Funciones;

namespace SollaNix.Formularios.Sfe
{
    public partial class FacturaContingencia : FormBase
    {
        /// <summary>
        /// Every repository is built in the constructor on the shared Principal.HttpClient.
        /// </summary>
        private ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        private ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;
        private ISfe_FacturaStandardContingenciaRepositorio _Sfe_FacturaStandardContingenciaRepositorio;
        private IConfigRepositorio _ConfigRepositorio;
        private ISucursalesServices _SucursalesServices;

        private List<Sfe_CufdDto> _Sfe_CufdDtos;
        private FechaServidorDto _FechaServidorDto;
        /// <summary>
        /// Holds the active CAFC list that was last bound to cmbCafc.
        /// </summary>
        private List<ContingenciaDto> _ContingenciaDtos;
        /// <summary>
        /// Both fields are set only by ObtenerCufd and read by fbtnProcesar_Click. Before any
        /// search they keep DateTime.MinValue.
        /// </summary>
        private DateTime FechaInicioCufd;
        private DateTime FechaFinCufd;

        public FacturaContingencia()
        {
            InitializeComponent();
            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardContingenciaRepositorio= new Sfe_FacturaStandardContingenciaRepositorio(Principal.HttpClient);
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// The deactivation runs before the combo is loaded, so the list reflects the state after
        /// that call. The time picker starts 10 seconds ahead of the server time.
        /// </summary>
        private async void FacturaContingencia_Shown(object sender, EventArgs e)
        {
            await DesactivaCafc();

            _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
            dtmFechaContingencia.Value = _FechaServidorDto.Fecha;
            dtmHoraContingencia.Value = _FechaServidorDto.FechaHora.AddSeconds(10);

            await CargarComboContingencias();
        }

        private void fbtnGuardar_Click(object sender, EventArgs e)
        {
        }

        private async void fbtnBuscarCufd_Click(object sender, EventArgs e)
        {
            await ObtenerCufd();
        }

        private void fbtnProcesar_Click(object sender, EventArgs e)
        {
            if (txtFactura.Text.Trim() == "" || txtCufd.Text.Trim() == "" || txtCodControl.Text.Trim() == "")
                MessageBox.Show("Datos incompletos para registrar la factura", "mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                // Turns a time into an HHmmss number by taking the characters at positions 0, 3
                // and 6 and skipping the colons. For example, 14:05:09 gives "140509", which
                // converts to 140509, so integer comparison orders times within one day.
                string horaFinCufd = FechaFinCufd.ToString("HH:mm:ss.F", culture).Substring(0, 2) +
                                     FechaFinCufd.ToString("HH:mm:ss.F", culture).Substring(3, 2) +
                                     FechaFinCufd.ToString("HH:mm:ss.F", culture).Substring(6, 2);

                string horaSeleccionCufd = dtmHora.Value.ToString("HH:mm:ss.F", culture).Substring(0, 2) +
                                    dtmHora.Value.ToString("HH:mm:ss.F", culture).Substring(3, 2) +
                                    dtmHora.Value.ToString("HH:mm:ss.F", culture).Substring(6, 2);

                bool ok = false;
                // The selection is accepted in two cases. The first is when its date is the CUFD
                // registration date and its time is at or after the time part of the validity end.
                // The second is when its date is the validity-end date and its time is at or
                // before that time. For example, with an end of 10:30:00, choosing 09:00:00 on the
                // end date gives 090000 <= 103000 and passes.
                if (dtmFecha.Value.ToShortDateString() == FechaInicioCufd.ToShortDateString() && Convert.ToInt32(horaSeleccionCufd) >= Convert.ToInt32(horaFinCufd))
                {
                    ok = true;
                }
                else
                {
                    if (dtmFecha.Value.ToShortDateString() == FechaFinCufd.ToShortDateString() && Convert.ToInt32(horaSeleccionCufd) <= Convert.ToInt32(horaFinCufd))
                    {
                        ok = true;
                    }
                    else
                    {
                        MessageBox.Show("Fecha de Factura, no se encuentra dentro el Rango de la fecha del CUFD", "mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // The confirmation shows only the contingency date, not the CUFD date that was
                // checked above.
                var result = MessageBox.Show("Factura de Contingencia de \n" +
                    "Fecha : " + dtmFechaContingencia.Value.ToShortDateString() + " \n\n" +
                    "Desea continuar con el Registro de la Factura?", "Mensaje al usuario", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                    return;

                // cmbCafc.Text is the displayed CodigoCafc, because the combo binds its display to
                // that member.
                var f = new Facturar();
                f.CodigoCafc = cmbCafc.Text;
                // Joins the date of one picker with the time of the other through a string in the
                // current culture. The time part follows that culture's short time pattern.
                DateTime fecR = Convert.ToDateTime(dtmFechaContingencia.Value.ToShortDateString() + " " + dtmHoraContingencia.Value.ToShortTimeString());
                f.FechaEmisionContingencia = FechaToStringIso3(fecR);
                f.EsFacContingencia = true;
                // The text must parse as an integer, or Convert.ToInt32 throws.
                f.NrofacturaContigencia = Convert.ToInt32(txtFactura.Text);
                f.CodigoCUFDContingencia = txtCufd.Text;
                f.CodigoControlCUFDContingencia = txtCodControl.Text;
                // ShowDialog blocks until Facturar closes; this form then closes as well.
                f.ShowDialog();
                Close();
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads the server date and uses its date part for both the registration and validity
        /// dates. The branch id comes from parsing Principal.WSUCURSALID. The method returns true
        /// in every case, and the result is not examined.
        /// </summary>
        private async Task<bool> DesactivaCafc()
        {
            _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
            var fechaActual = _FechaServidorDto.Fecha.Date;
            var guardar = new ContingenciaDto()
            {
                Activo = false,
                CodigoCafc = "",
                ContingenciaId = 1,
                FechaRegistro = fechaActual,
                FechaVigencia = fechaActual,
                SucursalId = Convert.ToInt32(Principal.WSUCURSALID)
            };

            await _Sfe_FacturaStandardContingenciaRepositorio.Sfe_DesactivarCAFCAsync(guardar, false);

            return true;
        }

        /// <summary>
        /// A null result and a list with no active entries are handled the same way: Procesar is
        /// disabled and a warning is shown. The method returns true in every path.
        /// </summary>
        private async Task<bool> CargarComboContingencias()
        {
            var datos = await _Sfe_FacturaStandardContingenciaRepositorio.GetContingenciaAsync(Convert.ToInt32(Principal.WSUCURSALID), false);
            if (datos != null)
            {
                datos = datos.Where(x => x.Activo == true).ToList();
                if (datos.Count > 0)
                {
                    _ContingenciaDtos = datos;
                    cmbCafc.DataSource = datos;
                    cmbCafc.ValueMember = "ContingenciaId";
                    cmbCafc.DisplayMember = "CodigoCafc";
                    fbtnProcesar.Enabled = true;
                }
                else
                {
                    fbtnProcesar.Enabled = false;
                    MessageBox.Show("No existen Cafc activos, por favor revise.","mensaje al Usuario",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                fbtnProcesar.Enabled = false;
                MessageBox.Show("No existen Cafc activos, por favor revise.", "mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
        }

        private async Task<bool> ObtenerCufd()
        {
            gbxCufd.Enabled = false;

            // The search key is built from the same date-plus-time merge that Procesar uses for
            // the emission date.
            DateTime fecR = Convert.ToDateTime(dtmFechaContingencia.Value.ToShortDateString() + " " + dtmHoraContingencia.Value.ToShortTimeString());
            string buscarfecha = FechaToStringIso3(fecR);

            var datos = await _Sfe_CufdRepositorio.GetCufdContingenciaAsync(buscarfecha, Principal.WSUCURSALID, true);
            if (datos != null)
            {
                txtCodControl.Text = datos.CodigoControl;
                txtCufd.Text = datos.CodigoCufd;
                txtFechaVigencia.Text = datos.FechaVigencia.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                // MaxDate becomes the later of the validity end and now. It is set before MinDate
                // so that the new minimum, 60 days before validity, cannot exceed a maximum left
                // over from an earlier search, which would throw.
                dtmFecha.MaxDate = datos.FechaVigencia > DateTime.Now ? datos.FechaVigencia : DateTime.Now;
                dtmFecha.MinDate = datos.FechaVigencia.AddDays(-60);
                dtmFecha.Value = datos.FechaVigencia;
                // The default time is 45 seconds before the validity end, so it passes Procesar's
                // end-date check. For example, an end of 10:30:00 gives 10:29:15, and 102915 <=
                // 103000.
                dtmHora.Value = datos.FechaVigencia.AddSeconds(-45);

                // Stores the CUFD bounds that fbtnProcesar_Click compares against.
                FechaInicioCufd = datos.FechaRegistro;
                FechaFinCufd = datos.FechaVigencia;

                txtFactura.Enabled = true;
                cmbCafc.Enabled = true;

            }
            else
            {
                txtFactura.Enabled = false;
                cmbCafc.Enabled = false;
                MostrarMensajes("No existe Codigo CUFD  para la fecha de contingencia elegida", 3);
            }
            return true;
        }

        /// <summary>
        /// UtilFunciones.NumeroDecimal receives every key press. Enter is suppressed and replaced
        /// by a Tab so that focus moves to the next control.
        /// </summary>
        private void txtFactura_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);

            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }
    }
}
