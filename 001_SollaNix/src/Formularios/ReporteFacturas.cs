/*
 * Builds an invoice report form: it fills branch and cashier combos, fetches invoices for a date
 * range through repositories built on the shared Principal.HttpClient, filters them in memory by
 * the checked radio button, and binds the result to the grid with totals. On Shown the branch list
 * is loaded, the user's branch is selected and cashiers are loaded. Changing any filter (branch,
 * cashier, status radio, leaving a date picker) empties the grid through LimpiarGrilla. Only
 * Procesar (VerFacturas) fills it again. Export and Ver Detalle read whatever the last Procesar
 * left in the filtered list and the grid.
 */
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces.Configuraciones;
using FontAwesome.Sharp;
using Herramientas;
using Microsoft.Extensions.DependencyInjection;
using Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;


namespace SollaNix.Formularios
{
    public partial class ReporteFacturas : FormBase
    {
        /// <summary>
        /// All three repositories are created in the constructor over Principal.HttpClient and
        /// reused for every call the form makes.
        /// </summary>
        private ISucursalesRepositorio _SucursalesRepositorio;
        private Repositorio.Interfaces.ICajerosRepositorio _CajerosRepositorio;
        private Repositorio.Interfaces.ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;

        private List<SucursalBusquedaDto> _SucursalDtos;
        private List<CajeroHabilitadoDto> _CajeroDtos;
        /// <summary>
        /// Unfiltered result of the last GetFacturasReporteAsync call; every radio filter is
        /// applied to this list.
        /// </summary>
        private List<ListaFacturaReporteDto> _ListaFacturaTodosDtos;
        /// <summary>
        /// Rows bound to the grid and exported to Excel. LimpiarGrilla replaces it with an empty
        /// list, so after any filter change export shows the "no data" alert until Procesar runs
        /// again.
        /// </summary>
        private List<ListaFacturaReporteDto> _ListaFacturaFiltradaDtos = null;
        private List<ListaFacturaReporteDto> _ListaFacturaFiltradaDtos2 = null;
        private int _SucursalId;
        private int _CajeroId;
        /// <summary>
        /// The last window opened by ShowLoading; CloseLoading closes this instance.
        /// </summary>
        private Loading _Loading;
        public ReporteFacturas()
        {
            InitializeComponent();
            _SucursalesRepositorio = new SucursalesRepositorio(Principal.HttpClient);
            _CajerosRepositorio = new CajerosRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            
        }
        #region Eventos Formularios
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }
        /// <summary>
        /// Order matters. The branches are bound with the change handler detached, then the handler
        /// is run by hand to clear the grid and load cashiers. Selecting Principal.WSUCURSALID
        /// happens with the handler attached, so it fires again if the selection changes. The
        /// branch combo stays editable only when that id is 0. If no branch ends up selected, the
        /// conversion throws and the catch shows the message.
        /// </summary>
        private async void ReporteFacturas_Shown(object sender, EventArgs e)
        {
            try
            {
                await LlenarComboSucursales();
                cmbSucursales_SelectedIndexChanged(sender, e);
                cmbSucursales.SelectedValue = Principal.WSUCURSALID;
                cmbSucursales.Enabled = Principal.WSUCURSALID == 0 ? true : false;
                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
                await LlenarComboCajero();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, TypeMessage.Error);
            }
        }
        #endregion

        #region Eventos Botones y Combo box
        /// <summary>
        /// Also invoked directly from Shown and from both date pickers' Leave events. Being async
        /// void, those callers do not wait for the cashier reload, and its exceptions are reported
        /// here.
        /// </summary>
        private async void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LimpiarGrilla();
                await LlenarComboCajero();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, TypeMessage.Error);
            }
        }
        private void cmbCajeros_SelectedIndexChanged(object sender, EventArgs e)
        {
            LimpiarGrilla();
        }
        /// <summary>
        /// Shared Click handler for all six status radio buttons: a new status only clears the
        /// grid, because filtering happens in VerFacturas.
        /// </summary>
        private void rbtTodos_Click(object sender, EventArgs e)
        {
            LimpiarGrilla();
        }
        /// <summary>
        /// Re-runs the branch handler so the cashier combo is re-enabled or disabled for the new
        /// date range.
        /// </summary>
        private void dtpHasta_Leave(object sender, EventArgs e)
        {
            cmbSucursales_SelectedIndexChanged(sender, e);
        }
        private void dtpFechaDesde_Leave(object sender, EventArgs e)
        {
            cmbSucursales_SelectedIndexChanged(sender, e);
        }
        /// <summary>
        /// The loading window is closed on success and on failure. VerFacturas may close it earlier
        /// so that its "no results" alert is not hidden behind it.
        /// </summary>
        private async void fbtnProcesar_Click(object sender, EventArgs e)
        {
            try
            {
                ShowLoading();
                await VerFacturas();
                CloseLoading();
            }
            catch (Exception ex)
            {
                CloseLoading();
                MostrarMensajes(ex.Message, TypeMessage.Error);
            }
        }
        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Exports the filtered list, not the unfiltered one, so the file matches the selected
        /// status.
        /// </summary>
        private void fbtnExportarExcel_Click(object sender, EventArgs e)
        {
            ShowLoading();
            if (_ListaFacturaFiltradaDtos != null && _ListaFacturaFiltradaDtos.Count > 0)
                UtilFunciones.ExportarExcel<ListaFacturaReporteDto>(_ListaFacturaFiltradaDtos);
            else
            {
                MostrarMensajes("No existen Datos para exportar, por favor revise.", TypeMessage.Alert);
            }
            CloseLoading();
        }
        /// <summary>
        /// Reads the hidden SucursalId and FacturaCabeceraId cells of the current row, passes the
        /// picker dates along, and loads the invoice header and detail lines before opening the
        /// detail form modally.
        /// </summary>
        private async void fbtnVerDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgwDatos.Rows.Count > 0)
                {
                    int indiceRow = dgwDatos.CurrentRow.Index;
                    int SucId = Convert.ToInt32(dgwDatos.Rows[indiceRow].Cells["SucursalId"].Value.ToString());
                    int facId = Convert.ToInt32(dgwDatos.Rows[indiceRow].Cells["FacturaCabeceraId"].Value.ToString());
                    ReconstruccionFacturaSfe reconstruccionFacturaSfe = new ReconstruccionFacturaSfe();
                    reconstruccionFacturaSfe.SucursalId = SucId;
                    reconstruccionFacturaSfe.FacturaCabeceraId = facId;
                    reconstruccionFacturaSfe.FechaDesde = Funciones.FechaToStringIso(dtpFechaDesde.Value);
                    reconstruccionFacturaSfe.FechaHasta = Funciones.FechaToStringIso(dtpHasta.Value);
                    reconstruccionFacturaSfe.Sfe_FacturaCabeceraDto = await _Sfe_FacturaStandardRepositorio.GetSfe_FacturaCabeceraAsync(SucId, facId, false);
                    reconstruccionFacturaSfe.Sfe_FacturaDetalleDtos = await _Sfe_FacturaStandardRepositorio.GetSfe_FacturaDetalleAsync(SucId, facId, false);
                    reconstruccionFacturaSfe.ShowDialog();
                }
                else
                {
                    MostrarMensajes("No existen datos, por favor revise.", TypeMessage.Alert);
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, TypeMessage.Error);
            }

        }
        #endregion

        #region Traer datos

        /// <summary>
        /// The selection handler is detached while DataSource, ValueMember and DisplayMember are
        /// set, so binding does not clear the grid or reload cashiers mid-setup. If the repository
        /// returns null, the combo keeps its previous source. The method always returns true.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> LlenarComboSucursales()
        {
            cmbSucursales.SelectedIndexChanged -= cmbSucursales_SelectedIndexChanged;

            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);
            if (_SucursalDtos != null)
            {
                cmbSucursales.DataSource = _SucursalDtos;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
            }

            cmbSucursales.SelectedIndexChanged += cmbSucursales_SelectedIndexChanged;
            return true;
        }

        /// <summary>
        /// Clears the combo and detaches its handler before anything else, so emptying or rebinding
        /// does not trigger LimpiarGrilla.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> LlenarComboCajero()
        {
            string fec1 = Funciones.FechaToStringIso(dtpFechaDesde.Value);
            string fec2 = Funciones.FechaToStringIso(dtpHasta.Value);
            _CajeroDtos = null;
            cmbCajeros.DataSource = _CajeroDtos;
            cmbCajeros.SelectedIndexChanged -= cmbCajeros_SelectedIndexChanged;

            // A cashier can only be picked when both pickers give the same FechaToStringIso
            // string and a branch is chosen. Otherwise the combo stays disabled and empty.
            if (fec1 == fec2 && cmbSucursales.SelectedValue != null)
            {
                // Only the start date is sent; this is enough because this branch requires both
                // dates to format to the same string. For example, both pickers on the same day
                // enable the combo, while a start and end on different days leave it disabled and
                // empty.
                _CajeroDtos = await _CajerosRepositorio.ObtenerCajeroReporteVentaAsync(Funciones.FechaToStringIso(dtpFechaDesde.Value), Convert.ToInt32(cmbSucursales.SelectedValue.ToString()), false);
                cmbCajeros.Enabled = true;
            }
            else
            {
                cmbCajeros.Enabled = false;
            }

            if (_CajeroDtos != null)
            {

                cmbCajeros.DataSource = _CajeroDtos;
                // NroHabilitacionCajero becomes SelectedValue, which VerFacturas sends as the
                // cashier filter.
                cmbCajeros.ValueMember = "NroHabilitacionCajero";
                cmbCajeros.DisplayMember = "Nombre";

            }

            cmbCajeros.SelectedIndexChanged += cmbCajeros_SelectedIndexChanged;
            return true;

        }

        /// <summary>
        /// Clears the grid before fetching so stale rows are not shown while the request is
        /// pending.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> VerFacturas()
        {
            dgwDatos.DataSource = null;
            dgwDatos.Refresh();

            string fec1 = Funciones.FechaToStringIso(dtpFechaDesde.Value);
            string fec2 = Funciones.FechaToStringIso(dtpHasta.Value);
            // "0" is sent when no cashier is selected, or when the range spans more than one date
            // string, even if a cashier is still selected.
            string nroHabCajero = "0";
            if (cmbCajeros.SelectedValue != null)
                nroHabCajero = fec1 == fec2 ? cmbCajeros.SelectedValue.ToString() : "0";
            
            _ListaFacturaTodosDtos = await _Sfe_FacturaStandardRepositorio.GetFacturasReporteAsync(Funciones.FechaToStringIso(dtpFechaDesde.Value), Funciones.FechaToStringIso(dtpHasta.Value), Convert.ToInt32(cmbSucursales.SelectedValue.ToString()), nroHabCajero, 1, false);



            // A null or empty response skips all filtering; the grid stays cleared and the totals
            // keep their previous text.
            if (_ListaFacturaTodosDtos != null && _ListaFacturaTodosDtos.Count > 0)
            {
                if (rbtTodos.Checked)
                {
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.ToList();
                    _ListaFacturaFiltradaDtos2 = _ListaFacturaTodosDtos.Where(x => x.Anulada == "ANULADA").ToList();
                    decimal suma2 = _ListaFacturaFiltradaDtos2.Sum(item => item.MontoTotal);
                    decimal suma = _ListaFacturaFiltradaDtos.Sum(item => item.MontoTotal);
                    txtMontoValida.Text = (suma - suma2).ToString();
                    txtMontoAnulado.Text = suma2.ToString();
                }
                // Every filter below is an exact, case-sensitive string comparison on the report
                // columns. Each radio replaces the filtered list with a new list built from the
                // unfiltered one.
                if (rbtAnuladas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.Anulada == "ANULADA").ToList();

                if (rbtSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "ENVIADO").ToList();

                if (rbtNoSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "NO ENVIADO").ToList();

                if (rbtOffilineSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "ENVIADO" && x.TipoEmision == "OFFLINE").ToList();

                if (rbtOffilineNoSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "NO ENVIADO" && x.TipoEmision == "OFFLINE").ToList();

                // Only the amounts over the rows actually shown are computed here.
                if (_ListaFacturaFiltradaDtos != null && _ListaFacturaFiltradaDtos.Count > 0)
                {
                    var datos = _ListaFacturaFiltradaDtos;
                    dgwDatos.DataSource = null;
                    dgwDatos.DataSource = datos;
                    dgwDatos.Refresh();
                    dgwDatos.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgwDatos_RowPostPaint);
                    dgwDatos.Refresh();
                    // Worked example: shown rows of 100, 50 (annulled) and 30 give a total of 180,
                    // annulled 50 and valid 130.
                    decimal suma = _ListaFacturaFiltradaDtos.Sum(item => item.MontoTotal);
                    txtMontoTotal.Text = suma.ToString();

                    decimal suma2 = _ListaFacturaFiltradaDtos.Where(x => x.Anulada == "ANULADA").Sum(item => item.MontoTotal);
                    txtMontoValida.Text = (suma - suma2).ToString();
                    txtMontoAnulado.Text = suma2.ToString();

                }
                else
                {
                    // The loading window is closed before the modal alert so the alert is not
                    // covered by it.
                    CloseLoading();
                    MostrarMensajes("No Existe Facturas con los datos de busqueda. \n\n Revise los campos de busqueda.", TypeMessage.Alert);
                    txtMontoTotal.Text = "0.00";
                }

            }
            else
            {
                CloseLoading();
                MostrarMensajes("No Existe Facturas dentro el rango de fechas selecionado :  " + dtpFechaDesde.Value.Date.ToString("dd-MM-yyyy") + ". \n\n Revise los campos de busqueda.", TypeMessage.Alert);
            }



            return true;
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Each call creates a new modeless Loading window and overwrites the reference to the
        /// previous one.
        /// </summary>
        private void ShowLoading()
        {
            _Loading = new Loading();
            _Loading.Show();

        }
        private void CloseLoading()
        {
            if (_Loading != null)
                _Loading.Close();
        }
        /// <summary>
        /// Binds an empty list instead of null and resets the export list in the same step, so
        /// export and grid stay in agreement.
        /// </summary>
        private void LimpiarGrilla()
        {
            _ListaFacturaFiltradaDtos = new List<ListaFacturaReporteDto>();
            dgwDatos.DataSource = _ListaFacturaFiltradaDtos;
            dgwDatos.Refresh();
        }
        /// <summary>
        /// Uses the row header's fore colour for the number; the brush is disposed after each row
        /// is painted.
        /// </summary>
        private void dgwDatos_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(dgwDatos.RowHeadersDefaultCellStyle.ForeColor))
            {
                // Draws the 1-based row number in the row header, 10 px from the left and 4 px
                // from the top of the row. Mono leaves the inherited row font null: the grid's
                // font is the one it inherits from.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? dgwDatos.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
            }
        }
        #endregion

    }
}
