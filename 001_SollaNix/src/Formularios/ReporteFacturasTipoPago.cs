/*
 * Loads invoices for a date range, filters them in memory by payment method code and by branch,
 * shows them in the grid and totals their amounts in txtMontoTotal. When the form is shown, the
 * branch combo is filled with active branches plus a "Consolidado" entry with id -1, which means
 * no branch filter. Changing the dates, the payment radio buttons or the branch clears the grid,
 * so the user must press Procesar again to reload. Export works from the filtered list, and Ver
 * Detalle works from the current grid row; a Loading window is shown during processing and export.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Repositorio.Interfaces.Configuraciones;
using Herramientas;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class ReporteFacturasTipoPago : FormBase
    {
        ISucursalesRepositorio _SucursalesRepositorio;
        ICajerosRepositorio _CajerosRepositorio;
        ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;

        List<SucursalBusquedaDto> _SucursalDtos;
        List<CajeroHabilitadoDto> _CajeroDtos;
        /// <summary>
        /// Holds every invoice returned for the date range; filtering never modifies it and builds
        /// new lists from it instead.
        /// </summary>
        List<ListaFacturasTipoPagoDto> _ListaFacturaTodosDtos;
        /// <summary>
        /// The list bound to the grid and read by the export. LimpiarGHrilla replaces it with an
        /// empty list, so export reports no data after any filter change until Procesar runs again.
        /// </summary>
        List<ListaFacturasTipoPagoDto> _ListaFacturaFiltradaDtos = null;

        int _SucursalId;
        int _CajeroId;

        Loading _Loading;

        public ReporteFacturasTipoPago()
        {
            InitializeComponent();
            // All three repositories share the same HttpClient taken from Principal.
            _SucursalesRepositorio = new SollaNix.Repositorio.SucursalesRepositorio(Principal.HttpClient);
            _CajerosRepositorio = new SollaNix.Repositorio.CajerosRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardRepositorio = new SollaNix.Repositorio.Sfe_FacturaStandardRepositorio(Principal.HttpClient);
        }
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        private async void ReporteFacturas_Shown(object sender, EventArgs e)
        {
            try
            {
                await LlenarComboSucursales();
                // LlenarComboSucursales detaches this handler while binding, so it is called once
                // by hand to leave the grid cleared after the combo is filled.
                cmbSucursales_SelectedIndexChanged(sender, e);
                // Throws if the combo has no selected value, for example when the branch list came
                // back null; the catch below shows that message.
                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
            LimpiarGHrilla();
        }

        private void dtpHasta_Leave(object sender, EventArgs e)
        {
            LimpiarGHrilla();
        }

        private void dtpFechaDesde_Leave(object sender, EventArgs e)
        {
            LimpiarGHrilla();
        }

        private void rbtEfectivo_CheckedChanged(object sender, EventArgs e)
        {
            LimpiarGHrilla();
        }

        private async Task<bool> LlenarComboSucursales()
        {
            // Setting DataSource selects the first item and raises SelectedIndexChanged; detaching
            // first keeps that from running during binding. The handler is reattached below even
            // when no branches were returned.
            cmbSucursales.SelectedIndexChanged -= new System.EventHandler(cmbSucursales_SelectedIndexChanged);
            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>((bool)true);
            if (_SucursalDtos != null)
            {
                SucursalBusquedaDto consolidado = new SucursalBusquedaDto()
                {
                    SucursalId = -1,
                    Direccion = "",
                    ImpuestosSucursalId = -1,
                    Nombre = "Consolidado",
                    Servidor = "",
                    Telefono = ""
                };
                _SucursalDtos.Add(consolidado);
                // Sorting by id places the -1 entry before positive ids, so with branches 3 and 1
                // the combo shows Consolidado, 1, 3 and selects Consolidado by default.
                _SucursalDtos = _SucursalDtos.OrderBy(x => x.SucursalId).ToList();
                cmbSucursales.DataSource = _SucursalDtos;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
            }
            cmbSucursales.SelectedIndexChanged += new System.EventHandler(cmbSucursales_SelectedIndexChanged);
            return true;
        }

        private async Task<bool> VerFacturas()
        {
            dgwDatos.Refresh();
            var fec1 = Funciones.FechaToStringIso(dtpFechaDesde.Value);
            var fec2 = Funciones.FechaToStringIso(dtpHasta.Value);

            // Invoices of every payment method come back for the range; payment and branch
            // filtering happen locally below.
            _ListaFacturaTodosDtos = await _Sfe_FacturaStandardRepositorio.GetFacturasTioPagoReporteAsync(Funciones.FechaToStringIso(dtpFechaDesde.Value), Funciones.FechaToStringIso(dtpHasta.Value), false);
            if (_ListaFacturaTodosDtos != null && _ListaFacturaTodosDtos.Count > 0)
            {
                // The three radio buttons share one group box, so one of them is normally checked:
                // Efectivo keeps code 1, Tarjeta keeps code 2 and Credito keeps code 6.
                if (rbtEfectivo.Checked)
                {
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.CodigoMetodoPago == 1).ToList();
                }
                if (rbtTarjeta.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.CodigoMetodoPago == 2).ToList();
                if (rbtCredito.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.CodigoMetodoPago == 6).ToList();

                // The empty-result message depends only on the payment filter. If the branch
                // filter then removes every row, the grid is empty and the total shows 0 with no
                // message.
                if (_ListaFacturaFiltradaDtos != null && _ListaFacturaFiltradaDtos.Count > 0)
                {
                    // -1 is the Consolidado entry, which keeps all branches.
                    if (Convert.ToInt32(cmbSucursales.SelectedValue) != -1)
                    {
                        int sucId = Convert.ToInt32(cmbSucursales.SelectedValue);
                        _ListaFacturaFiltradaDtos = _ListaFacturaFiltradaDtos.Where(x => x.SucursalId== sucId).ToList();
                    }
                    dgwDatos.DataSource = _ListaFacturaFiltradaDtos;
                    dgwDatos.Refresh();
                    // The total sums only the rows shown, for example 150.50 and 49.50 give
                    // "200.00".
                    decimal suma = _ListaFacturaFiltradaDtos.Sum(item => item.MontoTotal);
                    txtMontoTotal.Text = suma.ToString();
                }
                else
                {
                    CloseLoading();
                    MostrarMensajes("No Existe Facturas con los datos de busqueda. \n\n Revise los campos de busqueda.", 3);
                    txtMontoTotal.Text = "0.00";
                }
            }
            else
            {
                CloseLoading();
                // The message shows only the start date of the range.
                MostrarMensajes("No Existe Facturas dentro el rango de fechas selecionado :  " + dtpFechaDesde.Value.Date.ToString("dd-MM-yyyy") + ". \n\n Revise los campos de busqueda.", 3);
            }
            return true;
        }

        private void LimpiarGHrilla()
        {
            // Binding an empty list, rather than null, keeps the grid's columns and leaves the
            // export check with an empty list.
            _ListaFacturaFiltradaDtos = new List<ListaFacturasTipoPagoDto>();
            dgwDatos.DataSource = _ListaFacturaFiltradaDtos;
            dgwDatos.Refresh();
        }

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
        /// The Loading window opens before the await so it stays up during the server call. It is
        /// closed in the catch and again afterward, so it also closes when VerFacturas returns
        /// early or throws.
        /// </summary>
        private async void fbtnProcesar_Click(object sender, EventArgs e)
        {
            ShowLoading();
            try
            {
                await VerFacturas();
            }
            catch (Exception ex)
            {
                CloseLoading();
                MostrarMensajes(ex.Message, 1);
            }
            CloseLoading();
        }

        private void fbtnExportarExcel_Click(object sender, EventArgs e)
        {
            ShowLoading();
            if (_ListaFacturaFiltradaDtos != null && _ListaFacturaFiltradaDtos.Count > 0)
            {
                // Exports the filtered rows currently bound to the grid, not the full server
                // result.
                SollaNix.Herramientas.UtilFunciones.ExportarExcel<ListaFacturasTipoPagoDto>(_ListaFacturaFiltradaDtos);
            }
            else
            {
                CloseLoading();
                MostrarMensajes("No existen Datos para exportar, por favor revise.", 3);
            }
            CloseLoading();
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void fbtnVerDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgwDatos.Rows.Count > 0)
                {
                    int indiceRow = dgwDatos.CurrentRow.Index;
                    // Reads the hidden SucursalId and FacturaCabeceraId columns by name, so
                    // renaming those designer columns breaks this lookup.
                    int SucId = Convert.ToInt32(dgwDatos.Rows[indiceRow].Cells["SucursalId"].Value.ToString());
                    int facId = Convert.ToInt32(dgwDatos.Rows[indiceRow].Cells["FacturaCabeceraId"].Value.ToString());

                    ReconstruccionFacturaSfe reconstruccionFacturaSfe = new ReconstruccionFacturaSfe();
                    reconstruccionFacturaSfe.SucursalId = SucId;
                    reconstruccionFacturaSfe.FacturaCabeceraId = facId;
                    reconstruccionFacturaSfe.FechaDesde = Funciones.FechaToStringIso(dtpFechaDesde.Value);
                    reconstruccionFacturaSfe.FechaHasta = Funciones.FechaToStringIso(dtpHasta.Value);
                    // The header and the detail lines are fetched one after the other, before the
                    // dialog opens, so a failure in either skips the dialog and goes to the catch.
                    reconstruccionFacturaSfe.Sfe_FacturaCabeceraDto = await _Sfe_FacturaStandardRepositorio.GetSfe_FacturaCabeceraAsync(SucId, facId, false);
                    reconstruccionFacturaSfe.Sfe_FacturaDetalleDtos = await _Sfe_FacturaStandardRepositorio.GetSfe_FacturaDetalleAsync(SucId, facId, false);

                    // The detail form is modal; this handler resumes only after the user closes
                    // it.
                    reconstruccionFacturaSfe.ShowDialog();
                }
                else
                {
                    MostrarMensajes("No existen datos, por favor revise.", 3);
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }
    }
}
