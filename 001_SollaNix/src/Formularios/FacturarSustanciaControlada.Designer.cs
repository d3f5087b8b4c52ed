namespace SollaNix.Formularios
{
    partial class FacturarSustanciaControlada
    {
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
            this.rbtNit = new System.Windows.Forms.RadioButton();
            this.RbtOd = new System.Windows.Forms.RadioButton();
            this.rbtPasaporte = new System.Windows.Forms.RadioButton();
            this.rbtCex = new System.Windows.Forms.RadioButton();
            this.rbtCi = new System.Windows.Forms.RadioButton();
            this.gbxTipoDocumento = new System.Windows.Forms.GroupBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNroDocumento = new System.Windows.Forms.TextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtComplemento = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRazonSocial = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.gbxTipoPago = new System.Windows.Forms.GroupBox();
            this.rbtTransacionBancaria = new System.Windows.Forms.RadioButton();
            this.rbtPagoQR = new System.Windows.Forms.RadioButton();
            this.rbtCredito = new System.Windows.Forms.RadioButton();
            this.rbtGiftCard = new System.Windows.Forms.RadioButton();
            this.rbtTarjeta = new System.Windows.Forms.RadioButton();
            this.rbtEfectivo = new System.Windows.Forms.RadioButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.btnProducto = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnGrabar = new FontAwesome.Sharp.IconButton();
            this.mtxtNroInicial = new System.Windows.Forms.MaskedTextBox();
            this.rbtNroTarjeta = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mtxtNroFinal = new System.Windows.Forms.MaskedTextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.gbxFechaCotizacion = new System.Windows.Forms.GroupBox();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.txtCotizacionOficial = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.fbtnBusquedaCliente = new FontAwesome.Sharp.IconButton();
            this.txtNombreCliente = new System.Windows.Forms.TextBox();
            this.txtCodigoCliente = new System.Windows.Forms.TextBox();
            this.gbxCliente = new System.Windows.Forms.GroupBox();
            this.cmbSucursalesSytatia = new System.Windows.Forms.ComboBox();
            this.lblSucursales = new System.Windows.Forms.Label();
            this.nudNumeroCopias = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.pnlTitulo.SuspendLayout();
            this.gbxTipoDocumento.SuspendLayout();
            this.gbxTipoPago.SuspendLayout();
            this.rbtNroTarjeta.SuspendLayout();
            this.gbxFechaCotizacion.SuspendLayout();
            this.gbxCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumeroCopias)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 678);
            this.pnlInferior.Size = new System.Drawing.Size(838, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(838, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 680);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(810, 24);
            this.mLblTitulo.Text = "Facturacion Sustancias Controladas";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(838, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(810, 0);
            // 
            // rbtNit
            // 
            this.rbtNit.AutoSize = true;
            this.rbtNit.BackColor = System.Drawing.Color.Transparent;
            this.rbtNit.Checked = true;
            this.rbtNit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtNit.Location = new System.Drawing.Point(5, 21);
            this.rbtNit.Name = "rbtNit";
            this.rbtNit.Size = new System.Drawing.Size(226, 17);
            this.rbtNit.TabIndex = 24;
            this.rbtNit.TabStop = true;
            this.rbtNit.Text = "Nit-Número de Identificacion Tributaria";
            this.rbtNit.UseVisualStyleBackColor = false;
            this.rbtNit.Click += new System.EventHandler(this.rbtNit_Click);
            // 
            // RbtOd
            // 
            this.RbtOd.AutoSize = true;
            this.RbtOd.BackColor = System.Drawing.Color.Transparent;
            this.RbtOd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.RbtOd.Location = new System.Drawing.Point(238, 46);
            this.RbtOd.Name = "RbtOd";
            this.RbtOd.Size = new System.Drawing.Size(201, 17);
            this.RbtOd.TabIndex = 25;
            this.RbtOd.Text = "Od-Otro Documento de Identidad";
            this.RbtOd.UseVisualStyleBackColor = false;
            this.RbtOd.Click += new System.EventHandler(this.rbtNit_Click);
            // 
            // rbtPasaporte
            // 
            this.rbtPasaporte.AutoSize = true;
            this.rbtPasaporte.BackColor = System.Drawing.Color.Transparent;
            this.rbtPasaporte.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtPasaporte.Location = new System.Drawing.Point(381, 21);
            this.rbtPasaporte.Name = "rbtPasaporte";
            this.rbtPasaporte.Size = new System.Drawing.Size(97, 17);
            this.rbtPasaporte.TabIndex = 26;
            this.rbtPasaporte.Text = "Pas-Pasaporte";
            this.rbtPasaporte.UseVisualStyleBackColor = false;
            this.rbtPasaporte.Click += new System.EventHandler(this.rbtNit_Click);
            // 
            // rbtCex
            // 
            this.rbtCex.AutoSize = true;
            this.rbtCex.BackColor = System.Drawing.Color.Transparent;
            this.rbtCex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtCex.Location = new System.Drawing.Point(0, 46);
            this.rbtCex.Name = "rbtCex";
            this.rbtCex.Size = new System.Drawing.Size(224, 17);
            this.rbtCex.TabIndex = 27;
            this.rbtCex.Text = "CEX-Cedula de Identidad de Extranjero";
            this.rbtCex.UseVisualStyleBackColor = false;
            this.rbtCex.Click += new System.EventHandler(this.rbtNit_Click);
            // 
            // rbtCi
            // 
            this.rbtCi.AutoSize = true;
            this.rbtCi.BackColor = System.Drawing.Color.Transparent;
            this.rbtCi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtCi.Location = new System.Drawing.Point(233, 21);
            this.rbtCi.Name = "rbtCi";
            this.rbtCi.Size = new System.Drawing.Size(144, 17);
            this.rbtCi.TabIndex = 28;
            this.rbtCi.Text = "CI-Cedula de Identidad";
            this.rbtCi.UseVisualStyleBackColor = false;
            this.rbtCi.Click += new System.EventHandler(this.rbtNit_Click);
            // 
            // gbxTipoDocumento
            // 
            this.gbxTipoDocumento.Controls.Add(this.RbtOd);
            this.gbxTipoDocumento.Controls.Add(this.rbtCi);
            this.gbxTipoDocumento.Controls.Add(this.rbtNit);
            this.gbxTipoDocumento.Controls.Add(this.rbtCex);
            this.gbxTipoDocumento.Controls.Add(this.rbtPasaporte);
            this.gbxTipoDocumento.Location = new System.Drawing.Point(12, 78);
            this.gbxTipoDocumento.Name = "gbxTipoDocumento";
            this.gbxTipoDocumento.Size = new System.Drawing.Size(482, 74);
            this.gbxTipoDocumento.TabIndex = 29;
            this.gbxTipoDocumento.TabStop = false;
            this.gbxTipoDocumento.Text = "Tipo Documento";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNombre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblNombre.Location = new System.Drawing.Point(12, 219);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(85, 13);
            this.lblNombre.TabIndex = 34;
            this.lblNombre.Text = "Nro. Documento";
            // 
            // txtNroDocumento
            // 
            this.txtNroDocumento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNroDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtNroDocumento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtNroDocumento.Location = new System.Drawing.Point(12, 235);
            this.txtNroDocumento.MaxLength = 15;
            this.txtNroDocumento.Name = "txtNroDocumento";
            this.txtNroDocumento.Size = new System.Drawing.Size(102, 20);
            this.txtNroDocumento.TabIndex = 32;
            this.txtNroDocumento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            this.txtNroDocumento.Leave += new System.EventHandler(this.txtNroDocumento_Leave);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCodigo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCodigo.Location = new System.Drawing.Point(120, 219);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(71, 13);
            this.lblCodigo.TabIndex = 33;
            this.lblCodigo.Text = "Complemento";
            // 
            // txtComplemento
            // 
            this.txtComplemento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComplemento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComplemento.Enabled = false;
            this.txtComplemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtComplemento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtComplemento.Location = new System.Drawing.Point(120, 235);
            this.txtComplemento.MaxLength = 3;
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new System.Drawing.Size(35, 20);
            this.txtComplemento.TabIndex = 31;
            this.txtComplemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(12, 261);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Razon Social";
            // 
            // txtRazonSocial
            // 
            this.txtRazonSocial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRazonSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtRazonSocial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtRazonSocial.Location = new System.Drawing.Point(12, 277);
            this.txtRazonSocial.MaxLength = 100;
            this.txtRazonSocial.Name = "txtRazonSocial";
            this.txtRazonSocial.Size = new System.Drawing.Size(457, 20);
            this.txtRazonSocial.TabIndex = 35;
            this.txtRazonSocial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label2.Location = new System.Drawing.Point(475, 261);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtEmail.Location = new System.Drawing.Point(475, 277);
            this.txtEmail.MaxLength = 70;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(263, 20);
            this.txtEmail.TabIndex = 37;
            this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // gbxTipoPago
            // 
            this.gbxTipoPago.Controls.Add(this.rbtTransacionBancaria);
            this.gbxTipoPago.Controls.Add(this.rbtPagoQR);
            this.gbxTipoPago.Controls.Add(this.rbtCredito);
            this.gbxTipoPago.Controls.Add(this.rbtGiftCard);
            this.gbxTipoPago.Controls.Add(this.rbtTarjeta);
            this.gbxTipoPago.Controls.Add(this.rbtEfectivo);
            this.gbxTipoPago.Location = new System.Drawing.Point(500, 78);
            this.gbxTipoPago.Name = "gbxTipoPago";
            this.gbxTipoPago.Size = new System.Drawing.Size(289, 88);
            this.gbxTipoPago.TabIndex = 39;
            this.gbxTipoPago.TabStop = false;
            this.gbxTipoPago.Text = "Tipo Pago";
            // 
            // rbtTransacionBancaria
            // 
            this.rbtTransacionBancaria.AutoSize = true;
            this.rbtTransacionBancaria.BackColor = System.Drawing.Color.Transparent;
            this.rbtTransacionBancaria.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtTransacionBancaria.Location = new System.Drawing.Point(78, 57);
            this.rbtTransacionBancaria.Name = "rbtTransacionBancaria";
            this.rbtTransacionBancaria.Size = new System.Drawing.Size(131, 17);
            this.rbtTransacionBancaria.TabIndex = 30;
            this.rbtTransacionBancaria.Text = "Transaccion Bancaria";
            this.rbtTransacionBancaria.UseVisualStyleBackColor = false;
            this.rbtTransacionBancaria.Visible = false;
            this.rbtTransacionBancaria.Click += new System.EventHandler(this.rbtEfectivo_Click);
            // 
            // rbtPagoQR
            // 
            this.rbtPagoQR.AutoSize = true;
            this.rbtPagoQR.BackColor = System.Drawing.Color.Transparent;
            this.rbtPagoQR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtPagoQR.Location = new System.Drawing.Point(7, 57);
            this.rbtPagoQR.Name = "rbtPagoQR";
            this.rbtPagoQR.Size = new System.Drawing.Size(69, 17);
            this.rbtPagoQR.TabIndex = 29;
            this.rbtPagoQR.Text = "Pago QR";
            this.rbtPagoQR.UseVisualStyleBackColor = false;
            this.rbtPagoQR.Visible = false;
            this.rbtPagoQR.Click += new System.EventHandler(this.rbtEfectivo_Click);
            // 
            // rbtCredito
            // 
            this.rbtCredito.AutoSize = true;
            this.rbtCredito.BackColor = System.Drawing.Color.Transparent;
            this.rbtCredito.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtCredito.Location = new System.Drawing.Point(221, 21);
            this.rbtCredito.Name = "rbtCredito";
            this.rbtCredito.Size = new System.Drawing.Size(63, 17);
            this.rbtCredito.TabIndex = 28;
            this.rbtCredito.Text = "Credito";
            this.rbtCredito.UseVisualStyleBackColor = false;
            this.rbtCredito.Click += new System.EventHandler(this.rbtEfectivo_Click);
            // 
            // rbtGiftCard
            // 
            this.rbtGiftCard.AutoSize = true;
            this.rbtGiftCard.BackColor = System.Drawing.Color.Transparent;
            this.rbtGiftCard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtGiftCard.Location = new System.Drawing.Point(143, 21);
            this.rbtGiftCard.Name = "rbtGiftCard";
            this.rbtGiftCard.Size = new System.Drawing.Size(72, 17);
            this.rbtGiftCard.TabIndex = 27;
            this.rbtGiftCard.Text = "Gift-Card";
            this.rbtGiftCard.UseVisualStyleBackColor = false;
            this.rbtGiftCard.Click += new System.EventHandler(this.rbtEfectivo_Click);
            // 
            // rbtTarjeta
            // 
            this.rbtTarjeta.AutoSize = true;
            this.rbtTarjeta.BackColor = System.Drawing.Color.Transparent;
            this.rbtTarjeta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtTarjeta.Location = new System.Drawing.Point(78, 21);
            this.rbtTarjeta.Name = "rbtTarjeta";
            this.rbtTarjeta.Size = new System.Drawing.Size(59, 17);
            this.rbtTarjeta.TabIndex = 26;
            this.rbtTarjeta.Text = "Tarjeta";
            this.rbtTarjeta.UseVisualStyleBackColor = false;
            this.rbtTarjeta.Click += new System.EventHandler(this.rbtEfectivo_Click);
            // 
            // rbtEfectivo
            // 
            this.rbtEfectivo.AutoSize = true;
            this.rbtEfectivo.BackColor = System.Drawing.Color.Transparent;
            this.rbtEfectivo.Checked = true;
            this.rbtEfectivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.rbtEfectivo.Location = new System.Drawing.Point(7, 21);
            this.rbtEfectivo.Name = "rbtEfectivo";
            this.rbtEfectivo.Size = new System.Drawing.Size(65, 17);
            this.rbtEfectivo.TabIndex = 25;
            this.rbtEfectivo.TabStop = true;
            this.rbtEfectivo.Text = "Efectivo";
            this.rbtEfectivo.UseVisualStyleBackColor = false;
            this.rbtEfectivo.Click += new System.EventHandler(this.rbtEfectivo_Click);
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
            this.btnProducto,
            this.Codigo,
            this.Nombre,
            this.Cantidad,
            this.Precio,
            this.Descuento,
            this.Total});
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
            this.dgwDatos.Location = new System.Drawing.Point(12, 309);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.Size = new System.Drawing.Size(818, 308);
            this.dgwDatos.TabIndex = 40;
            this.dgwDatos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatos_CellClick);
            this.dgwDatos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatos_CellEndEdit);
            this.dgwDatos.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatos_CellValidated);
            this.dgwDatos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgwDatos_EditingControlShowing);
            this.dgwDatos.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgwDatos_RowsRemoved);
            // 
            // btnProducto
            // 
            this.btnProducto.Frozen = true;
            this.btnProducto.HeaderText = "";
            this.btnProducto.Name = "btnProducto";
            this.btnProducto.Width = 25;
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Codigo.DefaultCellStyle = dataGridViewCellStyle4;
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 10;
            this.Codigo.Name = "Codigo";
            this.Codigo.Width = 60;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Descripcion";
            this.Nombre.MaxInputLength = 500;
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 330;
            // 
            // Cantidad
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            this.Cantidad.DefaultCellStyle = dataGridViewCellStyle5;
            this.Cantidad.HeaderText = "Cantidad";
            this.Cantidad.Name = "Cantidad";
            this.Cantidad.Width = 90;
            // 
            // Precio
            // 
            this.Precio.DataPropertyName = "Precio";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = "0";
            this.Precio.DefaultCellStyle = dataGridViewCellStyle6;
            this.Precio.HeaderText = "Precio";
            this.Precio.Name = "Precio";
            this.Precio.ReadOnly = true;
            this.Precio.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Precio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Precio.Width = 90;
            // 
            // Descuento
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = "0";
            this.Descuento.DefaultCellStyle = dataGridViewCellStyle7;
            this.Descuento.HeaderText = "Descuento";
            this.Descuento.Name = "Descuento";
            this.Descuento.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Descuento.Width = 90;
            // 
            // Total
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = "0";
            this.Total.DefaultCellStyle = dataGridViewCellStyle8;
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Total.Width = 90;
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
            this.fbtnSalir.Location = new System.Drawing.Point(495, 643);
            this.fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalir.Size = new System.Drawing.Size(85, 28);
            this.fbtnSalir.TabIndex = 44;
            this.fbtnSalir.Text = "&Cancelar";
            this.fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fbtnSalir.UseVisualStyleBackColor = false;
            this.fbtnSalir.Click += new System.EventHandler(this.fbtnSalir_Click);
            // 
            // fbtnGrabar
            // 
            this.fbtnGrabar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGrabar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGrabar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnGrabar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGrabar.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGrabar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGrabar.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.fbtnGrabar.IconSize = 22;
            this.fbtnGrabar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.Location = new System.Drawing.Point(260, 643);
            this.fbtnGrabar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGrabar.Name = "fbtnGrabar";
            this.fbtnGrabar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGrabar.Size = new System.Drawing.Size(77, 26);
            this.fbtnGrabar.TabIndex = 43;
            this.fbtnGrabar.Text = "&Grabar";
            this.fbtnGrabar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fbtnGrabar.UseVisualStyleBackColor = false;
            this.fbtnGrabar.Click += new System.EventHandler(this.fbtnGrabar_Click);
            // 
            // mtxtNroInicial
            // 
            this.mtxtNroInicial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.mtxtNroInicial.Location = new System.Drawing.Point(6, 28);
            this.mtxtNroInicial.Mask = "9999";
            this.mtxtNroInicial.Name = "mtxtNroInicial";
            this.mtxtNroInicial.Size = new System.Drawing.Size(33, 22);
            this.mtxtNroInicial.TabIndex = 47;
            this.mtxtNroInicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // rbtNroTarjeta
            // 
            this.rbtNroTarjeta.Controls.Add(this.label4);
            this.rbtNroTarjeta.Controls.Add(this.label3);
            this.rbtNroTarjeta.Controls.Add(this.mtxtNroFinal);
            this.rbtNroTarjeta.Controls.Add(this.mtxtNroInicial);
            this.rbtNroTarjeta.Location = new System.Drawing.Point(677, 172);
            this.rbtNroTarjeta.Name = "rbtNroTarjeta";
            this.rbtNroTarjeta.Size = new System.Drawing.Size(112, 57);
            this.rbtNroTarjeta.TabIndex = 48;
            this.rbtNroTarjeta.TabStop = false;
            this.rbtNroTarjeta.Text = "Nro. Tarjeta";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label4.Location = new System.Drawing.Point(72, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Final";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label3.Location = new System.Drawing.Point(5, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "Inicial";
            // 
            // mtxtNroFinal
            // 
            this.mtxtNroFinal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.mtxtNroFinal.Location = new System.Drawing.Point(73, 28);
            this.mtxtNroFinal.Mask = "9999";
            this.mtxtNroFinal.Name = "mtxtNroFinal";
            this.mtxtNroFinal.Size = new System.Drawing.Size(33, 22);
            this.mtxtNroFinal.TabIndex = 48;
            this.mtxtNroFinal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.txtTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtTotal.Location = new System.Drawing.Point(718, 620);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(5);
            this.txtTotal.MaxLength = 12;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(92, 20);
            this.txtTotal.TabIndex = 49;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.WordWrap = false;
            // 
            // gbxFechaCotizacion
            // 
            this.gbxFechaCotizacion.Controls.Add(this.dtpFecha);
            this.gbxFechaCotizacion.Controls.Add(this.txtCotizacionOficial);
            this.gbxFechaCotizacion.Controls.Add(this.label5);
            this.gbxFechaCotizacion.Location = new System.Drawing.Point(12, 30);
            this.gbxFechaCotizacion.Name = "gbxFechaCotizacion";
            this.gbxFechaCotizacion.Size = new System.Drawing.Size(176, 44);
            this.gbxFechaCotizacion.TabIndex = 68;
            this.gbxFechaCotizacion.TabStop = false;
            this.gbxFechaCotizacion.Text = "Fecha Cotizacion";
            // 
            // dtpFecha
            // 
            this.dtpFecha.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(6, 17);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(102, 22);
            this.dtpFecha.TabIndex = 65;
            // 
            // txtCotizacionOficial
            // 
            this.txtCotizacionOficial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCotizacionOficial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCotizacionOficial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCotizacionOficial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtCotizacionOficial.Location = new System.Drawing.Point(120, 18);
            this.txtCotizacionOficial.MaxLength = 10;
            this.txtCotizacionOficial.Name = "txtCotizacionOficial";
            this.txtCotizacionOficial.Size = new System.Drawing.Size(49, 20);
            this.txtCotizacionOficial.TabIndex = 66;
            this.txtCotizacionOficial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(106, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 17);
            this.label5.TabIndex = 68;
            this.label5.Text = "$";
            // 
            // fbtnBusquedaCliente
            // 
            this.fbtnBusquedaCliente.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnBusquedaCliente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnBusquedaCliente.IconChar = FontAwesome.Sharp.IconChar.Search;
            this.fbtnBusquedaCliente.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnBusquedaCliente.IconFont = FontAwesome.Sharp.IconFont.Solid;
            this.fbtnBusquedaCliente.IconSize = 16;
            this.fbtnBusquedaCliente.Location = new System.Drawing.Point(8, 19);
            this.fbtnBusquedaCliente.Name = "fbtnBusquedaCliente";
            this.fbtnBusquedaCliente.Padding = new System.Windows.Forms.Padding(1, 2, 0, 0);
            this.fbtnBusquedaCliente.Size = new System.Drawing.Size(25, 25);
            this.fbtnBusquedaCliente.TabIndex = 69;
            this.fbtnBusquedaCliente.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fbtnBusquedaCliente.UseVisualStyleBackColor = false;
            this.fbtnBusquedaCliente.Click += new System.EventHandler(this.fbtnBusquedaCliente_Click);
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtNombreCliente.Location = new System.Drawing.Point(80, 20);
            this.txtNombreCliente.MaxLength = 100;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.ReadOnly = true;
            this.txtNombreCliente.Size = new System.Drawing.Size(362, 22);
            this.txtNombreCliente.TabIndex = 71;
            this.txtNombreCliente.WordWrap = false;
            // 
            // txtCodigoCliente
            // 
            this.txtCodigoCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoCliente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtCodigoCliente.Location = new System.Drawing.Point(36, 20);
            this.txtCodigoCliente.MaxLength = 4;
            this.txtCodigoCliente.Name = "txtCodigoCliente";
            this.txtCodigoCliente.Size = new System.Drawing.Size(38, 22);
            this.txtCodigoCliente.TabIndex = 70;
            this.txtCodigoCliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            this.txtCodigoCliente.Leave += new System.EventHandler(this.txtCodigoCliente_Leave);
            // 
            // gbxCliente
            // 
            this.gbxCliente.Controls.Add(this.fbtnBusquedaCliente);
            this.gbxCliente.Controls.Add(this.txtCodigoCliente);
            this.gbxCliente.Controls.Add(this.txtNombreCliente);
            this.gbxCliente.Location = new System.Drawing.Point(12, 158);
            this.gbxCliente.Name = "gbxCliente";
            this.gbxCliente.Size = new System.Drawing.Size(452, 56);
            this.gbxCliente.TabIndex = 74;
            this.gbxCliente.TabStop = false;
            this.gbxCliente.Text = "Clientes";
            // 
            // cmbSucursalesSytatia
            // 
            this.cmbSucursalesSytatia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSucursalesSytatia.FormattingEnabled = true;
            this.cmbSucursalesSytatia.Location = new System.Drawing.Point(475, 235);
            this.cmbSucursalesSytatia.Name = "cmbSucursalesSytatia";
            this.cmbSucursalesSytatia.Size = new System.Drawing.Size(240, 21);
            this.cmbSucursalesSytatia.TabIndex = 75;
            this.cmbSucursalesSytatia.Visible = false;
            // 
            // lblSucursales
            // 
            this.lblSucursales.AutoSize = true;
            this.lblSucursales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblSucursales.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblSucursales.Location = new System.Drawing.Point(475, 219);
            this.lblSucursales.Name = "lblSucursales";
            this.lblSucursales.Size = new System.Drawing.Size(59, 13);
            this.lblSucursales.TabIndex = 76;
            this.lblSucursales.Text = "Sucursales";
            this.lblSucursales.Visible = false;
            // 
            // nudNumeroCopias
            // 
            this.nudNumeroCopias.Location = new System.Drawing.Point(80, 620);
            this.nudNumeroCopias.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudNumeroCopias.Name = "nudNumeroCopias";
            this.nudNumeroCopias.Size = new System.Drawing.Size(34, 22);
            this.nudNumeroCopias.TabIndex = 77;
            this.nudNumeroCopias.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label6.Location = new System.Drawing.Point(12, 625);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 78;
            this.label6.Text = "Nro. Copias";
            // 
            // FacturarSustanciaControlada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 680);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudNumeroCopias);
            this.Controls.Add(this.lblSucursales);
            this.Controls.Add(this.cmbSucursalesSytatia);
            this.Controls.Add(this.gbxCliente);
            this.Controls.Add(this.gbxFechaCotizacion);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.rbtNroTarjeta);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnGrabar);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.gbxTipoPago);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRazonSocial);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNroDocumento);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtComplemento);
            this.Controls.Add(this.gbxTipoDocumento);
            this.Name = "FacturarSustanciaControlada";
            this.Text = "FacturarSustanciaControlada";
            this.Shown += new System.EventHandler(this.Facturar_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.gbxTipoDocumento, 0);
            this.Controls.SetChildIndex(this.txtComplemento, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            this.Controls.SetChildIndex(this.txtNroDocumento, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.txtRazonSocial, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtEmail, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.gbxTipoPago, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.fbtnGrabar, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.rbtNroTarjeta, 0);
            this.Controls.SetChildIndex(this.txtTotal, 0);
            this.Controls.SetChildIndex(this.gbxFechaCotizacion, 0);
            this.Controls.SetChildIndex(this.gbxCliente, 0);
            this.Controls.SetChildIndex(this.cmbSucursalesSytatia, 0);
            this.Controls.SetChildIndex(this.lblSucursales, 0);
            this.Controls.SetChildIndex(this.nudNumeroCopias, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.pnlTitulo.ResumeLayout(false);
            this.gbxTipoDocumento.ResumeLayout(false);
            this.gbxTipoDocumento.PerformLayout();
            this.gbxTipoPago.ResumeLayout(false);
            this.gbxTipoPago.PerformLayout();
            this.rbtNroTarjeta.ResumeLayout(false);
            this.rbtNroTarjeta.PerformLayout();
            this.gbxFechaCotizacion.ResumeLayout(false);
            this.gbxFechaCotizacion.PerformLayout();
            this.gbxCliente.ResumeLayout(false);
            this.gbxCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumeroCopias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
