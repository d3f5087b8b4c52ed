/*
 * Windows Forms report of credit/debit notes. It loads branches and, for single-day ranges,
 * cashiers through repositories that share Principal.HttpClient. On Procesar it fetches the notes
 * for the chosen dates, branch and cashier, filters them in memory by the checked status radio
 * button, and binds them to the grid with a total. The filtered list is state shared by several
 * members: LimpiarGrilla resets it to empty whenever a filter input changes, the Excel export
 * reads it, and VerFacturas replaces it. The detail button reads hidden grid columns to fetch and
 * show one note.
 */
using Herramientas;
using Microsoft.Extensions.DependencyInjection;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FontAwesome.Sharp;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Repositorio.Interfaces.Configuraciones;
using SollaNix.Reportes.Factura;
using SollaNix.Herramientas;

namespace SollaNix.Formularios
{
    public class ReporteNotaCredDeb : FormBase
    {
        #region Campos
        /// <summary>
        /// The three repositories are created in the constructor and reused for every query while
        /// the form is open.
        /// </summary>
        private ISucursalesRepositorio _SucursalesRepositorio;
        private ICajerosRepositorio _CajerosRepositorio;
        private ISfe_NotaCreditoDebitoRepositorio _Sfe_NotaCreditoDebitoRepositorio;
        /// <summary>
        /// Last branch list bound to cmbSucursales; its SucursalId and Nombre properties drive the
        /// combo's value and text.
        /// </summary>
        List<SucursalBusquedaDto> _SucursalDtos;
        List<CajeroHabilitadoDto> _CajeroDtos;
        /// <summary>
        /// Rows currently bound to the grid and exported to Excel. Null until the first clear or
        /// query, and an empty list after LimpiarGrilla.
        /// </summary>
        List<ListaNotaReporteDto> _ListaFacturaFiltradaDtos = null;
        /// <summary>
        /// Unfiltered result of the last server query; the status radio filters are applied to this
        /// list.
        /// </summary>
        List<ListaNotaReporteDto> _ListaFacturaTodosDtos = null;
        int _SucursalId;
        int _CajeroId;
        /// <summary>
        /// Progress window from the latest ShowLoading call; each call replaces the reference.
        /// </summary>
        Loading _Loading;
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the designer controls first, then creates the repositories on the
        /// application-wide Principal.HttpClient.
        /// </summary>
        public ReporteNotaCredDeb()
        {
            InitializeComponent();
            _SucursalesRepositorio = new SucursalesRepositorio(Principal.HttpClient);
            _CajerosRepositorio = new CajerosRepositorio(Principal.HttpClient);
            _Sfe_NotaCreditoDebitoRepositorio = new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient);
        }
        #endregion
        #region Load
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Runs once the form is first displayed. It fills branches with the change handler
        /// detached, then calls that handler by hand to clear the grid and load cashiers, then
        /// selects Principal.WSUCURSALID. Because the handler is attached again by then, that
        /// assignment reloads cashiers again if it changes the index. A WSUCURSALID of 0 leaves the
        /// branch combo open for any choice; any other value locks it.
        /// </summary>
        private async void ReporteFacturas_Shown(object sender, EventArgs e)
        {
            try
            {
                await LlenarComboSucursales();
                cmbSucursales_SelectedIndexChanged(sender, e);
                cmbSucursales.SelectedValue = Principal.WSUCURSALID;
                cmbSucursales.Enabled = Principal.WSUCURSALID == 0 ? true : false;
                // If no branch ends up selected, SelectedValue is null, this line throws, and the
                // catch below shows the message.
                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
                await LlenarComboCajero();
            }
            catch (Exception ex)
            {
                MostrarMensajes($"{ex.Message}", 1);
            }

        }
        /// <summary>
        /// Shared reset path that clears the grid and reloads cashiers for the current branch and
        /// dates. Being async void, callers such as the date Leave handlers return before the
        /// reload finishes.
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
                MostrarMensajes($"{ex.Message}", 1);
            }
        }
        /// <summary>
        /// Changing cashier only invalidates the shown rows; no query runs until Procesar.
        /// </summary>
        private void cmbCajeros_SelectedIndexChanged(object sender, EventArgs e)
        {
            LimpiarGrilla();
        }
        /// <summary>
        /// Wired to all six status radio buttons. The status filter itself is applied in
        /// VerFacturas, so a click only empties the grid.
        /// </summary>
        private void rbtTodos_Click(object sender, EventArgs e)
        {
            LimpiarGrilla();
        }
        /// <summary>
        /// Leaving either date picker reruns the branch handler because cashier availability
        /// depends on whether Desde and Hasta fall on the same day.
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
        /// The loading window wraps the query and is closed on both the success and the exception
        /// path; VerFacturas may also close it before showing a warning.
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
                MostrarMensajes($"{ex.Message}", 1);
            }
        }
        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Exports the filtered list, which is what the grid shows; after LimpiarGrilla that list
        /// is empty, so the warning appears instead.
        /// </summary>
        private void fbtnExportarExcel_Click(object sender, EventArgs e)
        {
            ShowLoading();
            if (_ListaFacturaFiltradaDtos != null && _ListaFacturaFiltradaDtos.Count > 0)
                Herramientas.UtilFunciones.ExportarExcel<ListaNotaReporteDto>(_ListaFacturaFiltradaDtos);
            else
            {
                MostrarMensajes($"No existen Datos para exportar, por favor revise.", 3);
            }
            CloseLoading();
        }
        /// <summary>
        /// Takes the branch id and note id from the hidden SucursalId and FacturaCabeceraId columns
        /// of the current row. It then awaits the note header and its detail lines and opens the
        /// reconstruction dialog modally. Any failure in parsing or fetching is shown as a message.
        /// </summary>
        private async void fbtnVerDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgwDatos.Rows.Count > 0)
                {
                    int indiceRow = dgwDatos.CurrentRow.Index;
                    int SucId = Convert.ToInt32(dgwDatos.Rows[indiceRow].Cells[SucursalId.Name].Value.ToString());
                    int notaId = Convert.ToInt32(dgwDatos.Rows[indiceRow].Cells[FacturaCabeceraId.Name].Value.ToString());
                    var ruta = new ReconstruccionNotaSfe();
                    ruta.SucursalId = SucId;
                    ruta.NotaCabeceraId = notaId;
                    ruta.FechaDesde = Funciones.FechaToStringIso(dtpFechaDesde.Value);
                    ruta.FechaHasta = Funciones.FechaToStringIso(dtpHasta.Value);
                    ruta.Sfe_NotaCredDebCabeceraDto = await _Sfe_NotaCreditoDebitoRepositorio.GetSfe_NotaCabeceraAsync(SucId, notaId, false);
                    ruta.Sfe_NotaCredDebDetalleDtos = await _Sfe_NotaCreditoDebitoRepositorio.GetSfe_NotaDetalleAsync(SucId, notaId, false);
                    ruta.ShowDialog();
                }
                else
                {
                    MostrarMensajes($"No existen datos, por favor revise.", 3);
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes($"{ex.Message}", 1);
            }
        }
        #endregion
        #region Metodos

        /// <summary>
        /// Detaches the change handler so that setting DataSource does not trigger a grid clear and
        /// cashier reload during binding, then attaches it again. A null result leaves the previous
        /// items in place. Returns true on every path that does not throw.
        /// </summary>
        private async Task<bool> LlenarComboSucursales()
        {
            cmbSucursales.SelectedIndexChanged -= cmbSucursales_SelectedIndexChanged;
            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(pTrycatchActivo: true);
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
        /// Unbinds the cashier combo before querying, so a list from another branch or day is not
        /// left visible. The combo binds values to NroHabilitacionCajero, which is the value
        /// VerFacturas sends as the cashier filter.
        /// </summary>
        private async Task<bool> LlenarComboCajero()
        {
            var fec1 = Funciones.FechaToStringIso(dtpFechaDesde.Value);
            var fec2 = Funciones.FechaToStringIso(dtpHasta.Value);
            _CajeroDtos = null;
            cmbCajeros.DataSource = _CajeroDtos;
            cmbCajeros.SelectedIndexChanged -= cmbCajeros_SelectedIndexChanged;
            // Cashiers are looked up only when both dates format to the same string, which means a
            // single day and a branch is chosen. Otherwise the combo stays empty and disabled.
            if (fec1 == fec2 && cmbSucursales.SelectedValue != null)
            {
                // Uses only the Desde date, which formats the same as Hasta in this branch.
                _CajeroDtos = await _CajerosRepositorio.ObtenerCajeroReporteVentaAsync(Funciones.FechaToStringIso(dtpFechaDesde.Value), Convert.ToInt32(cmbSucursales.SelectedValue.ToString()), false);
                cmbCajeros.Enabled = true;
            }
            else
            {
                cmbCajeros.Enabled = false;
            }
            // When the dates differ, _CajeroDtos stays null and the combo is left unbound and
            // disabled.
            if (_CajeroDtos != null)
            {
                cmbCajeros.DataSource = _CajeroDtos;
                cmbCajeros.ValueMember = "NroHabilitacionCajero";
                cmbCajeros.DisplayMember = "Nombre";
            }
            cmbCajeros.SelectedIndexChanged += cmbCajeros_SelectedIndexChanged;
            return true;
        }
        /// <summary>
        /// Clears the grid first so an earlier result is not shown while the request is pending. It
        /// then queries, filters by the checked radio button, binds, and totals.
        /// </summary>
        async Task<bool> VerFacturas()
        {
            dgwDatos.DataSource = null;
            dgwDatos.Refresh();
            var fec1 = Funciones.FechaToStringIso(dtpFechaDesde.Value);
            var fec2 = Funciones.FechaToStringIso(dtpHasta.Value);
            // Cashier code "0" is sent when no cashier is selected or the range spans several
            // days. For example, a Monday-to-Friday range sends "0" even if a cashier value is
            // still selected.
            string nroHabCajero = "0";
            if (cmbCajeros.SelectedValue != null)
                nroHabCajero = fec1 == fec2 ? cmbCajeros.SelectedValue.ToString() : "0";


            // The branch id comes from the combo and throws if none is selected;
            // fbtnProcesar_Click's catch reports it.
            _ListaFacturaTodosDtos = await _Sfe_NotaCreditoDebitoRepositorio.GetNotasReporteAsync(Funciones.FechaToStringIso(dtpFechaDesde.Value),
                                                                                                            Funciones.FechaToStringIso(dtpHasta.Value),
                                                                                                            Convert.ToInt32(cmbSucursales.SelectedValue.ToString()),
                                                                                                            nroHabCajero,
                                                                                                            1,
                                                                                                            false);
            if (_ListaFacturaTodosDtos != null && _ListaFacturaTodosDtos.Count > 0)
            {
                // All six radio buttons sit in one group box, so one is checked at a time and only
                // one assignment below applies. Each test is an exact string match on the DTO's
                // text fields.
                if (rbtTodos.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.ToList();
                if (rbtAnuladas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.Anulada == "ANULADA").ToList();
                if (rbtSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "ENVIADO").ToList();
                if (rbtNoSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "NO ENVIADO").ToList();
                // The offline filters narrow the sync filters to TipoEmision "OFFLINE". A note
                // with EnviadoSiat "ENVIADO" and any other TipoEmision passes Sincronizadas but
                // not this filter.
                if (rbtOffilineSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "ENVIADO" && x.TipoEmision=="OFFLINE").ToList();
                if (rbtOffilineNoSincronizadas.Checked)
                    _ListaFacturaFiltradaDtos = _ListaFacturaTodosDtos.Where(x => x.EnviadoSiat == "NO ENVIADO" && x.TipoEmision =="OFFLINE").ToList();


                if (_ListaFacturaFiltradaDtos != null && _ListaFacturaFiltradaDtos.Count > 0)
                {
                    dgwDatos.DataSource = null;
                    var datos = _ListaFacturaFiltradaDtos;
                    dgwDatos.DataSource = datos;
                    dgwDatos.Refresh();
                    // Sums MontoTotalDevuelto over the filtered rows only. Rows of 10.50 and 4.25
                    // give 14.75, written with the current culture's decimal format.
                    decimal suma = _ListaFacturaFiltradaDtos.Sum(item => item.MontoTotalDevuelto);
                    txtMontoTotal.Text = suma.ToString();

                }
                else
                {
                    // Closes the loading window before the modal message so it does not remain
                    // open behind the dialog.
                    CloseLoading();
                    MostrarMensajes($"No Existe Facturas con los datos de busqueda. \n\n Revise los campos de busqueda.", 3);
                    txtMontoTotal.Text = "0.00";
                }
            }
            else
            {
                CloseLoading();
                // The message quotes only the Desde date in day-month-year form, even when a
                // longer range was queried.
                MostrarMensajes($"No Existe Facturas dentro el rango de fechas selecionado :  {dtpFechaDesde.Value.Date.ToString("dd-MM-yyyy")}. \n\n Revise los campos de busqueda.", 3);
            }
            return true;

        }


        void ShowLoading()
        {

            _Loading = new Loading();
            _Loading.Show();
        }
        void CloseLoading()
        {
            if (_Loading != null)
                _Loading.Close();
        }
        /// <summary>
        /// Binds an empty list rather than null, so the export button sees Count 0 and shows its
        /// warning.
        /// </summary>
        void LimpiarGrilla()
        {
            _ListaFacturaFiltradaDtos = new List<ListaNotaReporteDto>();
            dgwDatos.DataSource = _ListaFacturaFiltradaDtos;
            dgwDatos.Refresh();
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbxEstadoFactura;
        private System.Windows.Forms.RadioButton rbtOffilineNoSincronizadas;
        private System.Windows.Forms.RadioButton rbtOffilineSincronizadas;
        private System.Windows.Forms.RadioButton rbtSincronizadas;
        private System.Windows.Forms.RadioButton rbtTodos;
        private System.Windows.Forms.RadioButton rbtNoSincronizadas;
        private System.Windows.Forms.RadioButton rbtAnuladas;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cmbSucursales;
        private System.Windows.Forms.Label lblCaleros;
        private System.Windows.Forms.ComboBox cmbCajeros;
        private System.Windows.Forms.GroupBox gbxFiltroEmitidoEn;
        private System.Windows.Forms.GroupBox gbxFechas;
        private System.Windows.Forms.Label lblDesde;
        private System.Windows.Forms.Label lblHasta;
        private System.Windows.Forms.DateTimePicker dtpHasta;
        private System.Windows.Forms.DateTimePicker dtpFechaDesde;
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnProcesar;
        private FontAwesome.Sharp.IconButton fbtnExportarExcel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMontoTotal;
        private FontAwesome.Sharp.IconButton fbtnVerDetalle;
        /// <summary>
        /// Grid columns bind by DataPropertyName to ListaNotaReporteDto fields set up in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridView dgwDatos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cuf;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroFactura;
        private System.Windows.Forms.DataGridViewTextBoxColumn RazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn NIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoOriginal;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoDevuelto;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoEmision;
        private System.Windows.Forms.DataGridViewTextBoxColumn EnviadoSiat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Anulada;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreSucursal;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoMetodoPago;
        /// <summary>
        /// Hidden columns that fbtnVerDetalle_Click reads by Name to find the note's branch and
        /// header ids; renaming them breaks that lookup.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SucursalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn FacturaCabeceraId;

        /// <summary>
        /// Disposes designer components, then lets FormBase dispose its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbxEstadoFactura = new System.Windows.Forms.GroupBox();
            this.rbtOffilineNoSincronizadas = new System.Windows.Forms.RadioButton();
            this.rbtOffilineSincronizadas = new System.Windows.Forms.RadioButton();
            this.rbtSincronizadas = new System.Windows.Forms.RadioButton();
            this.rbtTodos = new System.Windows.Forms.RadioButton();
            this.rbtNoSincronizadas = new System.Windows.Forms.RadioButton();
            this.rbtAnuladas = new System.Windows.Forms.RadioButton();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbSucursales = new System.Windows.Forms.ComboBox();
            this.lblCaleros = new System.Windows.Forms.Label();
            this.cmbCajeros = new System.Windows.Forms.ComboBox();
            this.gbxFiltroEmitidoEn = new System.Windows.Forms.GroupBox();
            this.gbxFechas = new System.Windows.Forms.GroupBox();
            this.lblDesde = new System.Windows.Forms.Label();
            this.lblHasta = new System.Windows.Forms.Label();
            this.dtpHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnProcesar = new FontAwesome.Sharp.IconButton();
            this.fbtnExportarExcel = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMontoTotal = new System.Windows.Forms.TextBox();
            this.fbtnVerDetalle = new FontAwesome.Sharp.IconButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NIT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoOriginal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoDevuelto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnviadoSiat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Anulada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoMetodoPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FacturaCabeceraId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitulo.SuspendLayout();
            this.gbxEstadoFactura.SuspendLayout();
            this.gbxFiltroEmitidoEn.SuspendLayout();
            this.gbxFechas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 677);
            this.pnlInferior.Size = new System.Drawing.Size(991, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(991, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 679);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(963, 24);
            this.mLblTitulo.Text = "Reporte de Nota Credito/Debito";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(991, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(963, 0);
            // 
            // gbxEstadoFactura
            // 
            this.gbxEstadoFactura.Controls.Add(this.rbtOffilineNoSincronizadas);
            this.gbxEstadoFactura.Controls.Add(this.rbtOffilineSincronizadas);
            this.gbxEstadoFactura.Controls.Add(this.rbtSincronizadas);
            this.gbxEstadoFactura.Controls.Add(this.rbtTodos);
            this.gbxEstadoFactura.Controls.Add(this.rbtNoSincronizadas);
            this.gbxEstadoFactura.Controls.Add(this.rbtAnuladas);
            this.gbxEstadoFactura.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.gbxEstadoFactura.Location = new System.Drawing.Point(12, 91);
            this.gbxEstadoFactura.Name = "gbxEstadoFactura";
            this.gbxEstadoFactura.Size = new System.Drawing.Size(370, 74);
            this.gbxEstadoFactura.TabIndex = 1;
            this.gbxEstadoFactura.TabStop = false;
            this.gbxEstadoFactura.Text = "Tipo Nota";
            // 
            // rbtOffilineNoSincronizadas
            // 
            this.rbtOffilineNoSincronizadas.AutoSize = true;
            this.rbtOffilineNoSincronizadas.BackColor = System.Drawing.Color.Transparent;
            this.rbtOffilineNoSincronizadas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtOffilineNoSincronizadas.Location = new System.Drawing.Point(150, 44);
            this.rbtOffilineNoSincronizadas.Name = "rbtOffilineNoSincronizadas";
            this.rbtOffilineNoSincronizadas.Size = new System.Drawing.Size(156, 17);
            this.rbtOffilineNoSincronizadas.TabIndex = 5;
            this.rbtOffilineNoSincronizadas.Text = "Offiline No Sincronizadas";
            this.rbtOffilineNoSincronizadas.UseVisualStyleBackColor = false;
            this.rbtOffilineNoSincronizadas.Click += new System.EventHandler(this.rbtTodos_Click);
            // 
            // rbtOffilineSincronizadas
            // 
            this.rbtOffilineSincronizadas.AutoSize = true;
            this.rbtOffilineSincronizadas.BackColor = System.Drawing.Color.Transparent;
            this.rbtOffilineSincronizadas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtOffilineSincronizadas.Location = new System.Drawing.Point(6, 44);
            this.rbtOffilineSincronizadas.Name = "rbtOffilineSincronizadas";
            this.rbtOffilineSincronizadas.Size = new System.Drawing.Size(138, 17);
            this.rbtOffilineSincronizadas.TabIndex = 4;
            this.rbtOffilineSincronizadas.Text = "Offiline Sincronizadas";
            this.rbtOffilineSincronizadas.UseVisualStyleBackColor = false;
            this.rbtOffilineSincronizadas.Click += new System.EventHandler(this.rbtTodos_Click);
            // 
            // rbtSincronizadas
            // 
            this.rbtSincronizadas.AutoSize = true;
            this.rbtSincronizadas.BackColor = System.Drawing.Color.Transparent;
            this.rbtSincronizadas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtSincronizadas.Location = new System.Drawing.Point(67, 21);
            this.rbtSincronizadas.Name = "rbtSincronizadas";
            this.rbtSincronizadas.Size = new System.Drawing.Size(96, 17);
            this.rbtSincronizadas.TabIndex = 1;
            this.rbtSincronizadas.Text = "Sincronizadas";
            this.rbtSincronizadas.UseVisualStyleBackColor = false;
            this.rbtSincronizadas.Click += new System.EventHandler(this.rbtTodos_Click);
            // 
            // rbtTodos
            // 
            this.rbtTodos.AutoSize = true;
            this.rbtTodos.BackColor = System.Drawing.Color.Transparent;
            this.rbtTodos.Checked = true;
            this.rbtTodos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtTodos.Location = new System.Drawing.Point(5, 21);
            this.rbtTodos.Name = "rbtTodos";
            this.rbtTodos.Size = new System.Drawing.Size(56, 17);
            this.rbtTodos.TabIndex = 0;
            this.rbtTodos.TabStop = true;
            this.rbtTodos.Text = "Todos";
            this.rbtTodos.UseVisualStyleBackColor = false;
            this.rbtTodos.Click += new System.EventHandler(this.rbtTodos_Click);
            // 
            // rbtNoSincronizadas
            // 
            this.rbtNoSincronizadas.AutoSize = true;
            this.rbtNoSincronizadas.BackColor = System.Drawing.Color.Transparent;
            this.rbtNoSincronizadas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtNoSincronizadas.Location = new System.Drawing.Point(169, 21);
            this.rbtNoSincronizadas.Name = "rbtNoSincronizadas";
            this.rbtNoSincronizadas.Size = new System.Drawing.Size(114, 17);
            this.rbtNoSincronizadas.TabIndex = 2;
            this.rbtNoSincronizadas.Text = "No Sincronizadas";
            this.rbtNoSincronizadas.UseVisualStyleBackColor = false;
            this.rbtNoSincronizadas.Click += new System.EventHandler(this.rbtTodos_Click);
            // 
            // rbtAnuladas
            // 
            this.rbtAnuladas.AutoSize = true;
            this.rbtAnuladas.BackColor = System.Drawing.Color.Transparent;
            this.rbtAnuladas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtAnuladas.Location = new System.Drawing.Point(289, 21);
            this.rbtAnuladas.Name = "rbtAnuladas";
            this.rbtAnuladas.Size = new System.Drawing.Size(73, 17);
            this.rbtAnuladas.TabIndex = 3;
            this.rbtAnuladas.Text = "Anuladas";
            this.rbtAnuladas.UseVisualStyleBackColor = false;
            this.rbtAnuladas.Click += new System.EventHandler(this.rbtTodos_Click);
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblSucursal.Location = new System.Drawing.Point(6, 18);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(50, 13);
            this.lblSucursal.TabIndex = 53;
            this.lblSucursal.Text = "Sucursal";
            // 
            // cmbSucursales
            // 
            this.cmbSucursales.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbSucursales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSucursales.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.cmbSucursales.FormattingEnabled = true;
            this.cmbSucursales.Location = new System.Drawing.Point(6, 39);
            this.cmbSucursales.MaxDropDownItems = 10;
            this.cmbSucursales.Name = "cmbSucursales";
            this.cmbSucursales.Size = new System.Drawing.Size(226, 21);
            this.cmbSucursales.TabIndex = 0;
            this.cmbSucursales.SelectedIndexChanged += new System.EventHandler(this.cmbSucursales_SelectedIndexChanged);
            // 
            // lblCaleros
            // 
            this.lblCaleros.AutoSize = true;
            this.lblCaleros.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCaleros.Location = new System.Drawing.Point(6, 66);
            this.lblCaleros.Name = "lblCaleros";
            this.lblCaleros.Size = new System.Drawing.Size(40, 13);
            this.lblCaleros.TabIndex = 55;
            this.lblCaleros.Text = "Cajero";
            // 
            // cmbCajeros
            // 
            this.cmbCajeros.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbCajeros.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCajeros.Enabled = false;
            this.cmbCajeros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCajeros.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.cmbCajeros.FormattingEnabled = true;
            this.cmbCajeros.Location = new System.Drawing.Point(6, 87);
            this.cmbCajeros.MaxDropDownItems = 10;
            this.cmbCajeros.Name = "cmbCajeros";
            this.cmbCajeros.Size = new System.Drawing.Size(226, 21);
            this.cmbCajeros.TabIndex = 1;
            this.cmbCajeros.SelectedIndexChanged += new System.EventHandler(this.cmbCajeros_SelectedIndexChanged);
            // 
            // gbxFiltroEmitidoEn
            // 
            this.gbxFiltroEmitidoEn.Controls.Add(this.lblCaleros);
            this.gbxFiltroEmitidoEn.Controls.Add(this.lblSucursal);
            this.gbxFiltroEmitidoEn.Controls.Add(this.cmbSucursales);
            this.gbxFiltroEmitidoEn.Controls.Add(this.cmbCajeros);
            this.gbxFiltroEmitidoEn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.gbxFiltroEmitidoEn.Location = new System.Drawing.Point(388, 45);
            this.gbxFiltroEmitidoEn.Name = "gbxFiltroEmitidoEn";
            this.gbxFiltroEmitidoEn.Size = new System.Drawing.Size(238, 120);
            this.gbxFiltroEmitidoEn.TabIndex = 2;
            this.gbxFiltroEmitidoEn.TabStop = false;
            this.gbxFiltroEmitidoEn.Text = "Emitido en";
            // 
            // gbxFechas
            // 
            this.gbxFechas.Controls.Add(this.lblDesde);
            this.gbxFechas.Controls.Add(this.lblHasta);
            this.gbxFechas.Controls.Add(this.dtpHasta);
            this.gbxFechas.Controls.Add(this.dtpFechaDesde);
            this.gbxFechas.Location = new System.Drawing.Point(12, 41);
            this.gbxFechas.Name = "gbxFechas";
            this.gbxFechas.Size = new System.Drawing.Size(311, 44);
            this.gbxFechas.TabIndex = 0;
            this.gbxFechas.TabStop = false;
            this.gbxFechas.Text = "Rango de Fechas";
            // 
            // lblDesde
            // 
            this.lblDesde.AutoSize = true;
            this.lblDesde.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblDesde.Location = new System.Drawing.Point(5, 21);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(39, 13);
            this.lblDesde.TabIndex = 67;
            this.lblDesde.Text = "Desde";
            // 
            // lblHasta
            // 
            this.lblHasta.AutoSize = true;
            this.lblHasta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblHasta.Location = new System.Drawing.Point(158, 21);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Size = new System.Drawing.Size(36, 13);
            this.lblHasta.TabIndex = 56;
            this.lblHasta.Text = "Hasta";
            // 
            // dtpHasta
            // 
            this.dtpHasta.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHasta.Location = new System.Drawing.Point(200, 16);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(102, 22);
            this.dtpHasta.TabIndex = 66;
            this.dtpHasta.Leave += new System.EventHandler(this.dtpHasta_Leave);
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaDesde.Location = new System.Drawing.Point(50, 16);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(102, 22);
            this.dtpFechaDesde.TabIndex = 65;
            this.dtpFechaDesde.Leave += new System.EventHandler(this.dtpFechaDesde_Leave);
            // 
            // fbtnSalir
            // 
            this.fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnSalir.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.Location = new System.Drawing.Point(852, 137);
            this.fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnSalir.Size = new System.Drawing.Size(111, 28);
            this.fbtnSalir.TabIndex = 5;
            this.fbtnSalir.Text = "&Salir";
            this.fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnSalir.UseVisualStyleBackColor = false;
            this.fbtnSalir.Click += new System.EventHandler(this.fbtnSalir_Click);
            // 
            // fbtnProcesar
            // 
            this.fbtnProcesar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnProcesar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnProcesar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnProcesar.IconChar = FontAwesome.Sharp.IconChar.Spinner;
            this.fbtnProcesar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnProcesar.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnProcesar.IconSize = 22;
            this.fbtnProcesar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.Location = new System.Drawing.Point(852, 59);
            this.fbtnProcesar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnProcesar.Name = "fbtnProcesar";
            this.fbtnProcesar.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnProcesar.Size = new System.Drawing.Size(111, 26);
            this.fbtnProcesar.TabIndex = 3;
            this.fbtnProcesar.Text = "&Procesar";
            this.fbtnProcesar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnProcesar.UseVisualStyleBackColor = false;
            this.fbtnProcesar.Click += new System.EventHandler(this.fbtnProcesar_Click);
            // 
            // fbtnExportarExcel
            // 
            this.fbtnExportarExcel.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnExportarExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnExportarExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnExportarExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnExportarExcel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnExportarExcel.IconChar = FontAwesome.Sharp.IconChar.FileExcel;
            this.fbtnExportarExcel.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnExportarExcel.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnExportarExcel.IconSize = 22;
            this.fbtnExportarExcel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnExportarExcel.Location = new System.Drawing.Point(852, 98);
            this.fbtnExportarExcel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnExportarExcel.Name = "fbtnExportarExcel";
            this.fbtnExportarExcel.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnExportarExcel.Size = new System.Drawing.Size(111, 26);
            this.fbtnExportarExcel.TabIndex = 4;
            this.fbtnExportarExcel.Text = "&Exportar Excel";
            this.fbtnExportarExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnExportarExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnExportarExcel.UseVisualStyleBackColor = false;
            this.fbtnExportarExcel.Click += new System.EventHandler(this.fbtnExportarExcel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(619, 649);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 74;
            this.label1.Text = "Total Venta: ";
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMontoTotal.Enabled = false;
            this.txtMontoTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtMontoTotal.Location = new System.Drawing.Point(695, 645);
            this.txtMontoTotal.MaxLength = 40;
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMontoTotal.Size = new System.Drawing.Size(159, 22);
            this.txtMontoTotal.TabIndex = 75;
            // 
            // fbtnVerDetalle
            // 
            this.fbtnVerDetalle.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnVerDetalle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnVerDetalle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnVerDetalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnVerDetalle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnVerDetalle.IconChar = FontAwesome.Sharp.IconChar.List;
            this.fbtnVerDetalle.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnVerDetalle.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnVerDetalle.IconSize = 22;
            this.fbtnVerDetalle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnVerDetalle.Location = new System.Drawing.Point(633, 135);
            this.fbtnVerDetalle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnVerDetalle.Name = "fbtnVerDetalle";
            this.fbtnVerDetalle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnVerDetalle.Size = new System.Drawing.Size(96, 26);
            this.fbtnVerDetalle.TabIndex = 77;
            this.fbtnVerDetalle.Text = "&Ver Detalle";
            this.fbtnVerDetalle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnVerDetalle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnVerDetalle.UseVisualStyleBackColor = false;
            this.fbtnVerDetalle.Visible = false;
            this.fbtnVerDetalle.Click += new System.EventHandler(this.fbtnVerDetalle_Click);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.ColumnHeadersHeight = 24;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Cuf,
            this.NumeroNota,
            this.NumeroFactura,
            this.RazonSocial,
            this.NIT,
            this.MontoOriginal,
            this.MontoDevuelto,
            this.TipoEmision,
            this.EnviadoSiat,
            this.Anulada,
            this.NombreSucursal,
            this.CodigoMetodoPago,
            this.SucursalId,
            this.FacturaCabeceraId});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(12, 178);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgwDatos.Size = new System.Drawing.Size(965, 468);
            this.dgwDatos.TabIndex = 78;
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "FechaEmision";
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Width = 80;
            // 
            // Cuf
            // 
            this.Cuf.DataPropertyName = "Cuf";
            this.Cuf.HeaderText = "Cuf";
            this.Cuf.Name = "Cuf";
            this.Cuf.ReadOnly = true;
            this.Cuf.Width = 200;
            // 
            // NumeroNota
            // 
            this.NumeroNota.DataPropertyName = "NumeroNotaCreditoDebito";
            this.NumeroNota.HeaderText = "Nota Cred/Deb";
            this.NumeroNota.Name = "NumeroNota";
            this.NumeroNota.ReadOnly = true;
            // 
            // NumeroFactura
            // 
            this.NumeroFactura.DataPropertyName = "NumeroFactura";
            this.NumeroFactura.HeaderText = "Factura";
            this.NumeroFactura.Name = "NumeroFactura";
            this.NumeroFactura.ReadOnly = true;
            this.NumeroFactura.Width = 60;
            // 
            // RazonSocial
            // 
            this.RazonSocial.DataPropertyName = "NombreRazonSocial";
            this.RazonSocial.HeaderText = "Razon Social";
            this.RazonSocial.Name = "RazonSocial";
            this.RazonSocial.ReadOnly = true;
            this.RazonSocial.Width = 250;
            // 
            // NIT
            // 
            this.NIT.DataPropertyName = "NumeroDocumento";
            this.NIT.HeaderText = "CI/NIT";
            this.NIT.Name = "NIT";
            this.NIT.ReadOnly = true;
            // 
            // MontoOriginal
            // 
            this.MontoOriginal.DataPropertyName = "MontoTotalOriginal";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MontoOriginal.DefaultCellStyle = dataGridViewCellStyle4;
            this.MontoOriginal.HeaderText = "Monto Original";
            this.MontoOriginal.Name = "MontoOriginal";
            this.MontoOriginal.ReadOnly = true;
            this.MontoOriginal.Width = 90;
            // 
            // MontoDevuelto
            // 
            this.MontoDevuelto.DataPropertyName = "MontoTotalDevuelto";
            this.MontoDevuelto.HeaderText = "Monto Devuelto";
            this.MontoDevuelto.Name = "MontoDevuelto";
            this.MontoDevuelto.ReadOnly = true;
            this.MontoDevuelto.Width = 90;
            // 
            // TipoEmision
            // 
            this.TipoEmision.DataPropertyName = "TipoEmision";
            this.TipoEmision.HeaderText = "TipoEmision";
            this.TipoEmision.Name = "TipoEmision";
            this.TipoEmision.ReadOnly = true;
            // 
            // EnviadoSiat
            // 
            this.EnviadoSiat.DataPropertyName = "EnviadoSiat";
            this.EnviadoSiat.HeaderText = "EnviadoSiat";
            this.EnviadoSiat.Name = "EnviadoSiat";
            this.EnviadoSiat.ReadOnly = true;
            // 
            // Anulada
            // 
            this.Anulada.DataPropertyName = "Anulada";
            this.Anulada.HeaderText = "Anulada";
            this.Anulada.Name = "Anulada";
            this.Anulada.ReadOnly = true;
            // 
            // NombreSucursal
            // 
            this.NombreSucursal.DataPropertyName = "NombreSucursal";
            this.NombreSucursal.HeaderText = "Sucursal";
            this.NombreSucursal.Name = "NombreSucursal";
            this.NombreSucursal.ReadOnly = true;
            // 
            // CodigoMetodoPago
            // 
            this.CodigoMetodoPago.DataPropertyName = "CodigoMetodoPago";
            this.CodigoMetodoPago.HeaderText = "CodigoMetodoPago";
            this.CodigoMetodoPago.Name = "CodigoMetodoPago";
            this.CodigoMetodoPago.ReadOnly = true;
            this.CodigoMetodoPago.Visible = false;
            // 
            // SucursalId
            // 
            this.SucursalId.DataPropertyName = "SucursalId";
            this.SucursalId.HeaderText = "SucursalId";
            this.SucursalId.Name = "SucursalId";
            this.SucursalId.ReadOnly = true;
            this.SucursalId.Visible = false;
            // 
            // FacturaCabeceraId
            // 
            this.FacturaCabeceraId.DataPropertyName = "FacturaCabeceraId";
            this.FacturaCabeceraId.HeaderText = "FacturaCabeceraId";
            this.FacturaCabeceraId.Name = "FacturaCabeceraId";
            this.FacturaCabeceraId.ReadOnly = true;
            this.FacturaCabeceraId.Visible = false;
            // 
            // ReporteNotaCredDeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 679);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.fbtnVerDetalle);
            this.Controls.Add(this.txtMontoTotal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fbtnExportarExcel);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnProcesar);
            this.Controls.Add(this.gbxFechas);
            this.Controls.Add(this.gbxFiltroEmitidoEn);
            this.Controls.Add(this.gbxEstadoFactura);
            this.Name = "ReporteNotaCredDeb";
            this.Text = "ReporteFacturas";
            this.Shown += new System.EventHandler(this.ReporteFacturas_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.gbxEstadoFactura, 0);
            this.Controls.SetChildIndex(this.gbxFiltroEmitidoEn, 0);
            this.Controls.SetChildIndex(this.gbxFechas, 0);
            this.Controls.SetChildIndex(this.fbtnProcesar, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.fbtnExportarExcel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtMontoTotal, 0);
            this.Controls.SetChildIndex(this.fbtnVerDetalle, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.gbxEstadoFactura.ResumeLayout(false);
            this.gbxEstadoFactura.PerformLayout();
            this.gbxFiltroEmitidoEn.ResumeLayout(false);
            this.gbxFiltroEmitidoEn.PerformLayout();
            this.gbxFechas.ResumeLayout(false);
            this.gbxFechas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
