namespace SollaNix.Formularios
{
    partial class ReporteFacturasTipoPago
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

        #region Código generado por el Diseñador de Windows Forms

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
            gbxEstadoFactura = new System.Windows.Forms.GroupBox();
            rbtTarjeta = new System.Windows.Forms.RadioButton();
            rbtEfectivo = new System.Windows.Forms.RadioButton();
            rbtCredito = new System.Windows.Forms.RadioButton();
            lblSucursal = new System.Windows.Forms.Label();
            cmbSucursales = new System.Windows.Forms.ComboBox();
            gbxFiltroEmitidoEn = new System.Windows.Forms.GroupBox();
            gbxFechas = new System.Windows.Forms.GroupBox();
            lblDesde = new System.Windows.Forms.Label();
            lblHasta = new System.Windows.Forms.Label();
            dtpHasta = new System.Windows.Forms.DateTimePicker();
            dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            fbtnSalir = new FontAwesome.Sharp.IconButton();
            fbtnProcesar = new FontAwesome.Sharp.IconButton();
            fbtnExportarExcel = new FontAwesome.Sharp.IconButton();
            dgwDatos = new System.Windows.Forms.DataGridView();
            FechaEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NumeroFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NombreRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TipoEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EnviadoSiat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Anulada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NombreSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CodigoMetodoPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            FacturaCabeceraId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label1 = new System.Windows.Forms.Label();
            txtMontoTotal = new System.Windows.Forms.TextBox();
            fbtnVerDetalle = new FontAwesome.Sharp.IconButton();
            pnlTitulo.SuspendLayout();
            gbxEstadoFactura.SuspendLayout();
            gbxFiltroEmitidoEn.SuspendLayout();
            gbxFechas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgwDatos).BeginInit();
            SuspendLayout();
            // 
            // pnlInferior
            // 
            pnlInferior.Location = new System.Drawing.Point(0, 677);
            pnlInferior.Size = new System.Drawing.Size(978, 2);
            // 
            // pnlLateralDerecha
            // 
            pnlLateralDerecha.Location = new System.Drawing.Point(978, 0);
            pnlLateralDerecha.Size = new System.Drawing.Size(2, 679);
            // 
            // mLblTitulo
            // 
            mLblTitulo.Size = new System.Drawing.Size(950, 24);
            mLblTitulo.TabIndex = 1;
            mLblTitulo.Text = "Reporte de Facturas por Tipo de Pago";
            // 
            // pnlTitulo
            // 
            pnlTitulo.Size = new System.Drawing.Size(978, 24);
            // 
            // fbtnClose
            // 
            fbtnClose.FlatAppearance.BorderSize = 0;
            fbtnClose.Location = new System.Drawing.Point(950, 0);
            fbtnClose.TabIndex = 8;
            // 
            // gbxEstadoFactura
            // 
            gbxEstadoFactura.Controls.Add(rbtTarjeta);
            gbxEstadoFactura.Controls.Add(rbtEfectivo);
            gbxEstadoFactura.Controls.Add(rbtCredito);
            gbxEstadoFactura.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            gbxEstadoFactura.Location = new System.Drawing.Point(12, 91);
            gbxEstadoFactura.Name = "gbxEstadoFactura";
            gbxEstadoFactura.Size = new System.Drawing.Size(214, 71);
            gbxEstadoFactura.TabIndex = 1;
            gbxEstadoFactura.TabStop = false;
            gbxEstadoFactura.Text = "Tipo Factura";
            // 
            // rbtTarjeta
            // 
            rbtTarjeta.AutoSize = true;
            rbtTarjeta.BackColor = System.Drawing.Color.Transparent;
            rbtTarjeta.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            rbtTarjeta.Location = new System.Drawing.Point(76, 21);
            rbtTarjeta.Name = "rbtTarjeta";
            rbtTarjeta.Size = new System.Drawing.Size(59, 17);
            rbtTarjeta.TabIndex = 28;
            rbtTarjeta.Text = "Tarjeta";
            rbtTarjeta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbtTarjeta.UseVisualStyleBackColor = false;
            rbtTarjeta.CheckedChanged += rbtEfectivo_CheckedChanged;
            // 
            // rbtEfectivo
            // 
            rbtEfectivo.AutoSize = true;
            rbtEfectivo.BackColor = System.Drawing.Color.Transparent;
            rbtEfectivo.Checked = true;
            rbtEfectivo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            rbtEfectivo.Location = new System.Drawing.Point(5, 21);
            rbtEfectivo.Name = "rbtEfectivo";
            rbtEfectivo.Size = new System.Drawing.Size(65, 17);
            rbtEfectivo.TabIndex = 24;
            rbtEfectivo.TabStop = true;
            rbtEfectivo.Text = "Efectivo";
            rbtEfectivo.UseVisualStyleBackColor = false;
            rbtEfectivo.CheckedChanged += rbtEfectivo_CheckedChanged;
            // 
            // rbtCredito
            // 
            rbtCredito.AutoSize = true;
            rbtCredito.BackColor = System.Drawing.Color.Transparent;
            rbtCredito.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            rbtCredito.Location = new System.Drawing.Point(141, 21);
            rbtCredito.Name = "rbtCredito";
            rbtCredito.Size = new System.Drawing.Size(63, 17);
            rbtCredito.TabIndex = 27;
            rbtCredito.Text = "Credito";
            rbtCredito.UseVisualStyleBackColor = false;
            rbtCredito.CheckedChanged += rbtEfectivo_CheckedChanged;
            // 
            // lblSucursal
            // 
            lblSucursal.AutoSize = true;
            lblSucursal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            lblSucursal.Location = new System.Drawing.Point(6, 18);
            lblSucursal.Name = "lblSucursal";
            lblSucursal.Size = new System.Drawing.Size(50, 13);
            lblSucursal.TabIndex = 53;
            lblSucursal.Text = "Sucursal";
            // 
            // cmbSucursales
            // 
            cmbSucursales.BackColor = System.Drawing.SystemColors.ButtonFace;
            cmbSucursales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmbSucursales.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            cmbSucursales.FormattingEnabled = true;
            cmbSucursales.Location = new System.Drawing.Point(6, 39);
            cmbSucursales.MaxDropDownItems = 10;
            cmbSucursales.Name = "cmbSucursales";
            cmbSucursales.Size = new System.Drawing.Size(226, 21);
            cmbSucursales.TabIndex = 52;
            cmbSucursales.SelectedIndexChanged += cmbSucursales_SelectedIndexChanged;
            // 
            // gbxFiltroEmitidoEn
            // 
            gbxFiltroEmitidoEn.Controls.Add(lblSucursal);
            gbxFiltroEmitidoEn.Controls.Add(cmbSucursales);
            gbxFiltroEmitidoEn.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            gbxFiltroEmitidoEn.Location = new System.Drawing.Point(232, 91);
            gbxFiltroEmitidoEn.Name = "gbxFiltroEmitidoEn";
            gbxFiltroEmitidoEn.Size = new System.Drawing.Size(238, 71);
            gbxFiltroEmitidoEn.TabIndex = 2;
            gbxFiltroEmitidoEn.TabStop = false;
            gbxFiltroEmitidoEn.Text = "Emitido en";
            // 
            // gbxFechas
            // 
            gbxFechas.Controls.Add(lblDesde);
            gbxFechas.Controls.Add(lblHasta);
            gbxFechas.Controls.Add(dtpHasta);
            gbxFechas.Controls.Add(dtpFechaDesde);
            gbxFechas.Location = new System.Drawing.Point(12, 41);
            gbxFechas.Name = "gbxFechas";
            gbxFechas.Size = new System.Drawing.Size(311, 44);
            gbxFechas.TabIndex = 0;
            gbxFechas.TabStop = false;
            gbxFechas.Text = "Rango de Fechas";
            // 
            // lblDesde
            // 
            lblDesde.AutoSize = true;
            lblDesde.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            lblDesde.Location = new System.Drawing.Point(5, 21);
            lblDesde.Name = "lblDesde";
            lblDesde.Size = new System.Drawing.Size(39, 13);
            lblDesde.TabIndex = 67;
            lblDesde.Text = "Desde";
            // 
            // lblHasta
            // 
            lblHasta.AutoSize = true;
            lblHasta.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            lblHasta.Location = new System.Drawing.Point(158, 21);
            lblHasta.Name = "lblHasta";
            lblHasta.Size = new System.Drawing.Size(36, 13);
            lblHasta.TabIndex = 56;
            lblHasta.Text = "Hasta";
            // 
            // dtpHasta
            // 
            dtpHasta.CalendarForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpHasta.Location = new System.Drawing.Point(200, 16);
            dtpHasta.Name = "dtpHasta";
            dtpHasta.Size = new System.Drawing.Size(102, 22);
            dtpHasta.TabIndex = 1;
            dtpHasta.Leave += dtpHasta_Leave;
            // 
            // dtpFechaDesde
            // 
            dtpFechaDesde.CalendarForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFechaDesde.Location = new System.Drawing.Point(50, 16);
            dtpFechaDesde.Name = "dtpFechaDesde";
            dtpFechaDesde.Size = new System.Drawing.Size(102, 22);
            dtpFechaDesde.TabIndex = 0;
            dtpFechaDesde.Leave += dtpFechaDesde_Leave;
            // 
            // fbtnSalir
            // 
            fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            fbtnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            fbtnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            fbtnSalir.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Regular;
            fbtnSalir.IconSize = 22;
            fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnSalir.Location = new System.Drawing.Point(908, 137);
            fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            fbtnSalir.Name = "fbtnSalir";
            fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            fbtnSalir.Size = new System.Drawing.Size(63, 28);
            fbtnSalir.TabIndex = 5;
            fbtnSalir.Text = "&Salir";
            fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            fbtnSalir.UseVisualStyleBackColor = false;
            fbtnSalir.Click += fbtnSalir_Click;
            // 
            // fbtnProcesar
            // 
            fbtnProcesar.BackColor = System.Drawing.SystemColors.Window;
            fbtnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            fbtnProcesar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            fbtnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnProcesar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnProcesar.IconChar = FontAwesome.Sharp.IconChar.Spinner;
            fbtnProcesar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnProcesar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            fbtnProcesar.IconSize = 22;
            fbtnProcesar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnProcesar.Location = new System.Drawing.Point(695, 139);
            fbtnProcesar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            fbtnProcesar.Name = "fbtnProcesar";
            fbtnProcesar.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            fbtnProcesar.Size = new System.Drawing.Size(86, 26);
            fbtnProcesar.TabIndex = 3;
            fbtnProcesar.Text = "&Procesar";
            fbtnProcesar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            fbtnProcesar.UseVisualStyleBackColor = false;
            fbtnProcesar.Click += fbtnProcesar_Click;
            // 
            // fbtnExportarExcel
            // 
            fbtnExportarExcel.BackColor = System.Drawing.SystemColors.Window;
            fbtnExportarExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            fbtnExportarExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            fbtnExportarExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnExportarExcel.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnExportarExcel.IconChar = FontAwesome.Sharp.IconChar.FileExcel;
            fbtnExportarExcel.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnExportarExcel.IconFont = FontAwesome.Sharp.IconFont.Regular;
            fbtnExportarExcel.IconSize = 22;
            fbtnExportarExcel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnExportarExcel.Location = new System.Drawing.Point(789, 139);
            fbtnExportarExcel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            fbtnExportarExcel.Name = "fbtnExportarExcel";
            fbtnExportarExcel.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            fbtnExportarExcel.Size = new System.Drawing.Size(111, 26);
            fbtnExportarExcel.TabIndex = 4;
            fbtnExportarExcel.Text = "&Exportar Excel";
            fbtnExportarExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnExportarExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            fbtnExportarExcel.UseVisualStyleBackColor = false;
            fbtnExportarExcel.Click += fbtnExportarExcel_Click;
            // 
            // dgwDatos
            // 
            dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgwDatos.BackgroundColor = System.Drawing.SystemColors.Window;
            dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgwDatos.ColumnHeadersHeight = 24;
            dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { FechaEmision, Cuf, NumeroFactura, Cliente, NombreRazonSocial, NumeroDocumento, MontoTotal, TipoEmision, EnviadoSiat, Anulada, NombreSucursal, CodigoMetodoPago, SucursalId, FacturaCabeceraId });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            dgwDatos.EnableHeadersVisualStyles = false;
            dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            dgwDatos.Location = new System.Drawing.Point(6, 171);
            dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dgwDatos.Name = "dgwDatos";
            dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgwDatos.RowHeadersWidth = 25;
            dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgwDatos.Size = new System.Drawing.Size(965, 468);
            dgwDatos.TabIndex = 6;
            // 
            // FechaEmision
            // 
            FechaEmision.DataPropertyName = "FechaEmision";
            FechaEmision.HeaderText = "Fecha";
            FechaEmision.Name = "FechaEmision";
            FechaEmision.ReadOnly = true;
            FechaEmision.Width = 80;
            // 
            // Cuf
            // 
            Cuf.DataPropertyName = "Cuf";
            Cuf.HeaderText = "Cuf";
            Cuf.Name = "Cuf";
            Cuf.ReadOnly = true;
            Cuf.Width = 200;
            // 
            // NumeroFactura
            // 
            NumeroFactura.DataPropertyName = "NumeroFactura";
            NumeroFactura.HeaderText = "Factura";
            NumeroFactura.Name = "NumeroFactura";
            NumeroFactura.ReadOnly = true;
            NumeroFactura.Width = 60;
            // 
            // Cliente
            // 
            Cliente.DataPropertyName = "Cliente";
            Cliente.HeaderText = "Cliente";
            Cliente.Name = "Cliente";
            Cliente.ReadOnly = true;
            Cliente.Width = 60;
            // 
            // NombreRazonSocial
            // 
            NombreRazonSocial.DataPropertyName = "NombreRazonSocial";
            NombreRazonSocial.HeaderText = "Razon Social";
            NombreRazonSocial.Name = "NombreRazonSocial";
            NombreRazonSocial.ReadOnly = true;
            NombreRazonSocial.Width = 250;
            // 
            // NumeroDocumento
            // 
            NumeroDocumento.DataPropertyName = "NumeroDocumento";
            NumeroDocumento.HeaderText = "CI/NIT";
            NumeroDocumento.Name = "NumeroDocumento";
            NumeroDocumento.ReadOnly = true;
            // 
            // MontoTotal
            // 
            MontoTotal.DataPropertyName = "MontoTotal";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            MontoTotal.DefaultCellStyle = dataGridViewCellStyle4;
            MontoTotal.HeaderText = "Total";
            MontoTotal.Name = "MontoTotal";
            MontoTotal.ReadOnly = true;
            MontoTotal.Width = 70;
            // 
            // TipoEmision
            // 
            TipoEmision.DataPropertyName = "TipoEmision";
            TipoEmision.HeaderText = "TipoEmision";
            TipoEmision.Name = "TipoEmision";
            TipoEmision.ReadOnly = true;
            TipoEmision.Visible = false;
            // 
            // EnviadoSiat
            // 
            EnviadoSiat.DataPropertyName = "EnviadoSiat";
            EnviadoSiat.HeaderText = "EnviadoSiat";
            EnviadoSiat.Name = "EnviadoSiat";
            EnviadoSiat.ReadOnly = true;
            EnviadoSiat.Visible = false;
            // 
            // Anulada
            // 
            Anulada.DataPropertyName = "Anulada";
            Anulada.HeaderText = "Anulada";
            Anulada.Name = "Anulada";
            Anulada.ReadOnly = true;
            Anulada.Visible = false;
            // 
            // NombreSucursal
            // 
            NombreSucursal.DataPropertyName = "NombreSucursal";
            NombreSucursal.HeaderText = "Sucursal";
            NombreSucursal.Name = "NombreSucursal";
            NombreSucursal.ReadOnly = true;
            // 
            // CodigoMetodoPago
            // 
            CodigoMetodoPago.DataPropertyName = "CodigoMetodoPago";
            CodigoMetodoPago.HeaderText = "CodigoMetodoPago";
            CodigoMetodoPago.Name = "CodigoMetodoPago";
            CodigoMetodoPago.ReadOnly = true;
            CodigoMetodoPago.Visible = false;
            // 
            // SucursalId
            // 
            SucursalId.DataPropertyName = "SucursalId";
            SucursalId.HeaderText = "SucursalId";
            SucursalId.Name = "SucursalId";
            SucursalId.ReadOnly = true;
            SucursalId.Visible = false;
            // 
            // FacturaCabeceraId
            // 
            FacturaCabeceraId.DataPropertyName = "FacturaCabeceraId";
            FacturaCabeceraId.HeaderText = "FacturaCabeceraId";
            FacturaCabeceraId.Name = "FacturaCabeceraId";
            FacturaCabeceraId.ReadOnly = true;
            FacturaCabeceraId.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            label1.Location = new System.Drawing.Point(688, 650);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(70, 13);
            label1.TabIndex = 74;
            label1.Text = "Total Venta: ";
            // 
            // txtMontoTotal
            // 
            txtMontoTotal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtMontoTotal.Enabled = false;
            txtMontoTotal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            txtMontoTotal.Location = new System.Drawing.Point(764, 645);
            txtMontoTotal.MaxLength = 40;
            txtMontoTotal.Name = "txtMontoTotal";
            txtMontoTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMontoTotal.Size = new System.Drawing.Size(90, 22);
            txtMontoTotal.TabIndex = 75;
            // 
            // fbtnVerDetalle
            // 
            fbtnVerDetalle.BackColor = System.Drawing.SystemColors.Window;
            fbtnVerDetalle.Cursor = System.Windows.Forms.Cursors.Hand;
            fbtnVerDetalle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            fbtnVerDetalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnVerDetalle.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnVerDetalle.IconChar = FontAwesome.Sharp.IconChar.List;
            fbtnVerDetalle.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnVerDetalle.IconFont = FontAwesome.Sharp.IconFont.Regular;
            fbtnVerDetalle.IconSize = 22;
            fbtnVerDetalle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnVerDetalle.Location = new System.Drawing.Point(477, 137);
            fbtnVerDetalle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            fbtnVerDetalle.Name = "fbtnVerDetalle";
            fbtnVerDetalle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            fbtnVerDetalle.Size = new System.Drawing.Size(96, 26);
            fbtnVerDetalle.TabIndex = 76;
            fbtnVerDetalle.Text = "&Ver Detalle";
            fbtnVerDetalle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnVerDetalle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            fbtnVerDetalle.UseVisualStyleBackColor = false;
            fbtnVerDetalle.Click += fbtnVerDetalle_Click;
            // 
            // ReporteFacturasTipoPago
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(980, 679);
            Controls.Add(fbtnVerDetalle);
            Controls.Add(txtMontoTotal);
            Controls.Add(label1);
            Controls.Add(dgwDatos);
            Controls.Add(fbtnExportarExcel);
            Controls.Add(fbtnSalir);
            Controls.Add(fbtnProcesar);
            Controls.Add(gbxFechas);
            Controls.Add(gbxFiltroEmitidoEn);
            Controls.Add(gbxEstadoFactura);
            Name = "ReporteFacturasTipoPago";
            Text = "ReporteFacturas";
            Shown += ReporteFacturas_Shown;
            Controls.SetChildIndex(pnlLateralDerecha, 0);
            Controls.SetChildIndex(pnlInferior, 0);
            Controls.SetChildIndex(pnlTitulo, 0);
            Controls.SetChildIndex(gbxEstadoFactura, 0);
            Controls.SetChildIndex(gbxFiltroEmitidoEn, 0);
            Controls.SetChildIndex(gbxFechas, 0);
            Controls.SetChildIndex(fbtnProcesar, 0);
            Controls.SetChildIndex(fbtnSalir, 0);
            Controls.SetChildIndex(fbtnExportarExcel, 0);
            Controls.SetChildIndex(dgwDatos, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(txtMontoTotal, 0);
            Controls.SetChildIndex(fbtnVerDetalle, 0);
            pnlTitulo.ResumeLayout(false);
            gbxEstadoFactura.ResumeLayout(false);
            gbxEstadoFactura.PerformLayout();
            gbxFiltroEmitidoEn.ResumeLayout(false);
            gbxFiltroEmitidoEn.PerformLayout();
            gbxFechas.ResumeLayout(false);
            gbxFechas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgwDatos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.GroupBox gbxEstadoFactura;
        private System.Windows.Forms.RadioButton rbtTarjeta;
        private System.Windows.Forms.RadioButton rbtEfectivo;
        private System.Windows.Forms.RadioButton rbtCredito;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cmbSucursales;
        private System.Windows.Forms.GroupBox gbxFiltroEmitidoEn;
        private System.Windows.Forms.GroupBox gbxFechas;
        private System.Windows.Forms.Label lblDesde;
        private System.Windows.Forms.Label lblHasta;
        private System.Windows.Forms.DateTimePicker dtpHasta;
        private System.Windows.Forms.DateTimePicker dtpFechaDesde;
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnProcesar;
        private FontAwesome.Sharp.IconButton fbtnExportarExcel;
        private System.Windows.Forms.DataGridView dgwDatos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMontoTotal;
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
        private FontAwesome.Sharp.IconButton fbtnVerDetalle;
    }
}
