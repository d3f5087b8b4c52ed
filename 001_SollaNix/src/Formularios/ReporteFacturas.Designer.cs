namespace SollaNix.Formularios
{
    partial class ReporteFacturas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.FechaEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnviadoSiat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Anulada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoMetodoPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FacturaCabeceraId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.URL = new System.Windows.Forms.DataGridViewLinkColumn();
            this.txtMontoAnulado = new System.Windows.Forms.TextBox();
            this.lblAnulado = new System.Windows.Forms.Label();
            this.txtMontoValida = new System.Windows.Forms.TextBox();
            this.lblValida = new System.Windows.Forms.Label();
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
            this.mLblTitulo.Text = "Reporte de Facturas";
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
            this.gbxEstadoFactura.Text = "Tipo Factura";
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
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Solid;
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
            this.fbtnProcesar.IconFont = FontAwesome.Sharp.IconFont.Solid;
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
            this.fbtnExportarExcel.IconFont = FontAwesome.Sharp.IconFont.Solid;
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
            this.label1.Location = new System.Drawing.Point(677, 649);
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
            this.txtMontoTotal.Location = new System.Drawing.Point(753, 645);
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
            this.fbtnVerDetalle.IconFont = FontAwesome.Sharp.IconFont.Solid;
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
            this.FechaEmision,
            this.Cuf,
            this.NumeroFactura,
            this.Cliente,
            this.NombreRazonSocial,
            this.NumeroDocumento,
            this.MontoTotal,
            this.TipoEmision,
            this.EnviadoSiat,
            this.Anulada,
            this.NombreSucursal,
            this.CodigoMetodoPago,
            this.SucursalId,
            this.FacturaCabeceraId,
            this.URL});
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
            this.dgwDatos.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgwDatos_RowPostPaint);
            // 
            // FechaEmision
            // 
            this.FechaEmision.DataPropertyName = "FechaEmision";
            this.FechaEmision.HeaderText = "Fecha";
            this.FechaEmision.Name = "FechaEmision";
            this.FechaEmision.ReadOnly = true;
            this.FechaEmision.Width = 80;
            // 
            // Cuf
            // 
            this.Cuf.DataPropertyName = "Cuf";
            this.Cuf.HeaderText = "Cuf";
            this.Cuf.Name = "Cuf";
            this.Cuf.ReadOnly = true;
            this.Cuf.Width = 200;
            // 
            // NumeroFactura
            // 
            this.NumeroFactura.DataPropertyName = "NumeroFactura";
            this.NumeroFactura.HeaderText = "Factura";
            this.NumeroFactura.Name = "NumeroFactura";
            this.NumeroFactura.ReadOnly = true;
            this.NumeroFactura.Width = 60;
            // 
            // Cliente
            // 
            this.Cliente.DataPropertyName = "Cliente";
            this.Cliente.HeaderText = "Cliente";
            this.Cliente.Name = "Cliente";
            this.Cliente.ReadOnly = true;
            this.Cliente.Width = 60;
            // 
            // NombreRazonSocial
            // 
            this.NombreRazonSocial.DataPropertyName = "NombreRazonSocial";
            this.NombreRazonSocial.HeaderText = "Razon Social";
            this.NombreRazonSocial.Name = "NombreRazonSocial";
            this.NombreRazonSocial.ReadOnly = true;
            this.NombreRazonSocial.Width = 250;
            // 
            // NumeroDocumento
            // 
            this.NumeroDocumento.DataPropertyName = "NumeroDocumento";
            this.NumeroDocumento.HeaderText = "CI/NIT";
            this.NumeroDocumento.Name = "NumeroDocumento";
            this.NumeroDocumento.ReadOnly = true;
            // 
            // MontoTotal
            // 
            this.MontoTotal.DataPropertyName = "MontoTotal";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.MontoTotal.DefaultCellStyle = dataGridViewCellStyle4;
            this.MontoTotal.HeaderText = "Total";
            this.MontoTotal.Name = "MontoTotal";
            this.MontoTotal.ReadOnly = true;
            this.MontoTotal.Width = 70;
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
            // URL
            // 
            this.URL.DataPropertyName = "Url";
            this.URL.HeaderText = "URL";
            this.URL.Name = "URL";
            this.URL.ReadOnly = true;
            this.URL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.URL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.URL.UseColumnTextForLinkValue = true;
            // 
            // txtMontoAnulado
            // 
            this.txtMontoAnulado.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMontoAnulado.Enabled = false;
            this.txtMontoAnulado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtMontoAnulado.Location = new System.Drawing.Point(445, 646);
            this.txtMontoAnulado.MaxLength = 40;
            this.txtMontoAnulado.Name = "txtMontoAnulado";
            this.txtMontoAnulado.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMontoAnulado.Size = new System.Drawing.Size(159, 22);
            this.txtMontoAnulado.TabIndex = 80;
            this.txtMontoAnulado.Visible = false;
            // 
            // lblAnulado
            // 
            this.lblAnulado.AutoSize = true;
            this.lblAnulado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblAnulado.Location = new System.Drawing.Point(358, 650);
            this.lblAnulado.Name = "lblAnulado";
            this.lblAnulado.Size = new System.Drawing.Size(85, 13);
            this.lblAnulado.TabIndex = 79;
            this.lblAnulado.Text = "Total Anulado: ";
            this.lblAnulado.Visible = false;
            // 
            // txtMontoValida
            // 
            this.txtMontoValida.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMontoValida.Enabled = false;
            this.txtMontoValida.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtMontoValida.Location = new System.Drawing.Point(119, 646);
            this.txtMontoValida.MaxLength = 40;
            this.txtMontoValida.Name = "txtMontoValida";
            this.txtMontoValida.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMontoValida.Size = new System.Drawing.Size(159, 22);
            this.txtMontoValida.TabIndex = 82;
            this.txtMontoValida.Visible = false;
            // 
            // lblValida
            // 
            this.lblValida.AutoSize = true;
            this.lblValida.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblValida.Location = new System.Drawing.Point(35, 650);
            this.lblValida.Name = "lblValida";
            this.lblValida.Size = new System.Drawing.Size(77, 13);
            this.lblValida.TabIndex = 81;
            this.lblValida.Text = "Total Validas: ";
            this.lblValida.Visible = false;
            // 
            // ReporteFacturas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 679);
            this.Controls.Add(this.txtMontoValida);
            this.Controls.Add(this.lblValida);
            this.Controls.Add(this.txtMontoAnulado);
            this.Controls.Add(this.lblAnulado);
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
            this.Name = "ReporteFacturas";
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
            this.Controls.SetChildIndex(this.lblAnulado, 0);
            this.Controls.SetChildIndex(this.txtMontoAnulado, 0);
            this.Controls.SetChildIndex(this.lblValida, 0);
            this.Controls.SetChildIndex(this.txtMontoValida, 0);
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
        private System.Windows.Forms.DataGridView dgwDatos;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaEmision;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cuf;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroFactura;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreRazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoEmision;
        private System.Windows.Forms.DataGridViewTextBoxColumn EnviadoSiat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Anulada;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreSucursal;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoMetodoPago;
        private System.Windows.Forms.DataGridViewTextBoxColumn SucursalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn FacturaCabeceraId;
        private System.Windows.Forms.DataGridViewLinkColumn URL;
        private System.Windows.Forms.TextBox txtMontoAnulado;
        private System.Windows.Forms.Label lblAnulado;
        private System.Windows.Forms.TextBox txtMontoValida;
        private System.Windows.Forms.Label lblValida;
    }
}
