namespace SollaNix.Formularios.Facturacion
{
    partial class NotaCreditoDebito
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtmFecha = new System.Windows.Forms.DateTimePicker();
            this.gbxBuscar = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fbtnBuscar = new FontAwesome.Sharp.IconButton();
            this.dgwCabecera = new System.Windows.Forms.DataGridView();
            this.NumeroFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FacturaCabeceraId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFecha = new System.Windows.Forms.Label();
            this.mtxtNroFactura = new System.Windows.Forms.MaskedTextBox();
            this.lblNroFactura = new System.Windows.Forms.Label();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Articulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbtnCancelar = new FontAwesome.Sharp.IconButton();
            this.dgwNota = new System.Windows.Forms.DataGridView();
            this.Codigo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Articulo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cantidad2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Precio2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descuento2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubTotal2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbtnGrabar = new FontAwesome.Sharp.IconButton();
            this.txtTotalOriginal = new System.Windows.Forms.TextBox();
            this.txtMontoDevuelto = new System.Windows.Forms.TextBox();
            this.pnlTitulo.SuspendLayout();
            this.gbxBuscar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwNota)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 703);
            this.pnlInferior.Size = new System.Drawing.Size(805, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(805, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 705);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(777, 24);
            this.mLblTitulo.Text = "Nota Credito / Debito";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(805, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(777, 0);
            // 
            // dtmFecha
            // 
            this.dtmFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtmFecha.Location = new System.Drawing.Point(254, 19);
            this.dtmFecha.Name = "dtmFecha";
            this.dtmFecha.Size = new System.Drawing.Size(91, 22);
            this.dtmFecha.TabIndex = 1;
            // 
            // gbxBuscar
            // 
            this.gbxBuscar.Controls.Add(this.label1);
            this.gbxBuscar.Controls.Add(this.fbtnBuscar);
            this.gbxBuscar.Controls.Add(this.dgwCabecera);
            this.gbxBuscar.Controls.Add(this.lblFecha);
            this.gbxBuscar.Controls.Add(this.mtxtNroFactura);
            this.gbxBuscar.Controls.Add(this.lblNroFactura);
            this.gbxBuscar.Controls.Add(this.dtmFecha);
            this.gbxBuscar.Location = new System.Drawing.Point(12, 30);
            this.gbxBuscar.Name = "gbxBuscar";
            this.gbxBuscar.Size = new System.Drawing.Size(783, 161);
            this.gbxBuscar.TabIndex = 0;
            this.gbxBuscar.TabStop = false;
            this.gbxBuscar.Text = "Buscar";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label1.Location = new System.Drawing.Point(113, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 12);
            this.label1.TabIndex = 75;
            this.label1.Text = "Elija la factura (doble click en registro)";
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
            this.fbtnBuscar.Location = new System.Drawing.Point(647, 24);
            this.fbtnBuscar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnBuscar.Name = "fbtnBuscar";
            this.fbtnBuscar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnBuscar.Size = new System.Drawing.Size(118, 26);
            this.fbtnBuscar.TabIndex = 4;
            this.fbtnBuscar.Text = "&Buscar";
            this.fbtnBuscar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnBuscar.UseVisualStyleBackColor = false;
            this.fbtnBuscar.Click += new System.EventHandler(this.fbtnBuscar_Click);
            // 
            // dgwCabecera
            // 
            this.dgwCabecera.AllowUserToAddRows = false;
            this.dgwCabecera.AllowUserToDeleteRows = false;
            this.dgwCabecera.AllowUserToResizeColumns = false;
            this.dgwCabecera.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwCabecera.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwCabecera.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwCabecera.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwCabecera.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwCabecera.ColumnHeadersHeight = 24;
            this.dgwCabecera.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumeroFactura,
            this.NumeroDocumento,
            this.NombreRazonSocial,
            this.MontoTotal,
            this.Fecha,
            this.SucursalId,
            this.FacturaCabeceraId,
            this.FechaEmision,
            this.Cuf,
            this.xml});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwCabecera.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwCabecera.EnableHeadersVisualStyles = false;
            this.dgwCabecera.GridColor = System.Drawing.SystemColors.Window;
            this.dgwCabecera.Location = new System.Drawing.Point(113, 63);
            this.dgwCabecera.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwCabecera.Name = "dgwCabecera";
            this.dgwCabecera.ReadOnly = true;
            this.dgwCabecera.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwCabecera.RowHeadersVisible = false;
            this.dgwCabecera.RowHeadersWidth = 25;
            this.dgwCabecera.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwCabecera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwCabecera.Size = new System.Drawing.Size(541, 89);
            this.dgwCabecera.TabIndex = 53;
            this.dgwCabecera.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwCabecera_CellDoubleClick);
            // 
            // NumeroFactura
            // 
            this.NumeroFactura.DataPropertyName = "NumeroFactura";
            this.NumeroFactura.HeaderText = "Factura";
            this.NumeroFactura.MaxInputLength = 100;
            this.NumeroFactura.Name = "NumeroFactura";
            this.NumeroFactura.ReadOnly = true;
            this.NumeroFactura.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NumeroFactura.Width = 70;
            // 
            // NumeroDocumento
            // 
            this.NumeroDocumento.DataPropertyName = "NumeroDocumento";
            this.NumeroDocumento.HeaderText = "Doc. Identidad";
            this.NumeroDocumento.MaxInputLength = 20;
            this.NumeroDocumento.Name = "NumeroDocumento";
            this.NumeroDocumento.ReadOnly = true;
            this.NumeroDocumento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NumeroDocumento.Width = 90;
            // 
            // NombreRazonSocial
            // 
            this.NombreRazonSocial.DataPropertyName = "NombreRazonSocial";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = null;
            this.NombreRazonSocial.DefaultCellStyle = dataGridViewCellStyle4;
            this.NombreRazonSocial.FillWeight = 80F;
            this.NombreRazonSocial.HeaderText = "RazonSocial";
            this.NombreRazonSocial.MaxInputLength = 100;
            this.NombreRazonSocial.Name = "NombreRazonSocial";
            this.NombreRazonSocial.ReadOnly = true;
            this.NombreRazonSocial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NombreRazonSocial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NombreRazonSocial.Width = 280;
            // 
            // MontoTotal
            // 
            this.MontoTotal.DataPropertyName = "MontoTotal";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            this.MontoTotal.DefaultCellStyle = dataGridViewCellStyle5;
            this.MontoTotal.FillWeight = 80F;
            this.MontoTotal.HeaderText = "Sub Total";
            this.MontoTotal.MaxInputLength = 12;
            this.MontoTotal.Name = "MontoTotal";
            this.MontoTotal.ReadOnly = true;
            this.MontoTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MontoTotal.Width = 80;
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "Fecha";
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Fecha.Visible = false;
            // 
            // SucursalId
            // 
            this.SucursalId.DataPropertyName = "SucursalId";
            this.SucursalId.HeaderText = "Sucursal";
            this.SucursalId.Name = "SucursalId";
            this.SucursalId.ReadOnly = true;
            this.SucursalId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SucursalId.Visible = false;
            // 
            // FacturaCabeceraId
            // 
            this.FacturaCabeceraId.DataPropertyName = "FacturaCabeceraId";
            this.FacturaCabeceraId.HeaderText = "FacturaCabeceraId";
            this.FacturaCabeceraId.Name = "FacturaCabeceraId";
            this.FacturaCabeceraId.ReadOnly = true;
            this.FacturaCabeceraId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FacturaCabeceraId.Visible = false;
            // 
            // FechaEmision
            // 
            this.FechaEmision.DataPropertyName = "FechaEmision";
            this.FechaEmision.HeaderText = "FechaEmision";
            this.FechaEmision.Name = "FechaEmision";
            this.FechaEmision.ReadOnly = true;
            this.FechaEmision.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FechaEmision.Visible = false;
            // 
            // Cuf
            // 
            this.Cuf.DataPropertyName = "Cuf";
            this.Cuf.HeaderText = "Cuf";
            this.Cuf.Name = "Cuf";
            this.Cuf.ReadOnly = true;
            this.Cuf.Visible = false;
            // 
            // xml
            // 
            this.xml.DataPropertyName = "Xml";
            this.xml.HeaderText = "xml";
            this.xml.Name = "xml";
            this.xml.ReadOnly = true;
            this.xml.Visible = false;
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblFecha.Location = new System.Drawing.Point(216, 24);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(37, 13);
            this.lblFecha.TabIndex = 52;
            this.lblFecha.Text = "Fecha";
            // 
            // mtxtNroFactura
            // 
            this.mtxtNroFactura.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.mtxtNroFactura.Location = new System.Drawing.Point(451, 19);
            this.mtxtNroFactura.Mask = "999999";
            this.mtxtNroFactura.Name = "mtxtNroFactura";
            this.mtxtNroFactura.Size = new System.Drawing.Size(46, 22);
            this.mtxtNroFactura.TabIndex = 3;
            this.mtxtNroFactura.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNroFactura
            // 
            this.lblNroFactura.AutoSize = true;
            this.lblNroFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNroFactura.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblNroFactura.Location = new System.Drawing.Point(379, 22);
            this.lblNroFactura.Name = "lblNroFactura";
            this.lblNroFactura.Size = new System.Drawing.Size(66, 13);
            this.lblNroFactura.TabIndex = 37;
            this.lblNroFactura.Text = "Nro. Factura";
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AllowUserToResizeColumns = false;
            this.dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgwDatos.ColumnHeadersHeight = 24;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Articulo,
            this.Cantidad,
            this.Precio,
            this.Descuento,
            this.SubTotal});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(12, 195);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.ReadOnly = true;
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersVisible = false;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.Size = new System.Drawing.Size(783, 192);
            this.dgwDatos.TabIndex = 41;
            this.dgwDatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatos_CellDoubleClick);
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 5;
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 60;
            // 
            // Articulo
            // 
            this.Articulo.HeaderText = "Descripcion";
            this.Articulo.MaxInputLength = 100;
            this.Articulo.Name = "Articulo";
            this.Articulo.ReadOnly = true;
            this.Articulo.Width = 300;
            // 
            // Cantidad
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.Cantidad.DefaultCellStyle = dataGridViewCellStyle9;
            this.Cantidad.FillWeight = 80F;
            this.Cantidad.HeaderText = "Cantidad";
            this.Cantidad.MaxInputLength = 10;
            this.Cantidad.Name = "Cantidad";
            this.Cantidad.ReadOnly = true;
            // 
            // Precio
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.Precio.DefaultCellStyle = dataGridViewCellStyle10;
            this.Precio.FillWeight = 80F;
            this.Precio.HeaderText = "Precio";
            this.Precio.MaxInputLength = 12;
            this.Precio.Name = "Precio";
            this.Precio.ReadOnly = true;
            this.Precio.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Precio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Descuento
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            this.Descuento.DefaultCellStyle = dataGridViewCellStyle11;
            this.Descuento.FillWeight = 80F;
            this.Descuento.HeaderText = "Descuento";
            this.Descuento.MaxInputLength = 10;
            this.Descuento.Name = "Descuento";
            this.Descuento.ReadOnly = true;
            // 
            // SubTotal
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            this.SubTotal.DefaultCellStyle = dataGridViewCellStyle12;
            this.SubTotal.FillWeight = 80F;
            this.SubTotal.HeaderText = "SubTotal";
            this.SubTotal.MaxInputLength = 12;
            this.SubTotal.Name = "SubTotal";
            this.SubTotal.ReadOnly = true;
            // 
            // fbtnCancelar
            // 
            this.fbtnCancelar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnCancelar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnCancelar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnCancelar.IconSize = 22;
            this.fbtnCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.Location = new System.Drawing.Point(515, 652);
            this.fbtnCancelar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnCancelar.Name = "fbtnCancelar";
            this.fbtnCancelar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnCancelar.Size = new System.Drawing.Size(85, 28);
            this.fbtnCancelar.TabIndex = 6;
            this.fbtnCancelar.Text = "&Cancelar";
            this.fbtnCancelar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnCancelar.UseVisualStyleBackColor = false;
            this.fbtnCancelar.Click += new System.EventHandler(this.fbtnCancelar_Click);
            // 
            // dgwNota
            // 
            this.dgwNota.AllowUserToAddRows = false;
            this.dgwNota.AllowUserToDeleteRows = false;
            this.dgwNota.AllowUserToResizeColumns = false;
            this.dgwNota.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwNota.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgwNota.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwNota.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwNota.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgwNota.ColumnHeadersHeight = 24;
            this.dgwNota.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo2,
            this.Articulo2,
            this.Cantidad2,
            this.Precio2,
            this.Descuento2,
            this.SubTotal2});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwNota.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgwNota.EnableHeadersVisualStyles = false;
            this.dgwNota.GridColor = System.Drawing.SystemColors.Window;
            this.dgwNota.Location = new System.Drawing.Point(11, 422);
            this.dgwNota.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwNota.Name = "dgwNota";
            this.dgwNota.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwNota.RowHeadersVisible = false;
            this.dgwNota.RowHeadersWidth = 25;
            this.dgwNota.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwNota.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwNota.Size = new System.Drawing.Size(783, 192);
            this.dgwNota.TabIndex = 53;
            this.dgwNota.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwNota_CellEndEdit);
            this.dgwNota.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgwNota_EditingControlShowing);
            // 
            // Codigo2
            // 
            this.Codigo2.DataPropertyName = "Codigo";
            this.Codigo2.HeaderText = "Codigo";
            this.Codigo2.MaxInputLength = 5;
            this.Codigo2.Name = "Codigo2";
            this.Codigo2.ReadOnly = true;
            this.Codigo2.Width = 60;
            // 
            // Articulo2
            // 
            this.Articulo2.HeaderText = "Descripcion";
            this.Articulo2.MaxInputLength = 100;
            this.Articulo2.Name = "Articulo2";
            this.Articulo2.ReadOnly = true;
            this.Articulo2.Width = 300;
            // 
            // Cantidad2
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = "0";
            this.Cantidad2.DefaultCellStyle = dataGridViewCellStyle16;
            this.Cantidad2.FillWeight = 80F;
            this.Cantidad2.HeaderText = "Cantidad";
            this.Cantidad2.MaxInputLength = 10;
            this.Cantidad2.Name = "Cantidad2";
            // 
            // Precio2
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = "0";
            this.Precio2.DefaultCellStyle = dataGridViewCellStyle17;
            this.Precio2.FillWeight = 80F;
            this.Precio2.HeaderText = "Precio";
            this.Precio2.MaxInputLength = 12;
            this.Precio2.Name = "Precio2";
            this.Precio2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Precio2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Descuento2
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            dataGridViewCellStyle18.NullValue = "0";
            this.Descuento2.DefaultCellStyle = dataGridViewCellStyle18;
            this.Descuento2.FillWeight = 80F;
            this.Descuento2.HeaderText = "Descuento";
            this.Descuento2.MaxInputLength = 10;
            this.Descuento2.Name = "Descuento2";
            this.Descuento2.ReadOnly = true;
            // 
            // SubTotal2
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N2";
            dataGridViewCellStyle19.NullValue = "0";
            this.SubTotal2.DefaultCellStyle = dataGridViewCellStyle19;
            this.SubTotal2.FillWeight = 80F;
            this.SubTotal2.HeaderText = "SubTotal";
            this.SubTotal2.MaxInputLength = 12;
            this.SubTotal2.Name = "SubTotal2";
            this.SubTotal2.ReadOnly = true;
            // 
            // fbtnGrabar
            // 
            this.fbtnGrabar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGrabar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGrabar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnGrabar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGrabar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGrabar.IconSize = 22;
            this.fbtnGrabar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.Location = new System.Drawing.Point(150, 652);
            this.fbtnGrabar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGrabar.Name = "fbtnGrabar";
            this.fbtnGrabar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGrabar.Size = new System.Drawing.Size(77, 26);
            this.fbtnGrabar.TabIndex = 54;
            this.fbtnGrabar.Text = "&Grabar";
            this.fbtnGrabar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGrabar.UseVisualStyleBackColor = false;
            this.fbtnGrabar.Click += new System.EventHandler(this.fbtnGrabar_Click);
            // 
            // txtTotalOriginal
            // 
            this.txtTotalOriginal.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotalOriginal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalOriginal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtTotalOriginal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtTotalOriginal.Location = new System.Drawing.Point(703, 394);
            this.txtTotalOriginal.Margin = new System.Windows.Forms.Padding(5);
            this.txtTotalOriginal.MaxLength = 12;
            this.txtTotalOriginal.Name = "txtTotalOriginal";
            this.txtTotalOriginal.ReadOnly = true;
            this.txtTotalOriginal.Size = new System.Drawing.Size(92, 20);
            this.txtTotalOriginal.TabIndex = 55;
            this.txtTotalOriginal.Text = "0.00";
            this.txtTotalOriginal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalOriginal.WordWrap = false;
            // 
            // txtMontoDevuelto
            // 
            this.txtMontoDevuelto.BackColor = System.Drawing.SystemColors.Window;
            this.txtMontoDevuelto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMontoDevuelto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtMontoDevuelto.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtMontoDevuelto.Location = new System.Drawing.Point(703, 622);
            this.txtMontoDevuelto.Margin = new System.Windows.Forms.Padding(5);
            this.txtMontoDevuelto.MaxLength = 12;
            this.txtMontoDevuelto.Name = "txtMontoDevuelto";
            this.txtMontoDevuelto.ReadOnly = true;
            this.txtMontoDevuelto.Size = new System.Drawing.Size(92, 20);
            this.txtMontoDevuelto.TabIndex = 56;
            this.txtMontoDevuelto.Text = "0.00";
            this.txtMontoDevuelto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoDevuelto.WordWrap = false;
            // 
            // NotaCreditoDebito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 705);
            this.Controls.Add(this.txtMontoDevuelto);
            this.Controls.Add(this.txtTotalOriginal);
            this.Controls.Add(this.fbtnGrabar);
            this.Controls.Add(this.dgwNota);
            this.Controls.Add(this.fbtnCancelar);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.gbxBuscar);
            this.Name = "NotaCreditoDebito";
            this.Text = "AnularFacturaElectronica";
            this.Shown += new System.EventHandler(this.NotaCreditoDebito_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.gbxBuscar, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.fbtnCancelar, 0);
            this.Controls.SetChildIndex(this.dgwNota, 0);
            this.Controls.SetChildIndex(this.fbtnGrabar, 0);
            this.Controls.SetChildIndex(this.txtTotalOriginal, 0);
            this.Controls.SetChildIndex(this.txtMontoDevuelto, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.gbxBuscar.ResumeLayout(false);
            this.gbxBuscar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwNota)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtmFecha;
        private System.Windows.Forms.GroupBox gbxBuscar;
        private System.Windows.Forms.Label lblNroFactura;
        private System.Windows.Forms.MaskedTextBox mtxtNroFactura;
        private System.Windows.Forms.DataGridView dgwDatos;
        private FontAwesome.Sharp.IconButton fbtnBuscar;
        private System.Windows.Forms.DataGridView dgwCabecera;
        private System.Windows.Forms.Label lblFecha;
        private FontAwesome.Sharp.IconButton fbtnCancelar;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroFactura;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreRazonSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn SucursalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn FacturaCabeceraId;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaEmision;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cuf;
        private System.Windows.Forms.DataGridViewTextBoxColumn xml;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Articulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubTotal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgwNota;
        private FontAwesome.Sharp.IconButton fbtnGrabar;
        private System.Windows.Forms.TextBox txtTotalOriginal;
        private System.Windows.Forms.TextBox txtMontoDevuelto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Articulo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cantidad2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descuento2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubTotal2;
    }
}
