/*
 * Lets the user find an issued electronic invoice and void it, first through the token-carrying
 * API repository and then in the local record. Opening the form loads the server date into the
 * picker. Buscar fills the header grid with invoices of that date, matched by invoice number or
 * identity document. Double-clicking a header row loads its items and puts its CUF in txtCuf.
 * Anular needs that CUF: it sends the void request and, when the answer counts as accepted, builds
 * AnularFacturaDto from the same selection and posts it before closing.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using FontAwesome.Sharp;
using Herramientas;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios.Facturacion
{
    /// <summary>
    /// Anular depends on state left by the last double-click: _FacturaSeleccionada,
    /// _Sfe_DetalleProductosAnulacionDtos and txtCuf are set together.
    /// </summary>
    public class AnularFacturaElectronica : FormBase
    {
        private IConfigRepositorio _ConfigRepositorio;
        private ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;
        /// <summary>
        /// Built with the system token and used only for the void call; the token-less instance
        /// above serves the searches, the item query and the local void.
        /// </summary>
        private ISfe_FacturaStandardRepositorio _ApiFacturaStandardRepositorio;
        AnulaFacturaRequestDto _AnulaFacturaRequestDto;
        AnulaFacturaResponseDto _AnulaFacturaResponseDto;
        /// <summary>
        /// Filled by the last search; row i of dgwCabecera is element i here, which the
        /// double-click handler relies on.
        /// </summary>
        private List<Sfe_FacturaEmitidaAnulacionDto> _Sfe_FacturaEmitidaAnulacionDtos;
        private Sfe_FacturaEmitidaDto _Sfe_FacturaEmitidaDto;
        /// <summary>
        /// Assigned only after its items loaded, so it always matches the CUF shown in txtCuf.
        /// </summary>
        private Sfe_FacturaEmitidaAnulacionDto _FacturaSeleccionada;
        private List<Sfe_DetalleProductosAnulacionDto> _Sfe_DetalleProductosAnulacionDtos;
        private List<VentaDetalleDto> _VentaDetalleDtos;
        /// <summary>
        /// Rebuilt on every accepted void by LlenaFacturaEmitida and then posted to the local
        /// repository.
        /// </summary>
        private AnularFacturaDto _AnularFacturaDto;
        private DateTimePicker dtmFecha;
        private Label lblNitCi;
        private TextBox txtDocumentoIdentidad;
        private GroupBox gbxBuscar;
        private Label lblNroFactura;
        private MaskedTextBox mtxtNroFactura;
        private DataGridView dgwDatos;
        private Label lblMotivoAnulacion;
        private IconButton fbtnBuscar;
        private DataGridView dgwCabecera;
        private Label lblFecha;
        private IconButton fbtnCancelar;
        private IconButton fbtnAnular;
        private TextBox textBox1;
        private TextBox txtCuf;
        private Label lblCuf;
        private DataGridViewTextBoxColumn NumeroFactura;
        private DataGridViewTextBoxColumn NumeroDocumento;
        private DataGridViewTextBoxColumn NombreRazonSocial;
        private DataGridViewTextBoxColumn MontoTotal;
        private DataGridViewTextBoxColumn Fecha;
        private DataGridViewTextBoxColumn SucursalId;
        private DataGridViewTextBoxColumn FacturaCabeceraId;
        private DataGridViewTextBoxColumn FechaEmision;
        private DataGridViewTextBoxColumn Cuf;
        private DataGridViewTextBoxColumn xml;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Articulo;
        private DataGridViewTextBoxColumn Cantidad;
        private DataGridViewTextBoxColumn Precio;
        private DataGridViewTextBoxColumn Descuento;
        private DataGridViewTextBoxColumn SubTotal;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// Reads Principal.TokenSistemasDto.Token here, so the token object must exist before the
        /// form is constructed or this throws.
        /// </summary>
        public AnularFacturaElectronica()
        {
            InitializeComponent();
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            _ApiFacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient, Principal.TokenSistemasDto.Token);
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// If the server date cannot be read, both grids and Anular are disabled so no void can
        /// start. A null result leaves the picker's own date. _VentaDetalleDtos is created here for
        /// LlenaFacturaEmitida to clear and refill.
        /// </summary>
        private async void AnularFacturaElectronica_Shown(object sender, EventArgs e)
        {
            try
            {
                FechaServidorDto fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
                if (fecha != null)
                    dtmFecha.Value = fecha.FechaHora;
                _AnulaFacturaResponseDto = new AnulaFacturaResponseDto();
                _VentaDetalleDtos = new List<VentaDetalleDto>();
            }
            catch (Exception ex)
            {
                dgwCabecera.Enabled = false;
                dgwDatos.Enabled = false;
                fbtnAnular.Enabled = false;
                MostrarMensajes(ex.Message, ToolTipIcon.Info);
            }
        }

        /// <summary>
        /// An empty txtCuf means no invoice has finished loading, because the double-click handler
        /// clears it first and sets it only on success.
        /// </summary>
        private async void fbtnAnular_Click(object sender, EventArgs e)
        {
            if(txtCuf.Text.Trim() == "")
            {
                MostrarMensajes("Elija la Factura, haga doble click en el 1 recuadro.!!!", ToolTipIcon.Error);
                return;
            }

            try
            {
                // Disabled during the awaits so a second click cannot send a second request;
                // re-enabled at the end or in the catch.
                fbtnAnular.Enabled = false;
                if (LlenarRequestAnulacion())
                {
                    _AnulaFacturaResponseDto = await _ApiFacturaStandardRepositorio.AnularFacturaApiAsync(_AnulaFacturaRequestDto,false);
                    // A true transaccion means the API accepted the void; only then is the local
                    // record updated and the form closed.
                    if (_AnulaFacturaResponseDto.transaccion)
                    {
                        LlenaFacturaEmitida();
                        AnularFacturaDto respuesta = await _Sfe_FacturaStandardRepositorio.Sfe_AnularFacturaAsync(_AnularFacturaDto, true);
                        MostrarMensajes("", ToolTipIcon.Warning);
                        Close();
                    }
                    else
                    {
                        // Otherwise each message is inspected. Code 936 is handled exactly like an
                        // accepted void, and any other code has its description shown to the user.
                        if(_AnulaFacturaResponseDto.mensajesList!= null)
                        {
                            foreach (var item in _AnulaFacturaResponseDto.mensajesList)
                            {
                                if (item.codigo == 936)
                                {
                                    LlenaFacturaEmitida();
                                    AnularFacturaDto respuesta = await _Sfe_FacturaStandardRepositorio.Sfe_AnularFacturaAsync(_AnularFacturaDto, true);
                                    MostrarMensajes("", ToolTipIcon.Warning);
                                    Close();
                                }
                                else
                                {
                                    MostrarMensajes(item.descripcion, ToolTipIcon.Info);
                                }
                            }
                        }
                    }
                }
                // Also reached when LlenarRequestAnulacion returned false, so the button comes
                // back after the CUFD message.
                fbtnAnular.Enabled = true;
            }
            catch (Exception ex)
            {
                fbtnAnular.Enabled = true;
                MostrarMensajes(ex.Message, ToolTipIcon.Info);
            }
        }

        private async void fbtnBuscar_Click(object sender, EventArgs e)
        {
            await LlenardatosGridViewCabecera();
        }

        private void fbtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void dgwCabecera_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            await LlenarDatosGridViewDatos();
        }

        /// <summary>
        /// Returns false, after telling the user, when there is no active CUFD. Otherwise builds
        /// the request from the chosen CUF and the point-of-sale, branch, CUFD and CUIS codes held
        /// in Principal.
        /// </summary>
        private bool LlenarRequestAnulacion()
        {
            if(Principal.CufdActivoDto == null)
            {
                MostrarMensajes("No tiene un Codigo CUFD activo!!. Solicite un nuevo Codigo CUFD", ToolTipIcon.Error);
                return false;
            }
            _AnulaFacturaRequestDto = new AnulaFacturaRequestDto
            {
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                cuf = txtCuf.Text,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                cuis = Principal.CuisDto.CodigoCuis
            };
            return true;
        }

        /// <summary>
        /// Replaces the header grid with the search result and returns true, or shows the error and
        /// returns false. Either way Buscar is re-enabled.
        /// </summary>
        private async Task<bool> LlenardatosGridViewCabecera()
        {
            try
            {
                fbtnBuscar.Enabled = false;
                dgwCabecera.DataSource = null;
                dgwCabecera.Rows.Clear();
                // Only the picker's date part is sent, as text formatted by
                // Funciones.FechaToStringIso2.
                string fecha = Funciones.FechaToStringIso2(dtmFecha.Value);
                // A typed invoice number takes priority, and the identity document is then
                // ignored. For example, "123" queries invoice 123 of that date. An empty number
                // searches by the trimmed document text.
                if (!string.IsNullOrEmpty(mtxtNroFactura.Text)) 
                    _Sfe_FacturaEmitidaAnulacionDtos = await _Sfe_FacturaStandardRepositorio.GetFacturasEmitidasNroFacturaAnulacionAsync(fecha, Convert.ToInt32(mtxtNroFactura.Text),true);
                else
                    _Sfe_FacturaEmitidaAnulacionDtos = await _Sfe_FacturaStandardRepositorio.GetFacturasEmitidasNroDocumnetoAnulacionAsync(fecha, txtDocumentoIdentidad.Text.Trim(), true);

                // Rows are added in list order and the visible columns are not sortable, so the
                // row index stays equal to the list index.
                foreach (var item in _Sfe_FacturaEmitidaAnulacionDtos)
                {
                    int indice = dgwCabecera.Rows.Add();
                    DataGridViewRow fila = dgwCabecera.Rows[indice];
                    fila.Cells["Fecha"].Value = item.Fecha;
                    fila.Cells["Cuf"].Value = item.Cuf;
                    // Numeric keys are stored as strings in hidden columns and read back with
                    // Convert.ToInt32 when an invoice is chosen.
                    fila.Cells["FacturaCabeceraId"].Value = item.FacturaCabeceraId.ToString();
                    fila.Cells["FechaEmision"].Value = item.FechaEmision;
                    fila.Cells["MontoTotal"].Value = item.MontoTotal.ToString();
                    fila.Cells["NombreRazonSocial"].Value = item.NombreRazonSocial;
                    fila.Cells["NumeroDocumento"].Value = item.NumeroDocumento;
                    fila.Cells["NumeroFactura"].Value = item.NumeroFactura.ToString();
                    fila.Cells["SucursalId"].Value = item.SucursalId.ToString();
                    fila.Cells["xml"].Value = item.Xml;
                }
                dgwCabecera.Refresh();
                fbtnBuscar.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                dgwCabecera.Refresh();
                fbtnBuscar.Enabled = true;
                MostrarMensajes(ex.Message, ToolTipIcon.Error); 
                return false;
            }
        }

        /// <summary>
        /// Loads the items of the current header row into dgwDatos. The CUF and selection are
        /// cleared first, so any failure, such as an empty grid with no current row, leaves Anular
        /// blocked by the empty-CUF check.
        /// </summary>
        private async Task<bool> LlenarDatosGridViewDatos()
        {
            try
            {
                dgwDatos.Rows.Clear();
                txtCuf.Text = "";
                DataGridViewRow grid = dgwCabecera.CurrentRow;
                string cuf = grid.Cells["Cuf"].Value.ToString();
                // Takes the invoice object by row index rather than from the cells; this relies on
                // the row order set when the grid was filled.
                Sfe_FacturaEmitidaAnulacionDto factura = _Sfe_FacturaEmitidaAnulacionDtos[grid.Index];
                int sucursalId = Convert.ToInt32(grid.Cells["SucursalId"].Value);
                int facturaCabeceraId = Convert.ToInt32(grid.Cells["FacturaCabeceraId"].Value);
                _Sfe_DetalleProductosAnulacionDtos = await _Sfe_FacturaStandardRepositorio.GetDetalleProductosAnulacionAsync(sucursalId, facturaCabeceraId, true);
                foreach (var item in _Sfe_DetalleProductosAnulacionDtos)
                {
                    int indice = dgwDatos.Rows.Add();
                    DataGridViewRow fila = dgwDatos.Rows[indice];
                    fila.Cells["Codigo"].Value = item.CodigoProducto;
                    fila.Cells["Articulo"].Value = item.Descripcion;
                    fila.Cells["Cantidad"].Value = item.Cantidad.ToString();
                    fila.Cells["Precio"].Value = item.PrecioUnitario.ToString();
                    fila.Cells["Descuento"].Value = item.MontoDescuento.ToString();
                    fila.Cells["SubTotal"].Value = item.SubTotal.ToString();
                }
                dgwDatos.Refresh();
                // Selection and CUF are published last, only once the item list above is complete.
                _FacturaSeleccionada = factura;
                txtCuf.Text = cuf;
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, ToolTipIcon.Info);
                return false;
            }
        }

        /// <summary>
        /// Builds _AnularFacturaDto from the invoice and the items loaded by the last successful
        /// double-click, which is the invoice whose CUF is in txtCuf.
        /// </summary>
        private void LlenaFacturaEmitida()
        {
            // CodigoRecepcion comes from the API answer of this void. Fecha is the picker date,
            // and FechaEmision is the stored text parsed with Convert.ToDateTime and reformatted
            // with FechaToStringIso3.
            _Sfe_FacturaEmitidaDto = new Sfe_FacturaEmitidaDto
            {
                CodigoRecepcion = _AnulaFacturaResponseDto.codigoRecepcion,
                Cuf = _FacturaSeleccionada.Cuf,
                EnviadoSin = true,
                FacturaCabeceraId = _FacturaSeleccionada.FacturaCabeceraId,
                FacturaPorContingencia = false,
                Fecha = Funciones.FechaToStringIso2(dtmFecha.Value),
                FechaEmision = Funciones.FechaToStringIso3(Convert.ToDateTime(_FacturaSeleccionada.FechaEmision)),
                NumeroFactura = _FacturaSeleccionada.NumeroFactura,
                SucursalId = _FacturaSeleccionada.SucursalId,
                TipoEmision = 1,
                xml = ""
            };

            // Cleared so a retried void does not send the previous attempt's lines twice.
            _VentaDetalleDtos.Clear();
            foreach (var item in _Sfe_DetalleProductosAnulacionDtos)
            {
                // For Cantidad 3, PrecioUnitario 10 and MontoDescuento 5, Anotado is 30 and
                // Cobrado 25. VentaId takes the invoice header id.
                VentaDetalleDto venta = new VentaDetalleDto
                {
                    Anotado = item.PrecioUnitario * item.Cantidad,
                    Cantidad = item.Cantidad,
                    Cobrado = (item.Cantidad * item.PrecioUnitario) - item.MontoDescuento,
                    Descuento = item.MontoDescuento,
                    StockProductoId = item.CodigoProducto,
                    SucursalId = _FacturaSeleccionada.SucursalId,
                    VentaId = _FacturaSeleccionada.FacturaCabeceraId
                };
                _VentaDetalleDtos.Add(venta);
            }
            // When Principal.WTIPO_EMPRESA is 5, an empty detail list is sent in place of the item
            // lines.
            _AnularFacturaDto = new AnularFacturaDto
            {
                FacturaEmitida = _Sfe_FacturaEmitidaDto,
                VentaDetalle = Principal.WTIPO_EMPRESA==5? new List<VentaDetalleDto>() : _VentaDetalleDtos
            };
        }

        /// <summary>
        /// Releases the designer components container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column Name values set here are the keys used by the Cells[...] lookups in the fill
        /// methods, so renaming one makes those lookups throw. It also attaches the Buscar, Anular,
        /// Cancelar, double-click and Shown handlers. txtCuf is read-only, and its MaxLength
        /// applies only to typing, not to the CUF set in code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            dtmFecha = new DateTimePicker();
            lblNitCi = new Label();
            txtDocumentoIdentidad = new TextBox();
            gbxBuscar = new GroupBox();
            fbtnBuscar = new IconButton();
            dgwCabecera = new DataGridView();
            NumeroFactura = new DataGridViewTextBoxColumn();
            NumeroDocumento = new DataGridViewTextBoxColumn();
            NombreRazonSocial = new DataGridViewTextBoxColumn();
            MontoTotal = new DataGridViewTextBoxColumn();
            Fecha = new DataGridViewTextBoxColumn();
            SucursalId = new DataGridViewTextBoxColumn();
            FacturaCabeceraId = new DataGridViewTextBoxColumn();
            FechaEmision = new DataGridViewTextBoxColumn();
            Cuf = new DataGridViewTextBoxColumn();
            xml = new DataGridViewTextBoxColumn();
            lblFecha = new Label();
            mtxtNroFactura = new MaskedTextBox();
            lblNroFactura = new Label();
            dgwDatos = new DataGridView();
            Codigo = new DataGridViewTextBoxColumn();
            Articulo = new DataGridViewTextBoxColumn();
            Cantidad = new DataGridViewTextBoxColumn();
            Precio = new DataGridViewTextBoxColumn();
            Descuento = new DataGridViewTextBoxColumn();
            SubTotal = new DataGridViewTextBoxColumn();
            lblMotivoAnulacion = new Label();
            fbtnCancelar = new IconButton();
            fbtnAnular = new IconButton();
            textBox1 = new TextBox();
            txtCuf = new TextBox();
            lblCuf = new Label();
            label1 = new Label();
            pnlTitulo.SuspendLayout();
            gbxBuscar.SuspendLayout();
            ((ISupportInitialize)dgwCabecera).BeginInit();
            ((ISupportInitialize)dgwDatos).BeginInit();
            SuspendLayout();
            // 
            // pnlInferior
            // 
            pnlInferior.Location = new Point(0, 497);
            pnlInferior.Size = new Size(805, 2);
            // 
            // pnlLateralDerecha
            // 
            pnlLateralDerecha.Location = new Point(805, 0);
            pnlLateralDerecha.Size = new Size(2, 499);
            // 
            // mLblTitulo
            // 
            mLblTitulo.Size = new Size(777, 24);
            // 
            // pnlTitulo
            // 
            pnlTitulo.Size = new Size(805, 24);
            // 
            // fbtnClose
            // 
            fbtnClose.FlatAppearance.BorderSize = 0;
            fbtnClose.Location = new Point(777, 0);
            // 
            // dtmFecha
            // 
            dtmFecha.Format = DateTimePickerFormat.Short;
            dtmFecha.Location = new Point(6, 37);
            dtmFecha.Name = "dtmFecha";
            dtmFecha.Size = new Size(91, 22);
            dtmFecha.TabIndex = 1;
            // 
            // lblNitCi
            // 
            lblNitCi.AutoSize = true;
            lblNitCi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblNitCi.ForeColor = Color.FromArgb(45, 60, 100);
            lblNitCi.Location = new Point(6, 71);
            lblNitCi.Name = "lblNitCi";
            lblNitCi.Size = new Size(51, 13);
            lblNitCi.TabIndex = 35;
            lblNitCi.Text = "Nit/Ci/Ex";
            // 
            // txtDocumentoIdentidad
            // 
            txtDocumentoIdentidad.BorderStyle = BorderStyle.FixedSingle;
            txtDocumentoIdentidad.CharacterCasing = CharacterCasing.Upper;
            txtDocumentoIdentidad.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            txtDocumentoIdentidad.ForeColor = Color.FromArgb(45, 60, 100);
            txtDocumentoIdentidad.Location = new Point(6, 87);
            txtDocumentoIdentidad.MaxLength = 20;
            txtDocumentoIdentidad.Name = "txtDocumentoIdentidad";
            txtDocumentoIdentidad.Size = new Size(143, 20);
            txtDocumentoIdentidad.TabIndex = 2;
            // 
            // gbxBuscar
            // 
            gbxBuscar.Controls.Add(label1);
            gbxBuscar.Controls.Add(fbtnBuscar);
            gbxBuscar.Controls.Add(dgwCabecera);
            gbxBuscar.Controls.Add(lblFecha);
            gbxBuscar.Controls.Add(mtxtNroFactura);
            gbxBuscar.Controls.Add(lblNroFactura);
            gbxBuscar.Controls.Add(txtDocumentoIdentidad);
            gbxBuscar.Controls.Add(lblNitCi);
            gbxBuscar.Controls.Add(dtmFecha);
            gbxBuscar.Location = new Point(12, 30);
            gbxBuscar.Name = "gbxBuscar";
            gbxBuscar.Size = new Size(783, 180);
            gbxBuscar.TabIndex = 0;
            gbxBuscar.TabStop = false;
            gbxBuscar.Text = "Buscar";
            // 
            // fbtnBuscar
            // 
            fbtnBuscar.BackColor = SystemColors.Window;
            fbtnBuscar.Cursor = Cursors.Hand;
            fbtnBuscar.FlatStyle = FlatStyle.Flat;
            fbtnBuscar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            fbtnBuscar.ForeColor = Color.FromArgb(45, 60, 100);
            fbtnBuscar.IconChar = IconChar.SearchDollar;
            fbtnBuscar.IconColor = Color.FromArgb(45, 60, 100);
            fbtnBuscar.IconFont = IconFont.Regular;
            fbtnBuscar.IconSize = 22;
            fbtnBuscar.ImageAlign = ContentAlignment.TopCenter;
            fbtnBuscar.Location = new Point(7, 148);
            fbtnBuscar.Margin = new Padding(4, 3, 4, 3);
            fbtnBuscar.Name = "fbtnBuscar";
            fbtnBuscar.Padding = new Padding(4, 1, 0, 0);
            fbtnBuscar.Size = new Size(76, 26);
            fbtnBuscar.TabIndex = 4;
            fbtnBuscar.Text = "&Buscar";
            fbtnBuscar.TextAlign = ContentAlignment.TopCenter;
            fbtnBuscar.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnBuscar.UseVisualStyleBackColor = false;
            fbtnBuscar.Click += new EventHandler(fbtnBuscar_Click);
            // 
            // dgwCabecera
            // 
            dgwCabecera.AllowUserToAddRows = false;
            dgwCabecera.AllowUserToDeleteRows = false;
            dgwCabecera.AllowUserToResizeColumns = false;
            dgwCabecera.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            dgwCabecera.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgwCabecera.BackgroundColor = SystemColors.Window;
            dgwCabecera.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgwCabecera.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgwCabecera.ColumnHeadersHeight = 24;
            dgwCabecera.Columns.AddRange(new DataGridViewColumn[] { NumeroFactura, NumeroDocumento, NombreRazonSocial, MontoTotal, Fecha, SucursalId, FacturaCabeceraId, FechaEmision, Cuf, xml });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgwCabecera.DefaultCellStyle = dataGridViewCellStyle3;
            dgwCabecera.EnableHeadersVisualStyles = false;
            dgwCabecera.GridColor = SystemColors.Window;
            dgwCabecera.Location = new Point(231, 33);
            dgwCabecera.Margin = new Padding(4, 3, 4, 3);
            dgwCabecera.Name = "dgwCabecera";
            dgwCabecera.ReadOnly = true;
            dgwCabecera.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgwCabecera.RowHeadersVisible = false;
            dgwCabecera.RowHeadersWidth = 25;
            dgwCabecera.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgwCabecera.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwCabecera.Size = new Size(541, 141);
            dgwCabecera.TabIndex = 53;
            dgwCabecera.CellDoubleClick += new DataGridViewCellEventHandler(dgwCabecera_CellDoubleClick);
            // 
            // NumeroFactura
            // 
            NumeroFactura.DataPropertyName = "NumeroFactura";
            NumeroFactura.HeaderText = "Factura";
            NumeroFactura.MaxInputLength = 100;
            NumeroFactura.Name = "NumeroFactura";
            NumeroFactura.ReadOnly = true;
            NumeroFactura.SortMode = DataGridViewColumnSortMode.NotSortable;
            NumeroFactura.Width = 70;
            // 
            // NumeroDocumento
            // 
            NumeroDocumento.DataPropertyName = "NumeroDocumento";
            NumeroDocumento.HeaderText = "Doc. Identidad";
            NumeroDocumento.MaxInputLength = 20;
            NumeroDocumento.Name = "NumeroDocumento";
            NumeroDocumento.ReadOnly = true;
            NumeroDocumento.SortMode = DataGridViewColumnSortMode.NotSortable;
            NumeroDocumento.Width = 90;
            // 
            // NombreRazonSocial
            // 
            NombreRazonSocial.DataPropertyName = "NombreRazonSocial";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = null;
            NombreRazonSocial.DefaultCellStyle = dataGridViewCellStyle4;
            NombreRazonSocial.FillWeight = 80F;
            NombreRazonSocial.HeaderText = "RazonSocial";
            NombreRazonSocial.MaxInputLength = 100;
            NombreRazonSocial.Name = "NombreRazonSocial";
            NombreRazonSocial.ReadOnly = true;
            NombreRazonSocial.Resizable = DataGridViewTriState.False;
            NombreRazonSocial.SortMode = DataGridViewColumnSortMode.NotSortable;
            NombreRazonSocial.Width = 280;
            // 
            // MontoTotal
            // 
            MontoTotal.DataPropertyName = "MontoTotal";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            MontoTotal.DefaultCellStyle = dataGridViewCellStyle5;
            MontoTotal.FillWeight = 80F;
            MontoTotal.HeaderText = "Sub Total";
            MontoTotal.MaxInputLength = 12;
            MontoTotal.Name = "MontoTotal";
            MontoTotal.ReadOnly = true;
            MontoTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            MontoTotal.Width = 80;
            // 
            // Fecha
            // 
            Fecha.DataPropertyName = "Fecha";
            Fecha.HeaderText = "Fecha";
            Fecha.Name = "Fecha";
            Fecha.ReadOnly = true;
            Fecha.SortMode = DataGridViewColumnSortMode.NotSortable;
            Fecha.Visible = false;
            // 
            // SucursalId
            // 
            SucursalId.DataPropertyName = "SucursalId";
            SucursalId.HeaderText = "Sucursal";
            SucursalId.Name = "SucursalId";
            SucursalId.ReadOnly = true;
            SucursalId.SortMode = DataGridViewColumnSortMode.NotSortable;
            SucursalId.Visible = false;
            // 
            // FacturaCabeceraId
            // 
            FacturaCabeceraId.DataPropertyName = "FacturaCabeceraId";
            FacturaCabeceraId.HeaderText = "FacturaCabeceraId";
            FacturaCabeceraId.Name = "FacturaCabeceraId";
            FacturaCabeceraId.ReadOnly = true;
            FacturaCabeceraId.SortMode = DataGridViewColumnSortMode.NotSortable;
            FacturaCabeceraId.Visible = false;
            // 
            // FechaEmision
            // 
            FechaEmision.DataPropertyName = "FechaEmision";
            FechaEmision.HeaderText = "FechaEmision";
            FechaEmision.Name = "FechaEmision";
            FechaEmision.ReadOnly = true;
            FechaEmision.SortMode = DataGridViewColumnSortMode.NotSortable;
            FechaEmision.Visible = false;
            // 
            // Cuf
            // 
            Cuf.DataPropertyName = "Cuf";
            Cuf.HeaderText = "Cuf";
            Cuf.Name = "Cuf";
            Cuf.ReadOnly = true;
            Cuf.Visible = false;
            // 
            // xml
            // 
            xml.DataPropertyName = "Xml";
            xml.HeaderText = "xml";
            xml.Name = "xml";
            xml.ReadOnly = true;
            xml.Visible = false;
            // 
            // lblFecha
            // 
            lblFecha.AutoSize = true;
            lblFecha.ForeColor = Color.FromArgb(45, 60, 100);
            lblFecha.Location = new Point(6, 21);
            lblFecha.Name = "lblFecha";
            lblFecha.Size = new Size(37, 13);
            lblFecha.TabIndex = 52;
            lblFecha.Text = "Fecha";
            // 
            // mtxtNroFactura
            // 
            mtxtNroFactura.ForeColor = Color.FromArgb(45, 60, 100);
            mtxtNroFactura.Location = new Point(155, 86);
            mtxtNroFactura.Mask = "999999";
            mtxtNroFactura.Name = "mtxtNroFactura";
            mtxtNroFactura.Size = new Size(46, 22);
            mtxtNroFactura.TabIndex = 3;
            mtxtNroFactura.TextAlign = HorizontalAlignment.Right;
            // 
            // lblNroFactura
            // 
            lblNroFactura.AutoSize = true;
            lblNroFactura.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblNroFactura.ForeColor = Color.FromArgb(45, 60, 100);
            lblNroFactura.Location = new Point(155, 70);
            lblNroFactura.Name = "lblNroFactura";
            lblNroFactura.Size = new Size(66, 13);
            lblNroFactura.TabIndex = 37;
            lblNroFactura.Text = "Nro. Factura";
            // 
            // dgwDatos
            // 
            dgwDatos.AllowUserToAddRows = false;
            dgwDatos.AllowUserToDeleteRows = false;
            dgwDatos.AllowUserToResizeColumns = false;
            dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.Gainsboro;
            dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dgwDatos.BackgroundColor = SystemColors.Window;
            dgwDatos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle7.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgwDatos.ColumnHeadersHeight = 24;
            dgwDatos.Columns.AddRange(new DataGridViewColumn[] { Codigo, Articulo, Cantidad, Precio, Descuento, SubTotal });
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle8.ForeColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle8.SelectionBackColor = Color.SlateGray;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            dgwDatos.DefaultCellStyle = dataGridViewCellStyle8;
            dgwDatos.EnableHeadersVisualStyles = false;
            dgwDatos.GridColor = SystemColors.Window;
            dgwDatos.Location = new Point(12, 216);
            dgwDatos.Margin = new Padding(4, 3, 4, 3);
            dgwDatos.Name = "dgwDatos";
            dgwDatos.ReadOnly = true;
            dgwDatos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgwDatos.RowHeadersVisible = false;
            dgwDatos.RowHeadersWidth = 25;
            dgwDatos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgwDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwDatos.Size = new Size(783, 192);
            dgwDatos.TabIndex = 41;
            // 
            // Codigo
            // 
            Codigo.DataPropertyName = "Codigo";
            Codigo.HeaderText = "Codigo";
            Codigo.MaxInputLength = 5;
            Codigo.Name = "Codigo";
            Codigo.ReadOnly = true;
            Codigo.Width = 60;
            // 
            // Articulo
            // 
            Articulo.HeaderText = "Descripcion";
            Articulo.MaxInputLength = 100;
            Articulo.Name = "Articulo";
            Articulo.ReadOnly = true;
            Articulo.Width = 300;
            // 
            // Cantidad
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            Cantidad.DefaultCellStyle = dataGridViewCellStyle9;
            Cantidad.FillWeight = 80F;
            Cantidad.HeaderText = "Cantidad";
            Cantidad.MaxInputLength = 10;
            Cantidad.Name = "Cantidad";
            Cantidad.ReadOnly = true;
            // 
            // Precio
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            Precio.DefaultCellStyle = dataGridViewCellStyle10;
            Precio.FillWeight = 80F;
            Precio.HeaderText = "Precio";
            Precio.MaxInputLength = 12;
            Precio.Name = "Precio";
            Precio.ReadOnly = true;
            Precio.Resizable = DataGridViewTriState.False;
            Precio.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Descuento
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            Descuento.DefaultCellStyle = dataGridViewCellStyle11;
            Descuento.FillWeight = 80F;
            Descuento.HeaderText = "Descuento";
            Descuento.MaxInputLength = 10;
            Descuento.Name = "Descuento";
            Descuento.ReadOnly = true;
            // 
            // SubTotal
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            SubTotal.DefaultCellStyle = dataGridViewCellStyle12;
            SubTotal.FillWeight = 80F;
            SubTotal.HeaderText = "SubTotal";
            SubTotal.MaxInputLength = 12;
            SubTotal.Name = "SubTotal";
            SubTotal.ReadOnly = true;
            // 
            // lblMotivoAnulacion
            // 
            lblMotivoAnulacion.AutoSize = true;
            lblMotivoAnulacion.ForeColor = Color.FromArgb(45, 60, 100);
            lblMotivoAnulacion.Location = new Point(12, 411);
            lblMotivoAnulacion.Name = "lblMotivoAnulacion";
            lblMotivoAnulacion.Size = new Size(98, 13);
            lblMotivoAnulacion.TabIndex = 49;
            lblMotivoAnulacion.Text = "Motivo Anulacion";
            // 
            // fbtnCancelar
            // 
            fbtnCancelar.BackColor = SystemColors.Window;
            fbtnCancelar.Cursor = Cursors.Hand;
            fbtnCancelar.FlatStyle = FlatStyle.Flat;
            fbtnCancelar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            fbtnCancelar.ForeColor = Color.FromArgb(45, 60, 100);
            fbtnCancelar.IconChar = IconChar.SignOutAlt;
            fbtnCancelar.IconColor = Color.FromArgb(45, 60, 100);
            fbtnCancelar.IconFont = IconFont.Regular;
            fbtnCancelar.IconSize = 22;
            fbtnCancelar.ImageAlign = ContentAlignment.TopCenter;
            fbtnCancelar.Location = new Point(478, 458);
            fbtnCancelar.Margin = new Padding(4, 3, 4, 3);
            fbtnCancelar.Name = "fbtnCancelar";
            fbtnCancelar.Padding = new Padding(4, 1, 0, 0);
            fbtnCancelar.Size = new Size(85, 28);
            fbtnCancelar.TabIndex = 6;
            fbtnCancelar.Text = "&Cancelar";
            fbtnCancelar.TextAlign = ContentAlignment.TopCenter;
            fbtnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnCancelar.UseVisualStyleBackColor = false;
            fbtnCancelar.Click += new EventHandler(fbtnCancelar_Click);
            // 
            // fbtnAnular
            // 
            fbtnAnular.BackColor = SystemColors.Window;
            fbtnAnular.Cursor = Cursors.Hand;
            fbtnAnular.FlatStyle = FlatStyle.Flat;
            fbtnAnular.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            fbtnAnular.ForeColor = Color.FromArgb(45, 60, 100);
            fbtnAnular.IconChar = IconChar.Eraser;
            fbtnAnular.IconColor = Color.FromArgb(45, 60, 100);
            fbtnAnular.IconFont = IconFont.Regular;
            fbtnAnular.IconSize = 22;
            fbtnAnular.ImageAlign = ContentAlignment.TopCenter;
            fbtnAnular.Location = new Point(243, 458);
            fbtnAnular.Margin = new Padding(4, 3, 4, 3);
            fbtnAnular.Name = "fbtnAnular";
            fbtnAnular.Padding = new Padding(4, 1, 0, 0);
            fbtnAnular.Size = new Size(77, 26);
            fbtnAnular.TabIndex = 5;
            fbtnAnular.Text = "&Anular";
            fbtnAnular.TextAlign = ContentAlignment.TopCenter;
            fbtnAnular.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnAnular.UseVisualStyleBackColor = false;
            fbtnAnular.Click += new EventHandler(fbtnAnular_Click);
            // 
            // textBox1
            // 
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.CharacterCasing = CharacterCasing.Upper;
            textBox1.Enabled = false;
            textBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            textBox1.ForeColor = Color.FromArgb(45, 60, 100);
            textBox1.Location = new Point(12, 427);
            textBox1.MaxLength = 20;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(132, 20);
            textBox1.TabIndex = 50;
            textBox1.Text = "FACTURA MAL EMITIDA";
            // 
            // txtCuf
            // 
            txtCuf.BorderStyle = BorderStyle.FixedSingle;
            txtCuf.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            txtCuf.ForeColor = Color.FromArgb(45, 60, 100);
            txtCuf.Location = new Point(150, 427);
            txtCuf.MaxLength = 20;
            txtCuf.Name = "txtCuf";
            txtCuf.ReadOnly = true;
            txtCuf.Size = new Size(413, 20);
            txtCuf.TabIndex = 52;
            // 
            // lblCuf
            // 
            lblCuf.AutoSize = true;
            lblCuf.ForeColor = Color.FromArgb(45, 60, 100);
            lblCuf.Location = new Point(150, 411);
            lblCuf.Name = "lblCuf";
            lblCuf.Size = new Size(25, 13);
            lblCuf.TabIndex = 51;
            lblCuf.Text = "Cuf";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            label1.ForeColor = Color.FromArgb(45, 60, 100);
            label1.Location = new Point(603, 14);
            label1.Name = "label1";
            label1.Size = new Size(169, 12);
            label1.TabIndex = 75;
            label1.Text = "Elija la factura (doble click en registro)";
            // 
            // AnularFacturaElectronica
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(807, 499);
            Controls.Add(txtCuf);
            Controls.Add(lblCuf);
            Controls.Add(textBox1);
            Controls.Add(fbtnCancelar);
            Controls.Add(fbtnAnular);
            Controls.Add(lblMotivoAnulacion);
            Controls.Add(dgwDatos);
            Controls.Add(gbxBuscar);
            Name = "AnularFacturaElectronica";
            Text = "AnularFacturaElectronica";
            Shown += new EventHandler(AnularFacturaElectronica_Shown);
            Controls.SetChildIndex(pnlLateralDerecha, 0);
            Controls.SetChildIndex(pnlInferior, 0);
            Controls.SetChildIndex(pnlTitulo, 0);
            Controls.SetChildIndex(gbxBuscar, 0);
            Controls.SetChildIndex(dgwDatos, 0);
            Controls.SetChildIndex(lblMotivoAnulacion, 0);
            Controls.SetChildIndex(fbtnAnular, 0);
            Controls.SetChildIndex(fbtnCancelar, 0);
            Controls.SetChildIndex(textBox1, 0);
            Controls.SetChildIndex(lblCuf, 0);
            Controls.SetChildIndex(txtCuf, 0);
            pnlTitulo.ResumeLayout(false);
            gbxBuscar.ResumeLayout(false);
            gbxBuscar.PerformLayout();
            ((ISupportInitialize)dgwCabecera).EndInit();
            ((ISupportInitialize)dgwDatos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
