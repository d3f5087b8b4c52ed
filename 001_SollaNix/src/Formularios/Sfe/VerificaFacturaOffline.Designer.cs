namespace SollaNix.Formularios.Sfe
{
    partial class VerificaFacturaOffline
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnSalirVerifica = new FontAwesome.Sharp.IconButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.NumeroFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Anulada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FacturaCabeceraId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.lblFecha = new System.Windows.Forms.Label();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbSucursales = new System.Windows.Forms.ComboBox();
            this.fbtnVerificar = new FontAwesome.Sharp.IconButton();
            this.fbtnBuscar = new FontAwesome.Sharp.IconButton();
            this.lblCuf = new System.Windows.Forms.Label();
            this.txtCodigoCufd = new System.Windows.Forms.TextBox();
            this.txtCuis = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
            this.dgwListadoFactura = new System.Windows.Forms.DataGridView();
            this.EstadoSIAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Factura2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaEmision2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDocumento2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreRazonSocial2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoTotal2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwListadoFactura)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 572);
            this.pnlInferior.Size = new System.Drawing.Size(872, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(872, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 574);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(844, 24);
            this.mLblTitulo.Text = "Verifica Estado Factura OFFLINE";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(872, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(844, 0);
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
            this.fbtnSalirVerifica.Location = new System.Drawing.Point(722, 95);
            this.fbtnSalirVerifica.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalirVerifica.Name = "fbtnSalirVerifica";
            this.fbtnSalirVerifica.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalirVerifica.Size = new System.Drawing.Size(114, 28);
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
            this.NumeroFactura,
            this.FechaEmision,
            this.NumeroDocumento,
            this.NombreRazonSocial,
            this.MontoTotal,
            this.Cuf,
            this.Anulada,
            this.FacturaCabeceraId,
            this.SucursalId});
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
            this.dgwDatos.Location = new System.Drawing.Point(32, 137);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.Size = new System.Drawing.Size(804, 181);
            this.dgwDatos.TabIndex = 47;
            this.dgwDatos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatos_CellClick);
            // 
            // NumeroFactura
            // 
            this.NumeroFactura.DataPropertyName = "NumeroFactura";
            this.NumeroFactura.HeaderText = "Factura";
            this.NumeroFactura.MaxInputLength = 5;
            this.NumeroFactura.Name = "NumeroFactura";
            this.NumeroFactura.Width = 70;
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
            this.NombreRazonSocial.Width = 300;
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
            // Anulada
            // 
            this.Anulada.DataPropertyName = "Anulada";
            this.Anulada.HeaderText = "Anulada";
            this.Anulada.Name = "Anulada";
            // 
            // FacturaCabeceraId
            // 
            this.FacturaCabeceraId.HeaderText = "FacturaCabeceraId";
            this.FacturaCabeceraId.Name = "FacturaCabeceraId";
            this.FacturaCabeceraId.Visible = false;
            // 
            // SucursalId
            // 
            this.SucursalId.HeaderText = "SucursalId";
            this.SucursalId.Name = "SucursalId";
            this.SucursalId.Visible = false;
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaDesde.Location = new System.Drawing.Point(51, 52);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(99, 22);
            this.dtpFechaDesde.TabIndex = 49;
            this.dtpFechaDesde.Leave += new System.EventHandler(this.dtpFecha_Leave);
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
            this.lblFecha.Location = new System.Drawing.Point(51, 35);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(39, 13);
            this.lblFecha.TabIndex = 53;
            this.lblFecha.Text = "Desde";
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblSucursal.Location = new System.Drawing.Point(342, 54);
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
            this.cmbSucursales.Location = new System.Drawing.Point(411, 54);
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
            this.fbtnVerificar.Location = new System.Drawing.Point(659, 334);
            this.fbtnVerificar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnVerificar.Name = "fbtnVerificar";
            this.fbtnVerificar.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnVerificar.Size = new System.Drawing.Size(177, 32);
            this.fbtnVerificar.TabIndex = 71;
            this.fbtnVerificar.Text = "&Verificar SIAT";
            this.fbtnVerificar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnVerificar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnVerificar.UseVisualStyleBackColor = false;
            this.fbtnVerificar.Click += new System.EventHandler(this.fbtnVerificar_Click);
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
            this.fbtnBuscar.Location = new System.Drawing.Point(722, 49);
            this.fbtnBuscar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnBuscar.Name = "fbtnBuscar";
            this.fbtnBuscar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnBuscar.Size = new System.Drawing.Size(114, 32);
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
            this.lblCuf.Location = new System.Drawing.Point(342, 94);
            this.lblCuf.Name = "lblCuf";
            this.lblCuf.Size = new System.Drawing.Size(32, 13);
            this.lblCuf.TabIndex = 72;
            this.lblCuf.Text = "Cufd";
            // 
            // txtCodigoCufd
            // 
            this.txtCodigoCufd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoCufd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCodigoCufd.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCodigoCufd.Location = new System.Drawing.Point(386, 92);
            this.txtCodigoCufd.MaxLength = 20;
            this.txtCodigoCufd.Name = "txtCodigoCufd";
            this.txtCodigoCufd.ReadOnly = true;
            this.txtCodigoCufd.Size = new System.Drawing.Size(251, 20);
            this.txtCodigoCufd.TabIndex = 73;
            // 
            // txtCuis
            // 
            this.txtCuis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCuis.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCuis.Location = new System.Drawing.Point(161, 92);
            this.txtCuis.MaxLength = 20;
            this.txtCuis.Name = "txtCuis";
            this.txtCuis.ReadOnly = true;
            this.txtCuis.Size = new System.Drawing.Size(114, 20);
            this.txtCuis.TabIndex = 77;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label2.Location = new System.Drawing.Point(126, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "Cuis";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label3.Location = new System.Drawing.Point(176, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 79;
            this.label3.Text = "Hasta";
            // 
            // dtpFechaHasta
            // 
            this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaHasta.Location = new System.Drawing.Point(176, 52);
            this.dtpFechaHasta.Name = "dtpFechaHasta";
            this.dtpFechaHasta.Size = new System.Drawing.Size(99, 22);
            this.dtpFechaHasta.TabIndex = 78;
            // 
            // dgwListadoFactura
            // 
            this.dgwListadoFactura.AllowUserToAddRows = false;
            this.dgwListadoFactura.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwListadoFactura.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwListadoFactura.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwListadoFactura.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwListadoFactura.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgwListadoFactura.ColumnHeadersHeight = 30;
            this.dgwListadoFactura.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EstadoSIAT,
            this.Factura2,
            this.FechaEmision2,
            this.NumeroDocumento2,
            this.NombreRazonSocial2,
            this.MontoTotal2});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwListadoFactura.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgwListadoFactura.EnableHeadersVisualStyles = false;
            this.dgwListadoFactura.GridColor = System.Drawing.SystemColors.Window;
            this.dgwListadoFactura.Location = new System.Drawing.Point(13, 372);
            this.dgwListadoFactura.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwListadoFactura.Name = "dgwListadoFactura";
            this.dgwListadoFactura.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwListadoFactura.RowHeadersWidth = 25;
            this.dgwListadoFactura.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwListadoFactura.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwListadoFactura.Size = new System.Drawing.Size(848, 178);
            this.dgwListadoFactura.TabIndex = 80;
            // 
            // EstadoSIAT
            // 
            this.EstadoSIAT.DataPropertyName = "EstadoSIAT";
            this.EstadoSIAT.HeaderText = "EstadoSIAT";
            this.EstadoSIAT.Name = "EstadoSIAT";
            this.EstadoSIAT.Width = 300;
            // 
            // Factura2
            // 
            this.Factura2.DataPropertyName = "Factura2";
            this.Factura2.HeaderText = "Factura";
            this.Factura2.MaxInputLength = 5;
            this.Factura2.Name = "Factura2";
            this.Factura2.Width = 70;
            // 
            // FechaEmision2
            // 
            this.FechaEmision2.DataPropertyName = "FechaEmision2";
            this.FechaEmision2.HeaderText = "FechaEmision";
            this.FechaEmision2.Name = "FechaEmision2";
            this.FechaEmision2.ReadOnly = true;
            this.FechaEmision2.Width = 80;
            // 
            // NumeroDocumento2
            // 
            this.NumeroDocumento2.DataPropertyName = "NumeroDocumento2";
            this.NumeroDocumento2.HeaderText = "Num Documento";
            this.NumeroDocumento2.Name = "NumeroDocumento2";
            this.NumeroDocumento2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NumeroDocumento2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NumeroDocumento2.Width = 120;
            // 
            // NombreRazonSocial2
            // 
            this.NombreRazonSocial2.DataPropertyName = "NombreRazonSocial";
            this.NombreRazonSocial2.HeaderText = "NombreRazonSocial";
            this.NombreRazonSocial2.Name = "NombreRazonSocial2";
            this.NombreRazonSocial2.Width = 300;
            // 
            // MontoTotal2
            // 
            this.MontoTotal2.DataPropertyName = "MontoTotal";
            this.MontoTotal2.HeaderText = "MontoTotal";
            this.MontoTotal2.Name = "MontoTotal2";
            this.MontoTotal2.Width = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label1.Location = new System.Drawing.Point(29, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 12);
            this.label1.TabIndex = 74;
            this.label1.Text = "Listado de Facturas Offline";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label4.Location = new System.Drawing.Point(13, 357);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "Listado de Facturas Verificadas en SIAT";
            // 
            // VerificaFacturaOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 574);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgwListadoFactura);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpFechaHasta);
            this.Controls.Add(this.txtCuis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fbtnBuscar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigoCufd);
            this.Controls.Add(this.lblCuf);
            this.Controls.Add(this.fbtnVerificar);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.cmbSucursales);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblNotificacion);
            this.Controls.Add(this.dtpFechaDesde);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.fbtnSalirVerifica);
            this.Name = "VerificaFacturaOffline";
            this.Text = "ObtenerCufd";
            this.Shown += new System.EventHandler(this.VerificaFacturaSiat_Shown);
            this.Controls.SetChildIndex(this.fbtnSalirVerifica, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.dtpFechaDesde, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.Controls.SetChildIndex(this.lblFecha, 0);
            this.Controls.SetChildIndex(this.cmbSucursales, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.fbtnVerificar, 0);
            this.Controls.SetChildIndex(this.lblCuf, 0);
            this.Controls.SetChildIndex(this.txtCodigoCufd, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.fbtnBuscar, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtCuis, 0);
            this.Controls.SetChildIndex(this.dtpFechaHasta, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dgwListadoFactura, 0);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwListadoFactura)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FontAwesome.Sharp.IconButton fbtnSalirVerifica;
        private System.Windows.Forms.DataGridView dgwDatos;
        private System.Windows.Forms.DateTimePicker dtpFechaDesde;
        private System.Windows.Forms.Label lblNotificacion;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cmbSucursales;
        private FontAwesome.Sharp.IconButton fbtnVerificar;
        private FontAwesome.Sharp.IconButton fbtnBuscar;
        private System.Windows.Forms.Label lblCuf;
        private System.Windows.Forms.TextBox txtCodigoCufd;
        private System.Windows.Forms.TextBox txtCuis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpFechaHasta;
        private System.Windows.Forms.DataGridView dgwListadoFactura;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroFactura;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaEmision;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreRazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cuf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Anulada;
        private System.Windows.Forms.DataGridViewTextBoxColumn FacturaCabeceraId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SucursalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstadoSIAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Factura2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaEmision2;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDocumento2;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreRazonSocial2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoTotal2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
    }
}
