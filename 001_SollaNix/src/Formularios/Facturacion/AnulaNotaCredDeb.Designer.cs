using System.Windows.Forms;

namespace SollaNix.Formularios.Facturacion
{
    partial class AnulaNotaCredDeb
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtmFecha = new System.Windows.Forms.DateTimePicker();
            this.lblNitCi = new System.Windows.Forms.Label();
            this.txtDocumentoIdentidad = new System.Windows.Forms.TextBox();
            this.gbxBuscar = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fbtnBuscar = new FontAwesome.Sharp.IconButton();
            this.dgwCabecera = new System.Windows.Forms.DataGridView();
            this.lblFecha = new System.Windows.Forms.Label();
            this.mtxtNroNota = new System.Windows.Forms.MaskedTextBox();
            this.lblNroFactura = new System.Windows.Forms.Label();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Articulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMotivoAnulacion = new System.Windows.Forms.Label();
            this.fbtnCancelar = new FontAwesome.Sharp.IconButton();
            this.fbtnAnular = new FontAwesome.Sharp.IconButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtCuf = new System.Windows.Forms.TextBox();
            this.lblCuf = new System.Windows.Forms.Label();
            this.NumeroFactura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreRazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoTotalOriginal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoDevuelto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FacturaCabeceraId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaEmision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitulo.SuspendLayout();
            this.gbxBuscar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 497);
            this.pnlInferior.Size = new System.Drawing.Size(860, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(860, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 499);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(832, 24);
            this.mLblTitulo.Text = "Anula Nota Credito Debito";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(860, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(832, 0);
            // 
            // dtmFecha
            // 
            this.dtmFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtmFecha.Location = new System.Drawing.Point(59, 21);
            this.dtmFecha.Name = "dtmFecha";
            this.dtmFecha.Size = new System.Drawing.Size(91, 22);
            this.dtmFecha.TabIndex = 1;
            // 
            // lblNitCi
            // 
            this.lblNitCi.AutoSize = true;
            this.lblNitCi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNitCi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblNitCi.Location = new System.Drawing.Point(7, 86);
            this.lblNitCi.Name = "lblNitCi";
            this.lblNitCi.Size = new System.Drawing.Size(51, 13);
            this.lblNitCi.TabIndex = 35;
            this.lblNitCi.Text = "Nit/Ci/Ex";
            // 
            // txtDocumentoIdentidad
            // 
            this.txtDocumentoIdentidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocumentoIdentidad.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDocumentoIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDocumentoIdentidad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtDocumentoIdentidad.Location = new System.Drawing.Point(7, 102);
            this.txtDocumentoIdentidad.MaxLength = 20;
            this.txtDocumentoIdentidad.Name = "txtDocumentoIdentidad";
            this.txtDocumentoIdentidad.Size = new System.Drawing.Size(143, 20);
            this.txtDocumentoIdentidad.TabIndex = 2;
            // 
            // gbxBuscar
            // 
            this.gbxBuscar.Controls.Add(this.label1);
            this.gbxBuscar.Controls.Add(this.fbtnBuscar);
            this.gbxBuscar.Controls.Add(this.dgwCabecera);
            this.gbxBuscar.Controls.Add(this.lblFecha);
            this.gbxBuscar.Controls.Add(this.mtxtNroNota);
            this.gbxBuscar.Controls.Add(this.lblNroFactura);
            this.gbxBuscar.Controls.Add(this.txtDocumentoIdentidad);
            this.gbxBuscar.Controls.Add(this.lblNitCi);
            this.gbxBuscar.Controls.Add(this.dtmFecha);
            this.gbxBuscar.Location = new System.Drawing.Point(12, 30);
            this.gbxBuscar.Name = "gbxBuscar";
            this.gbxBuscar.Size = new System.Drawing.Size(838, 180);
            this.gbxBuscar.TabIndex = 0;
            this.gbxBuscar.TabStop = false;
            this.gbxBuscar.Text = "Buscar";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(603, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 12);
            this.label1.TabIndex = 75;
            this.label1.Text = "Elija la nota (doble click en registro)";
            // 
            // fbtnBuscar
            // 
            this.fbtnBuscar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnBuscar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnBuscar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnBuscar.IconChar = FontAwesome.Sharp.IconChar.SearchDollar;
            this.fbtnBuscar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnBuscar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnBuscar.IconSize = 22;
            this.fbtnBuscar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnBuscar.Location = new System.Drawing.Point(7, 148);
            this.fbtnBuscar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnBuscar.Name = "fbtnBuscar";
            this.fbtnBuscar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnBuscar.Size = new System.Drawing.Size(76, 26);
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
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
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
            this.MontoTotalOriginal,
            this.MontoDevuelto,
            this.Fecha,
            this.SucursalId,
            this.FacturaCabeceraId,
            this.FechaEmision,
            this.Cuf,
            this.xml});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwCabecera.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwCabecera.EnableHeadersVisualStyles = false;
            this.dgwCabecera.GridColor = System.Drawing.SystemColors.Window;
            this.dgwCabecera.Location = new System.Drawing.Point(183, 33);
            this.dgwCabecera.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwCabecera.Name = "dgwCabecera";
            this.dgwCabecera.ReadOnly = true;
            this.dgwCabecera.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwCabecera.RowHeadersVisible = false;
            this.dgwCabecera.RowHeadersWidth = 25;
            this.dgwCabecera.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwCabecera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwCabecera.Size = new System.Drawing.Size(637, 141);
            this.dgwCabecera.TabIndex = 53;
            this.dgwCabecera.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwCabecera_CellDoubleClick);
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblFecha.Location = new System.Drawing.Point(7, 28);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(37, 13);
            this.lblFecha.TabIndex = 52;
            this.lblFecha.Text = "Fecha";
            // 
            // mtxtNroNota
            // 
            this.mtxtNroNota.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.mtxtNroNota.Location = new System.Drawing.Point(104, 56);
            this.mtxtNroNota.Mask = "999999";
            this.mtxtNroNota.Name = "mtxtNroNota";
            this.mtxtNroNota.Size = new System.Drawing.Size(46, 22);
            this.mtxtNroNota.TabIndex = 3;
            this.mtxtNroNota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNroFactura
            // 
            this.lblNroFactura.AutoSize = true;
            this.lblNroFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNroFactura.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblNroFactura.Location = new System.Drawing.Point(7, 59);
            this.lblNroFactura.Name = "lblNroFactura";
            this.lblNroFactura.Size = new System.Drawing.Size(53, 13);
            this.lblNroFactura.TabIndex = 37;
            this.lblNroFactura.Text = "Nro. Nota";
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AllowUserToResizeColumns = false;
            this.dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgwDatos.ColumnHeadersHeight = 24;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Articulo,
            this.Cantidad,
            this.Precio,
            this.Descuento,
            this.SubTotal});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(12, 216);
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = "0";
            this.Cantidad.DefaultCellStyle = dataGridViewCellStyle7;
            this.Cantidad.FillWeight = 80F;
            this.Cantidad.HeaderText = "Cantidad";
            this.Cantidad.MaxInputLength = 10;
            this.Cantidad.Name = "Cantidad";
            this.Cantidad.ReadOnly = true;
            // 
            // Precio
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = "0";
            this.Precio.DefaultCellStyle = dataGridViewCellStyle8;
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
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.Descuento.DefaultCellStyle = dataGridViewCellStyle9;
            this.Descuento.FillWeight = 80F;
            this.Descuento.HeaderText = "Descuento";
            this.Descuento.MaxInputLength = 10;
            this.Descuento.Name = "Descuento";
            this.Descuento.ReadOnly = true;
            // 
            // SubTotal
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.SubTotal.DefaultCellStyle = dataGridViewCellStyle10;
            this.SubTotal.FillWeight = 80F;
            this.SubTotal.HeaderText = "SubTotal";
            this.SubTotal.MaxInputLength = 12;
            this.SubTotal.Name = "SubTotal";
            this.SubTotal.ReadOnly = true;
            // 
            // lblMotivoAnulacion
            // 
            this.lblMotivoAnulacion.AutoSize = true;
            this.lblMotivoAnulacion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblMotivoAnulacion.Location = new System.Drawing.Point(12, 411);
            this.lblMotivoAnulacion.Name = "lblMotivoAnulacion";
            this.lblMotivoAnulacion.Size = new System.Drawing.Size(98, 13);
            this.lblMotivoAnulacion.TabIndex = 49;
            this.lblMotivoAnulacion.Text = "Motivo Anulacion";
            // 
            // fbtnCancelar
            // 
            this.fbtnCancelar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnCancelar.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnCancelar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnCancelar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnCancelar.IconSize = 22;
            this.fbtnCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.Location = new System.Drawing.Point(478, 458);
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
            // fbtnAnular
            // 
            this.fbtnAnular.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnAnular.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnAnular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnAnular.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnAnular.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnAnular.IconChar = FontAwesome.Sharp.IconChar.Eraser;
            this.fbtnAnular.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnAnular.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnAnular.IconSize = 22;
            this.fbtnAnular.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnAnular.Location = new System.Drawing.Point(243, 458);
            this.fbtnAnular.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnAnular.Name = "fbtnAnular";
            this.fbtnAnular.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnAnular.Size = new System.Drawing.Size(77, 26);
            this.fbtnAnular.TabIndex = 5;
            this.fbtnAnular.Text = "&Anular";
            this.fbtnAnular.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnAnular.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnAnular.UseVisualStyleBackColor = false;
            this.fbtnAnular.Click += new System.EventHandler(this.fbtnAnular_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox1.Enabled = false;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.textBox1.Location = new System.Drawing.Point(12, 427);
            this.textBox1.MaxLength = 20;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(232, 20);
            this.textBox1.TabIndex = 50;
            this.textBox1.Text = "NOTA DE CREDITO-DEBITO MAL EMITIDA";
            // 
            // txtCuf
            // 
            this.txtCuf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCuf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtCuf.Location = new System.Drawing.Point(260, 427);
            this.txtCuf.MaxLength = 20;
            this.txtCuf.Name = "txtCuf";
            this.txtCuf.ReadOnly = true;
            this.txtCuf.Size = new System.Drawing.Size(481, 20);
            this.txtCuf.TabIndex = 52;
            // 
            // lblCuf
            // 
            this.lblCuf.AutoSize = true;
            this.lblCuf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCuf.Location = new System.Drawing.Point(260, 411);
            this.lblCuf.Name = "lblCuf";
            this.lblCuf.Size = new System.Drawing.Size(25, 13);
            this.lblCuf.TabIndex = 51;
            this.lblCuf.Text = "Cuf";
            // 
            // NumeroFactura
            // 
            this.NumeroFactura.DataPropertyName = "NumeroFactura";
            this.NumeroFactura.HeaderText = "NotaCredDeb";
            this.NumeroFactura.MaxInputLength = 100;
            this.NumeroFactura.Name = "NumeroFactura";
            this.NumeroFactura.ReadOnly = true;
            this.NumeroFactura.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NumeroFactura.Width = 80;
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
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.NullValue = null;
            this.NombreRazonSocial.DefaultCellStyle = dataGridViewCellStyle11;
            this.NombreRazonSocial.FillWeight = 80F;
            this.NombreRazonSocial.HeaderText = "RazonSocial";
            this.NombreRazonSocial.MaxInputLength = 100;
            this.NombreRazonSocial.Name = "NombreRazonSocial";
            this.NombreRazonSocial.ReadOnly = true;
            this.NombreRazonSocial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NombreRazonSocial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NombreRazonSocial.Width = 280;
            // 
            // MontoTotalOriginal
            // 
            this.MontoTotalOriginal.DataPropertyName = "MontoTotalOriginal";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            this.MontoTotalOriginal.DefaultCellStyle = dataGridViewCellStyle12;
            this.MontoTotalOriginal.FillWeight = 80F;
            this.MontoTotalOriginal.HeaderText = "Monto Original";
            this.MontoTotalOriginal.MaxInputLength = 12;
            this.MontoTotalOriginal.Name = "MontoTotalOriginal";
            this.MontoTotalOriginal.ReadOnly = true;
            this.MontoTotalOriginal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MontoTotalOriginal.Width = 95;
            // 
            // MontoDevuelto
            // 
            this.MontoDevuelto.DataPropertyName = "MontoTotalDevuelto";
            this.MontoDevuelto.HeaderText = "Monto Devuelt";
            this.MontoDevuelto.Name = "MontoDevuelto";
            this.MontoDevuelto.ReadOnly = true;
            this.MontoDevuelto.Width = 95;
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
            // AnulaNotaCredDeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 499);
            this.Controls.Add(this.txtCuf);
            this.Controls.Add(this.lblCuf);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.fbtnCancelar);
            this.Controls.Add(this.fbtnAnular);
            this.Controls.Add(this.lblMotivoAnulacion);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.gbxBuscar);
            this.Name = "AnulaNotaCredDeb";
            this.Text = "AnularFacturaElectronica";
            this.Shown += new System.EventHandler(this.AnularFacturaElectronica_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.gbxBuscar, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.lblMotivoAnulacion, 0);
            this.Controls.SetChildIndex(this.fbtnAnular, 0);
            this.Controls.SetChildIndex(this.fbtnCancelar, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.lblCuf, 0);
            this.Controls.SetChildIndex(this.txtCuf, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.gbxBuscar.ResumeLayout(false);
            this.gbxBuscar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DateTimePicker dtmFecha;
        private System.Windows.Forms.Label lblNitCi;
        private System.Windows.Forms.TextBox txtDocumentoIdentidad;
        private System.Windows.Forms.GroupBox gbxBuscar;
        private System.Windows.Forms.Label lblNroFactura;
        private System.Windows.Forms.MaskedTextBox mtxtNroNota;
        private System.Windows.Forms.DataGridView dgwDatos;
        private System.Windows.Forms.Label lblMotivoAnulacion;
        private FontAwesome.Sharp.IconButton fbtnBuscar;
        private System.Windows.Forms.DataGridView dgwCabecera;
        private System.Windows.Forms.Label lblFecha;
        private FontAwesome.Sharp.IconButton fbtnCancelar;
        private FontAwesome.Sharp.IconButton fbtnAnular;
        private TextBox textBox1;
        private TextBox txtCuf;
        private Label lblCuf;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Articulo;
        private DataGridViewTextBoxColumn Cantidad;
        private DataGridViewTextBoxColumn Precio;
        private DataGridViewTextBoxColumn Descuento;
        private DataGridViewTextBoxColumn SubTotal;
        private Label label1;
        private DataGridViewTextBoxColumn NumeroFactura;
        private DataGridViewTextBoxColumn NumeroDocumento;
        private DataGridViewTextBoxColumn NombreRazonSocial;
        private DataGridViewTextBoxColumn MontoTotalOriginal;
        private DataGridViewTextBoxColumn MontoDevuelto;
        private DataGridViewTextBoxColumn Fecha;
        private DataGridViewTextBoxColumn SucursalId;
        private DataGridViewTextBoxColumn FacturaCabeceraId;
        private DataGridViewTextBoxColumn FechaEmision;
        private DataGridViewTextBoxColumn Cuf;
        private DataGridViewTextBoxColumn xml;
    }
}
