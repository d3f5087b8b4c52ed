namespace SollaNix.Formularios.Sfe
{
    partial class CreacionAutorizacion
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnProcesar = new FontAwesome.Sharp.IconButton();
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblFechaRegistro = new System.Windows.Forms.Label();
            this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCi = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRazonSocial = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNombreCliente = new System.Windows.Forms.TextBox();
            this.dgwDatosSoltenix = new System.Windows.Forms.DataGridView();
            this.StockClaseId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SustanciaClase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sinonimo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.txtProductosSoltenix = new System.Windows.Forms.TextBox();
            this.dgwProdSustancias = new System.Windows.Forms.DataGridView();
            this.fbtnEliminarProducto = new FontAwesome.Sharp.IconButton();
            this.StockClaseId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sustancia1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sinonimo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatosSoltenix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwProdSustancias)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 473);
            this.pnlInferior.Size = new System.Drawing.Size(889, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(889, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 475);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(861, 24);
            this.mLblTitulo.Text = "Creación Autorización";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(889, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(861, 0);
            // 
            // fbtnSalir
            // 
            this.fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.RightFromBracket;
            this.fbtnSalir.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.Location = new System.Drawing.Point(554, 435);
            this.fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalir.Size = new System.Drawing.Size(85, 28);
            this.fbtnSalir.TabIndex = 46;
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
            this.fbtnProcesar.Enabled = false;
            this.fbtnProcesar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnProcesar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnProcesar.IconChar = FontAwesome.Sharp.IconChar.Shuffle;
            this.fbtnProcesar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnProcesar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnProcesar.IconSize = 22;
            this.fbtnProcesar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.Location = new System.Drawing.Point(240, 435);
            this.fbtnProcesar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnProcesar.Name = "fbtnProcesar";
            this.fbtnProcesar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnProcesar.Size = new System.Drawing.Size(94, 28);
            this.fbtnProcesar.TabIndex = 45;
            this.fbtnProcesar.Text = "&Aceptar";
            this.fbtnProcesar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnProcesar.UseVisualStyleBackColor = false;
            this.fbtnProcesar.Click += new System.EventHandler(this.fbtnProcesar_Click);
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label3.Location = new System.Drawing.Point(18, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 90;
            this.label3.Text = "Nro. Autorización";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCodigo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCodigo.Location = new System.Drawing.Point(121, 54);
            this.txtCodigo.MaxLength = 20;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(266, 20);
            this.txtCodigo.TabIndex = 89;
            this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFactura_KeyPress);
            this.txtCodigo.Leave += new System.EventHandler(this.txtCodigo_Leave);
            // 
            // lblFechaRegistro
            // 
            this.lblFechaRegistro.AutoSize = true;
            this.lblFechaRegistro.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblFechaRegistro.Location = new System.Drawing.Point(24, 177);
            this.lblFechaRegistro.Name = "lblFechaRegistro";
            this.lblFechaRegistro.Size = new System.Drawing.Size(45, 13);
            this.lblFechaRegistro.TabIndex = 93;
            this.lblFechaRegistro.Text = "Desde: ";
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDesde.Location = new System.Drawing.Point(73, 172);
            this.dtpFechaDesde.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(102, 22);
            this.dtpFechaDesde.TabIndex = 92;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label1.Location = new System.Drawing.Point(226, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 95;
            this.label1.Text = "Hasta:";
            // 
            // dtpFechaHasta
            // 
            this.dtpFechaHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaHasta.Location = new System.Drawing.Point(271, 170);
            this.dtpFechaHasta.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpFechaHasta.Name = "dtpFechaHasta";
            this.dtpFechaHasta.Size = new System.Drawing.Size(94, 22);
            this.dtpFechaHasta.TabIndex = 94;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label2.Location = new System.Drawing.Point(27, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 97;
            this.label2.Text = "CI:";
            // 
            // txtCi
            // 
            this.txtCi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCi.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCi.Location = new System.Drawing.Point(50, 82);
            this.txtCi.MaxLength = 15;
            this.txtCi.Name = "txtCi";
            this.txtCi.Size = new System.Drawing.Size(114, 20);
            this.txtCi.TabIndex = 96;
            this.txtCi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCi_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label4.Location = new System.Drawing.Point(241, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 99;
            this.label4.Text = "Nit:";
            // 
            // txtNit
            // 
            this.txtNit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtNit.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtNit.Location = new System.Drawing.Point(271, 84);
            this.txtNit.MaxLength = 20;
            this.txtNit.Name = "txtNit";
            this.txtNit.Size = new System.Drawing.Size(114, 20);
            this.txtNit.TabIndex = 98;
            this.txtNit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNit_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label5.Location = new System.Drawing.Point(18, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 101;
            this.label5.Text = "Razón Social:";
            // 
            // txtRazonSocial
            // 
            this.txtRazonSocial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRazonSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtRazonSocial.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtRazonSocial.Location = new System.Drawing.Point(121, 140);
            this.txtRazonSocial.MaxLength = 250;
            this.txtRazonSocial.Name = "txtRazonSocial";
            this.txtRazonSocial.Size = new System.Drawing.Size(266, 20);
            this.txtRazonSocial.TabIndex = 100;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label6.Location = new System.Drawing.Point(18, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 103;
            this.label6.Text = "Nombre cliente:";
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNombreCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombreCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtNombreCliente.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtNombreCliente.Location = new System.Drawing.Point(121, 114);
            this.txtNombreCliente.MaxLength = 250;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Size = new System.Drawing.Size(266, 20);
            this.txtNombreCliente.TabIndex = 102;
            // 
            // dgwDatosSoltenix
            // 
            this.dgwDatosSoltenix.AllowUserToAddRows = false;
            this.dgwDatosSoltenix.AllowUserToDeleteRows = false;
            this.dgwDatosSoltenix.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatosSoltenix.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatosSoltenix.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwDatosSoltenix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwDatosSoltenix.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatosSoltenix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatosSoltenix.ColumnHeadersHeight = 24;
            this.dgwDatosSoltenix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockClaseId,
            this.SustanciaClase,
            this.Sinonimo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatosSoltenix.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatosSoltenix.EnableHeadersVisualStyles = false;
            this.dgwDatosSoltenix.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatosSoltenix.Location = new System.Drawing.Point(407, 69);
            this.dgwDatosSoltenix.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatosSoltenix.MultiSelect = false;
            this.dgwDatosSoltenix.Name = "dgwDatosSoltenix";
            this.dgwDatosSoltenix.ReadOnly = true;
            this.dgwDatosSoltenix.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatosSoltenix.RowHeadersWidth = 25;
            this.dgwDatosSoltenix.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatosSoltenix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatosSoltenix.ShowEditingIcon = false;
            this.dgwDatosSoltenix.Size = new System.Drawing.Size(464, 142);
            this.dgwDatosSoltenix.StandardTab = true;
            this.dgwDatosSoltenix.TabIndex = 106;
            this.dgwDatosSoltenix.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatosSoltenix_CellDoubleClick);
            // 
            // StockClaseId
            // 
            this.StockClaseId.DataPropertyName = "StockClaseId";
            this.StockClaseId.HeaderText = "Codigo";
            this.StockClaseId.MaxInputLength = 5;
            this.StockClaseId.Name = "StockClaseId";
            this.StockClaseId.ReadOnly = true;
            this.StockClaseId.Width = 40;
            // 
            // SustanciaClase
            // 
            this.SustanciaClase.DataPropertyName = "SustanciaClase";
            this.SustanciaClase.HeaderText = "Sustancia";
            this.SustanciaClase.Name = "SustanciaClase";
            this.SustanciaClase.ReadOnly = true;
            this.SustanciaClase.Width = 200;
            // 
            // Sinonimo
            // 
            this.Sinonimo.DataPropertyName = "Sinonimo";
            this.Sinonimo.HeaderText = "Sinonimo";
            this.Sinonimo.Name = "Sinonimo";
            this.Sinonimo.ReadOnly = true;
            this.Sinonimo.Width = 250;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label7.Location = new System.Drawing.Point(425, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 105;
            this.label7.Text = "Buscar Clase";
            // 
            // txtProductosSoltenix
            // 
            this.txtProductosSoltenix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProductosSoltenix.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtProductosSoltenix.Location = new System.Drawing.Point(551, 43);
            this.txtProductosSoltenix.Margin = new System.Windows.Forms.Padding(1);
            this.txtProductosSoltenix.MaxLength = 20;
            this.txtProductosSoltenix.Name = "txtProductosSoltenix";
            this.txtProductosSoltenix.Size = new System.Drawing.Size(248, 22);
            this.txtProductosSoltenix.TabIndex = 104;
            this.txtProductosSoltenix.TextChanged += new System.EventHandler(this.txtProductosSoltenix_TextChanged);
            // 
            // dgwProdSustancias
            // 
            this.dgwProdSustancias.AllowUserToAddRows = false;
            this.dgwProdSustancias.AllowUserToDeleteRows = false;
            this.dgwProdSustancias.AllowUserToOrderColumns = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwProdSustancias.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwProdSustancias.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwProdSustancias.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwProdSustancias.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwProdSustancias.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgwProdSustancias.ColumnHeadersHeight = 36;
            this.dgwProdSustancias.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockClaseId1,
            this.Sustancia1,
            this.Sinonimo1,
            this.Cantidad});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwProdSustancias.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgwProdSustancias.EnableHeadersVisualStyles = false;
            this.dgwProdSustancias.GridColor = System.Drawing.SystemColors.Window;
            this.dgwProdSustancias.Location = new System.Drawing.Point(64, 238);
            this.dgwProdSustancias.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwProdSustancias.MultiSelect = false;
            this.dgwProdSustancias.Name = "dgwProdSustancias";
            this.dgwProdSustancias.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwProdSustancias.RowHeadersWidth = 25;
            this.dgwProdSustancias.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwProdSustancias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwProdSustancias.ShowEditingIcon = false;
            this.dgwProdSustancias.Size = new System.Drawing.Size(645, 172);
            this.dgwProdSustancias.StandardTab = true;
            this.dgwProdSustancias.TabIndex = 107;
            this.dgwProdSustancias.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwProdSustancias_CellContentClick);
            this.dgwProdSustancias.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwProdSustancias_CellEndEdit);
            this.dgwProdSustancias.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgwProdSustancias_EditingControlShowing);
            // 
            // fbtnEliminarProducto
            // 
            this.fbtnEliminarProducto.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnEliminarProducto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnEliminarProducto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnEliminarProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnEliminarProducto.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnEliminarProducto.IconChar = FontAwesome.Sharp.IconChar.Recycle;
            this.fbtnEliminarProducto.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnEliminarProducto.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnEliminarProducto.IconSize = 22;
            this.fbtnEliminarProducto.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnEliminarProducto.Location = new System.Drawing.Point(717, 273);
            this.fbtnEliminarProducto.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnEliminarProducto.Name = "fbtnEliminarProducto";
            this.fbtnEliminarProducto.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnEliminarProducto.Size = new System.Drawing.Size(141, 26);
            this.fbtnEliminarProducto.TabIndex = 108;
            this.fbtnEliminarProducto.Text = "&Eliminar Producto";
            this.fbtnEliminarProducto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnEliminarProducto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnEliminarProducto.UseVisualStyleBackColor = false;
            this.fbtnEliminarProducto.Click += new System.EventHandler(this.fbtnEliminarProducto_Click);
            // 
            // StockClaseId1
            // 
            this.StockClaseId1.DataPropertyName = "StockClaseId";
            this.StockClaseId1.HeaderText = "Codigo";
            this.StockClaseId1.Name = "StockClaseId1";
            this.StockClaseId1.ReadOnly = true;
            this.StockClaseId1.Width = 60;
            // 
            // Sustancia1
            // 
            this.Sustancia1.DataPropertyName = "SustanciaClase";
            this.Sustancia1.HeaderText = "Sustancia";
            this.Sustancia1.Name = "Sustancia1";
            this.Sustancia1.ReadOnly = true;
            this.Sustancia1.Width = 220;
            // 
            // Sinonimo1
            // 
            this.Sinonimo1.DataPropertyName = "Sinonimo";
            this.Sinonimo1.HeaderText = "Sinonimo";
            this.Sinonimo1.Name = "Sinonimo1";
            this.Sinonimo1.ReadOnly = true;
            this.Sinonimo1.Width = 220;
            // 
            // Cantidad
            // 
            this.Cantidad.DataPropertyName = "Cantidad";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Cantidad.DefaultCellStyle = dataGridViewCellStyle7;
            this.Cantidad.HeaderText = "Cantidad";
            this.Cantidad.Name = "Cantidad";
            // 
            // CreacionAutorizacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 475);
            this.Controls.Add(this.fbtnEliminarProducto);
            this.Controls.Add(this.dgwProdSustancias);
            this.Controls.Add(this.dgwDatosSoltenix);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtProductosSoltenix);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNombreCliente);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtRazonSocial);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpFechaHasta);
            this.Controls.Add(this.lblFechaRegistro);
            this.Controls.Add(this.dtpFechaDesde);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblNotificacion);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnProcesar);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "CreacionAutorizacion";
            this.Text = "Obtener Cufd";
            this.Shown += new System.EventHandler(this.FacturaContingencia_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.fbtnProcesar, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.Controls.SetChildIndex(this.txtCodigo, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dtpFechaDesde, 0);
            this.Controls.SetChildIndex(this.lblFechaRegistro, 0);
            this.Controls.SetChildIndex(this.dtpFechaHasta, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtCi, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtNit, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtRazonSocial, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtNombreCliente, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtProductosSoltenix, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.dgwDatosSoltenix, 0);
            this.Controls.SetChildIndex(this.dgwProdSustancias, 0);
            this.Controls.SetChildIndex(this.fbtnEliminarProducto, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatosSoltenix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwProdSustancias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnProcesar;
        private System.Windows.Forms.Label lblNotificacion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblFechaRegistro;
        private System.Windows.Forms.DateTimePicker dtpFechaDesde;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFechaHasta;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRazonSocial;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtNombreCliente;
        public System.Windows.Forms.DataGridView dgwDatosSoltenix;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtProductosSoltenix;
        public System.Windows.Forms.DataGridView dgwProdSustancias;
        private FontAwesome.Sharp.IconButton fbtnEliminarProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockClaseId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SustanciaClase;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sinonimo;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockClaseId1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sustancia1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sinonimo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cantidad;
    }
}
