/*
 * Lists notes issued on a chosen date, found either by note number or by identity document, and
 * sends the CUF of the picked row to a verification service. When the form is shown, the branch
 * combo is filled. Changing the branch, leaving the date or note-number field, or starting a
 * search clears the grid and the chosen CUF. Clicking a row copies its hidden Cuf cell into a
 * read-only box. Verifying needs that box to be filled; it builds the request from the session
 * values held in Principal and shows either the response description or the joined error messages.
 */
using SollaNix.Properties;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Repositorio.Interfaces.Configuraciones;
using Herramientas;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios.Sfe
{
    public class VerificaNotaCredDebSiat : FormBase
    {
        private ISucursalesRepositorio _SucursalesRepositorio;
        private ISfe_NotaCreditoDebitoRepositorio _Sfe_NotaCreditoDebitoRepositorio;
        /// <summary>
        /// Built with the system token and used only for the verification call; the tokenless
        /// repository above serves the searches.
        /// </summary>
        private ISfe_NotaCreditoDebitoRepositorio _ApiNotaCreditoDebitoRepositorio;
        private List<SucursalBusquedaDto> _SucursalDtos;
        private List<Sfe_NotaCredDebEmitidaAnulacionDto> _Sfe_NotaEmitidaAnulacionDtos;
        private int _SucursalId;
        private FechaServidorDto _FechaServidorDto;
        private VerificaNotaCredDebRequestDto _VerificaNotaCredDebRequestDto;
        private VerificaNotaCredDebResponseDto _VerificaNotaCredDebResponseDto;
        private System.ComponentModel.IContainer components = null;
        private FontAwesome.Sharp.IconButton fbtnSalirVerifica;
        private DataGridView dgwDatos;
        private DateTimePicker dtpFecha;
        private Label lblNotificacion;
        private Label lblFecha;
        private Label lblSucursal;
        private ComboBox cmbSucursales;
        private FontAwesome.Sharp.IconButton fbtnVerificar;
        private Label label1;
        private FontAwesome.Sharp.IconButton fbtnBuscar;
        private Label lblCuf;
        private TextBox txtCuf;
        private Label lblNitCi;
        private TextBox txtDocumentoIdentidad;
        private Label lblNroFactura;
        private MaskedTextBox mtxtNroNota;
        private DataGridViewTextBoxColumn NumeroNota;
        private DataGridViewTextBoxColumn FechaEmision;
        private DataGridViewTextBoxColumn NumeroDocumento;
        private DataGridViewTextBoxColumn NombreRazonSocial;
        private DataGridViewTextBoxColumn MontoTotal;
        private DataGridViewTextBoxColumn Cuf;

        public VerificaNotaCredDebSiat()
        {
            InitializeComponent();
            this._SucursalesRepositorio = new SucursalesRepositorio(Principal.HttpClient);
            this._Sfe_NotaCreditoDebitoRepositorio = new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient);
            this._ApiNotaCreditoDebitoRepositorio = new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient, Principal.TokenSistemasDto.Token);
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// The branch list loads after the form is visible. Because this is async void, errors are
        /// caught here and shown with message type 1, since nothing else would catch them.
        /// </summary>
        private async void VerificaFacturaSiat_Shown(object sender, EventArgs e)
        {
            try
            {
                await this.LlenarComboSucursales();
            }
            catch (Exception ex)
            {
                this.MostrarMensajes(ex.Message, 1);
            }
        }

        private void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If SelectedValue is null, ToString throws; the catch shows the message instead
                // of letting the event fail.
                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
                limpiarDatos();
            }
            catch (Exception ex)
            {
                this.MostrarMensajes(ex.Message, 1);
            }
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            limpiarDatos();
            // A search runs only when the note number or the document box has text; otherwise the
            // grid stays empty after the clear above.
            if (mtxtNroNota.Text.ToString() != "" || txtDocumentoIdentidad.Text != "")
            {
                await LlenardatosGridViewCabecera();
            }
        }

        private async void fbtnVerificar_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtCuf.Text.Trim() == "")
                {
                    this.MostrarMensajes("Seleccione un Registro, para verificar!!!", 3);
                }
                else
                {
                    // The button stays disabled while the request is in flight so it can't be sent
                    // twice. Both the normal path and the catch enable it again, including when
                    // the request could not be built.
                    fbtnVerificar.Enabled = false;
                    if(LlenarRequestVerifica() == true)
                    {
                        _VerificaNotaCredDebResponseDto = await _ApiNotaCreditoDebitoRepositorio.VerificaNotaCredDebApiAsync(_VerificaNotaCredDebRequestDto, false);

                        // On failure, each entry's descripcion is joined with no separator: "A"
                        // and "B" become "AB". A null mensajesList makes the foreach throw, and
                        // the message then comes from the catch below as type 1.
                        if (_VerificaNotaCredDebResponseDto.transaccion == true)
                        {
                            this.MostrarMensajes(_VerificaNotaCredDebResponseDto.codigoDescripcion, 2);
                        }
                        else
                        {
                            List<MensajeVerificaDto> mensaje = _VerificaNotaCredDebResponseDto.mensajesList;
                            string msgLError = "";
                            foreach (MensajeVerificaDto l in mensaje)
                            {
                                msgLError = msgLError + l.descripcion;
                            }
                            this.MostrarMensajes(msgLError, 3);
                        }
                    }
                    fbtnVerificar.Enabled = true;
                }
            }
            catch (Exception ex2)
            {
                fbtnVerificar.Enabled = true;
                this.MostrarMensajes(ex2.Message, 1);
            }
        }

        private void fbtnSalirVerifica_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void limpiarDatos()
        {
            dgwDatos.DataSource = null;
            dgwDatos.Rows.Clear();
            txtCuf.Text = "";
        }

        private bool LlenarRequestVerifica()
        {
            // With no active CUFD, no request is built. Returning false makes the caller skip the
            // service call.
            if (Principal.CufdActivoDto == null)
            {
                this.MostrarMensajes("No tiene un Codigo CUFD activo!!. Solicite un nuevo Codigo CUFD", 3);
                return false;
            }
            else
            {
                // Apart from cuf, every field comes from Principal session state or a fixed code.
                // cuf comes from txtCuf, which only dgwDatos_CellClick fills. A non-numeric
                // company NIT makes Convert.ToInt64 throw, and the caller's catch reports it.
                _VerificaNotaCredDebRequestDto = new VerificaNotaCredDebRequestDto
                {
                    codigoDocumentoSector = 24, // Siempre sera 24: Codigo Documento sector,  para NotasCreditoDebito
                    codigoModalidad = Principal.WCOD_MODALIDAD,
                    codigoEmision = 1,
                    codigoSistema = Principal.SistemasImpuestosInternosDto.CodigoSistema,  //clave del sistema
                    codigoAmbiente = Principal.WCOD_AMBIENTE,
                    codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                    codigoSucursal = Principal.WSUCURSALID_SIN,
                    nit = Convert.ToInt64(Principal.WNIT_EMPRESA),    // Nit de la empresa
                    cufd = Principal.CufdActivoDto.CodigoCufd,
                    cuis = Principal.CuisDto.CodigoCuis,
                    tipoFacturaDocumento = 3,
                    cuf = txtCuf.Text,
                };
                return true;
            }
        }

        private async Task<bool> LlenarComboSucursales()
        {
            // Detached while the list is rebound: setting DataSource or SelectedValue raises
            // SelectedIndexChanged, whose handler would clear the grid while it loads.
            cmbSucursales.SelectedIndexChanged -= cmbSucursales_SelectedIndexChanged;
            // If the call returns null, the combo keeps its old contents and _SucursalId is not
            // updated.
            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);
            if (_SucursalDtos != null)
            {
                cmbSucursales.DataSource = _SucursalDtos;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
                // A nonzero session branch locks the combo to that branch; with zero, the first
                // item of the list stays selected and the user may change it.
                if (Principal.WSUCURSALID != 0)
                {
                    cmbSucursales.Enabled = false;
                    cmbSucursales.SelectedValue = Principal.WSUCURSALID;
                }
                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
            }
            cmbSucursales.SelectedIndexChanged += cmbSucursales_SelectedIndexChanged;
            return true;
        }

        private async Task<bool> LlenardatosGridViewCabecera()
        {
            try
            {
                fbtnBuscar.Enabled = false;
                // DataSource is cleared before Rows.Clear and Rows.Add because a data-bound
                // DataGridView rejects both.
                dgwDatos.DataSource = null; dgwDatos.Rows.Clear();
                // The picker's value goes through Funciones.FechaToStringIso2 before being sent as
                // the date filter.
                string fecha = Funciones.FechaToStringIso2(dtpFecha.Value);
                // The note number wins: when both boxes are filled, the document box is ignored.
                // The mask allows at most six digits, so Convert.ToInt32 can't overflow.
                if (!String.IsNullOrEmpty(mtxtNroNota.Text.ToString()))
                    _Sfe_NotaEmitidaAnulacionDtos = await _Sfe_NotaCreditoDebitoRepositorio.GetNotaCredDebVerificaAsync(fecha, Convert.ToInt32(mtxtNroNota.Text.ToString()), false);
                else
                    _Sfe_NotaEmitidaAnulacionDtos = await _Sfe_NotaCreditoDebitoRepositorio.GetNotasEmitidasNroDocumnetoAnulacionAsync(fecha, txtDocumentoIdentidad.Text.Trim(), false);
                // A null result leaves the grid empty with no message. Cells are filled by column
                // Name, so these keys must match the names set in InitializeComponent.
                if (_Sfe_NotaEmitidaAnulacionDtos != null)
                {
                    foreach (Sfe_NotaCredDebEmitidaAnulacionDto obj in _Sfe_NotaEmitidaAnulacionDtos)
                    {
                        int indice = dgwDatos.Rows.Add();
                        DataGridViewRow fila = dgwDatos.Rows[indice];
                        fila.Cells["Cuf"].Value = obj.Cuf;
                        fila.Cells["FechaEmision"].Value = obj.FechaEmision;
                        // Amounts are turned into text with the current culture's number format.
                        fila.Cells["MontoTotal"].Value = obj.MontoTotalDevuelto.ToString();
                        fila.Cells["NombreRazonSocial"].Value = obj.NombreRazonSocial;
                        fila.Cells["NumeroDocumento"].Value = obj.NumeroDocumento;
                        fila.Cells["NumeroNota"].Value = obj.NumeroNotaCreditoDebito.ToString();
                    }
                }
                dgwDatos.Refresh();
                fbtnBuscar.Enabled = true;
                return true;
            }
            catch (Exception ex2)
            {
                dgwDatos.Refresh();
                fbtnBuscar.Enabled = true;
                this.MostrarMensajes(ex2.Message, 3);
                return false;
            }
        }

        private void dgwDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid's current row is read rather than e.RowIndex. With FullRowSelect this is
            // the clicked row; a header click copies the current row's CUF again.
            DataGridViewRow fila = this.dgwDatos.CurrentRow;
            if (fila == null) return;
            // The Cuf column is hidden but still holds the value for each added row.
            txtCuf.Text = fila.Cells["Cuf"].Value.ToString();
        }

        /// <summary>
        /// Leaving the note-number box clears the results, so a CUF from an earlier search can't be
        /// verified after the criteria change.
        /// </summary>
        private void mtxtNroFactura_Leave(object sender, EventArgs e)
        {
            limpiarDatos();
        }

        /// <summary>
        /// Same reason as the note-number box: a new date makes the listed rows and the chosen CUF
        /// stale.
        /// </summary>
        private void dtpFecha_Leave(object sender, EventArgs e)
        {
            limpiarDatos();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The Name of each grid column is the key read in
        /// LlenardatosGridViewCabecera and dgwDatos_CellClick, txtCuf is read-only so only a row
        /// click sets it, and the note-number mask "999999" limits it to six digits.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnSalirVerifica = new FontAwesome.Sharp.IconButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.NumeroNota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.lblFecha = new System.Windows.Forms.Label();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbSucursales = new System.Windows.Forms.ComboBox();
            this.fbtnVerificar = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.fbtnBuscar = new FontAwesome.Sharp.IconButton();
            this.lblCuf = new System.Windows.Forms.Label();
            this.txtCuf = new System.Windows.Forms.TextBox();
            this.lblNitCi = new System.Windows.Forms.Label();
            this.txtDocumentoIdentidad = new System.Windows.Forms.TextBox();
            this.lblNroFactura = new System.Windows.Forms.Label();
            this.mtxtNroNota = new System.Windows.Forms.MaskedTextBox();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 399);
            this.pnlInferior.Size = new System.Drawing.Size(815, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(815, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 401);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(787, 24);
            this.mLblTitulo.Text = "Verifica Nota Credito/Debito SIAT";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(815, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(787, 0);
            // 
            // fbtnSalirVerifica
            // 
            this.fbtnSalirVerifica.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalirVerifica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalirVerifica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalirVerifica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnSalirVerifica.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalirVerifica.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnSalirVerifica.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalirVerifica.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnSalirVerifica.IconSize = 22;
            this.fbtnSalirVerifica.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalirVerifica.Location = new System.Drawing.Point(496, 349);
            this.fbtnSalirVerifica.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalirVerifica.Name = "fbtnSalirVerifica";
            this.fbtnSalirVerifica.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalirVerifica.Size = new System.Drawing.Size(85, 28);
            this.fbtnSalirVerifica.TabIndex = 46;
            this.fbtnSalirVerifica.Text = "&Salir";
            this.fbtnSalirVerifica.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalirVerifica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnSalirVerifica.UseVisualStyleBackColor = false;
            this.fbtnSalirVerifica.Click += new System.EventHandler(this.fbtnSalirVerifica_Click);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.ColumnHeadersHeight = 30;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumeroNota,
            this.FechaEmision,
            this.NumeroDocumento,
            this.NombreRazonSocial,
            this.MontoTotal,
            this.Cuf});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(13, 138);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.Size = new System.Drawing.Size(788, 162);
            this.dgwDatos.TabIndex = 47;
            this.dgwDatos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatos_CellClick);
            // 
            // NumeroNota
            // 
            this.NumeroNota.DataPropertyName = "NumeroNota";
            this.NumeroNota.HeaderText = "Nota";
            this.NumeroNota.MaxInputLength = 5;
            this.NumeroNota.Name = "NumeroNota";
            this.NumeroNota.Width = 70;
            // 
            // FechaEmision
            // 
            this.FechaEmision.DataPropertyName = "FechaEmision";
            this.FechaEmision.HeaderText = "FechaEmision";
            this.FechaEmision.Name = "FechaEmision";
            this.FechaEmision.ReadOnly = true;
            this.FechaEmision.Width = 80;
            // 
            // NumeroDocumento
            // 
            this.NumeroDocumento.DataPropertyName = "NumeroDocumento";
            this.NumeroDocumento.HeaderText = "NumeroDocumento";
            this.NumeroDocumento.Name = "NumeroDocumento";
            this.NumeroDocumento.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NumeroDocumento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NumeroDocumento.Width = 150;
            // 
            // NombreRazonSocial
            // 
            this.NombreRazonSocial.DataPropertyName = "NombreRazonSocial";
            this.NombreRazonSocial.HeaderText = "NombreRazonSocial";
            this.NombreRazonSocial.Name = "NombreRazonSocial";
            this.NombreRazonSocial.Width = 350;
            // 
            // MontoTotal
            // 
            this.MontoTotal.DataPropertyName = "MontoTotal";
            this.MontoTotal.HeaderText = "MontoTotal";
            this.MontoTotal.Name = "MontoTotal";
            this.MontoTotal.Width = 80;
            // 
            // Cuf
            // 
            this.Cuf.DataPropertyName = "Cuf";
            this.Cuf.HeaderText = "Cuf";
            this.Cuf.Name = "Cuf";
            this.Cuf.Visible = false;
            this.Cuf.Width = 200;
            // 
            // dtpFecha
            // 
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(90, 50);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(99, 22);
            this.dtpFecha.TabIndex = 49;
            this.dtpFecha.Leave += new System.EventHandler(this.dtpFecha_Leave);
            // 
            // lblNotificacion
            // 
            this.lblNotificacion.AutoSize = true;
            this.lblNotificacion.BackColor = System.Drawing.Color.Transparent;
            this.lblNotificacion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNotificacion.Location = new System.Drawing.Point(13, 95);
            this.lblNotificacion.Name = "lblNotificacion";
            this.lblNotificacion.Size = new System.Drawing.Size(0, 17);
            this.lblNotificacion.TabIndex = 50;
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblFecha.Location = new System.Drawing.Point(38, 54);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(37, 13);
            this.lblFecha.TabIndex = 53;
            this.lblFecha.Text = "Fecha";
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblSucursal.Location = new System.Drawing.Point(289, 54);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(50, 13);
            this.lblSucursal.TabIndex = 59;
            this.lblSucursal.Text = "Sucursal";
            // 
            // cmbSucursales
            // 
            this.cmbSucursales.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbSucursales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSucursales.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.cmbSucursales.FormattingEnabled = true;
            this.cmbSucursales.Location = new System.Drawing.Point(345, 51);
            this.cmbSucursales.MaxDropDownItems = 10;
            this.cmbSucursales.Name = "cmbSucursales";
            this.cmbSucursales.Size = new System.Drawing.Size(226, 21);
            this.cmbSucursales.TabIndex = 58;
            this.cmbSucursales.SelectedIndexChanged += new System.EventHandler(this.cmbSucursales_SelectedIndexChanged);
            // 
            // fbtnVerificar
            // 
            this.fbtnVerificar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnVerificar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnVerificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnVerificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnVerificar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnVerificar.IconChar = FontAwesome.Sharp.IconChar.Spinner;
            this.fbtnVerificar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnVerificar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnVerificar.IconSize = 22;
            this.fbtnVerificar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnVerificar.Location = new System.Drawing.Point(178, 351);
            this.fbtnVerificar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnVerificar.Name = "fbtnVerificar";
            this.fbtnVerificar.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnVerificar.Size = new System.Drawing.Size(117, 26);
            this.fbtnVerificar.TabIndex = 71;
            this.fbtnVerificar.Text = "&Verificar SIAT";
            this.fbtnVerificar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnVerificar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnVerificar.UseVisualStyleBackColor = false;
            this.fbtnVerificar.Click += new System.EventHandler(this.fbtnVerificar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label1.Location = new System.Drawing.Point(13, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 12);
            this.label1.TabIndex = 74;
            this.label1.Text = "Elija la factura (click en registro)";
            // 
            // fbtnBuscar
            // 
            this.fbtnBuscar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnBuscar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnBuscar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnBuscar.IconChar = FontAwesome.Sharp.IconChar.SearchDollar;
            this.fbtnBuscar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnBuscar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnBuscar.IconSize = 22;
            this.fbtnBuscar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnBuscar.Location = new System.Drawing.Point(631, 54);
            this.fbtnBuscar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnBuscar.Name = "fbtnBuscar";
            this.fbtnBuscar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnBuscar.Size = new System.Drawing.Size(94, 32);
            this.fbtnBuscar.TabIndex = 75;
            this.fbtnBuscar.Text = "&Buscar";
            this.fbtnBuscar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnBuscar.UseVisualStyleBackColor = false;
            this.fbtnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblCuf
            // 
            this.lblCuf.AutoSize = true;
            this.lblCuf.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblCuf.Location = new System.Drawing.Point(134, 318);
            this.lblCuf.Name = "lblCuf";
            this.lblCuf.Size = new System.Drawing.Size(25, 13);
            this.lblCuf.TabIndex = 72;
            this.lblCuf.Text = "Cuf";
            // 
            // txtCuf
            // 
            this.txtCuf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCuf.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCuf.Location = new System.Drawing.Point(178, 316);
            this.txtCuf.MaxLength = 20;
            this.txtCuf.Name = "txtCuf";
            this.txtCuf.ReadOnly = true;
            this.txtCuf.Size = new System.Drawing.Size(529, 20);
            this.txtCuf.TabIndex = 73;
            // 
            // lblNitCi
            // 
            this.lblNitCi.AutoSize = true;
            this.lblNitCi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNitCi.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblNitCi.Location = new System.Drawing.Point(24, 90);
            this.lblNitCi.Name = "lblNitCi";
            this.lblNitCi.Size = new System.Drawing.Size(51, 13);
            this.lblNitCi.TabIndex = 56;
            this.lblNitCi.Text = "Nit/Ci/Ex";
            // 
            // txtDocumentoIdentidad
            // 
            this.txtDocumentoIdentidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocumentoIdentidad.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDocumentoIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDocumentoIdentidad.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtDocumentoIdentidad.Location = new System.Drawing.Point(90, 88);
            this.txtDocumentoIdentidad.MaxLength = 20;
            this.txtDocumentoIdentidad.Name = "txtDocumentoIdentidad";
            this.txtDocumentoIdentidad.Size = new System.Drawing.Size(143, 20);
            this.txtDocumentoIdentidad.TabIndex = 54;
            // 
            // lblNroFactura
            // 
            this.lblNroFactura.AutoSize = true;
            this.lblNroFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNroFactura.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblNroFactura.Location = new System.Drawing.Point(273, 90);
            this.lblNroFactura.Name = "lblNroFactura";
            this.lblNroFactura.Size = new System.Drawing.Size(53, 13);
            this.lblNroFactura.TabIndex = 57;
            this.lblNroFactura.Text = "Nro. Nota";
            // 
            // mtxtNroNota
            // 
            this.mtxtNroNota.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.mtxtNroNota.Location = new System.Drawing.Point(345, 87);
            this.mtxtNroNota.Mask = "999999";
            this.mtxtNroNota.Name = "mtxtNroNota";
            this.mtxtNroNota.Size = new System.Drawing.Size(46, 22);
            this.mtxtNroNota.TabIndex = 55;
            this.mtxtNroNota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNroNota.Leave += new System.EventHandler(this.mtxtNroFactura_Leave);
            // 
            // VerificaNotaCredDebSiat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 401);
            this.Controls.Add(this.fbtnBuscar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCuf);
            this.Controls.Add(this.lblCuf);
            this.Controls.Add(this.fbtnVerificar);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.cmbSucursales);
            this.Controls.Add(this.mtxtNroNota);
            this.Controls.Add(this.lblNroFactura);
            this.Controls.Add(this.txtDocumentoIdentidad);
            this.Controls.Add(this.lblNitCi);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblNotificacion);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.fbtnSalirVerifica);
            this.Name = "VerificaNotaCredDebSiat";
            this.Text = "ObtenerCufd";
            this.Shown += new System.EventHandler(this.VerificaFacturaSiat_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.fbtnSalirVerifica, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.dtpFecha, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.Controls.SetChildIndex(this.lblFecha, 0);
            this.Controls.SetChildIndex(this.lblNitCi, 0);
            this.Controls.SetChildIndex(this.txtDocumentoIdentidad, 0);
            this.Controls.SetChildIndex(this.lblNroFactura, 0);
            this.Controls.SetChildIndex(this.mtxtNroNota, 0);
            this.Controls.SetChildIndex(this.cmbSucursales, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.fbtnVerificar, 0);
            this.Controls.SetChildIndex(this.lblCuf, 0);
            this.Controls.SetChildIndex(this.txtCuf, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.fbtnBuscar, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
