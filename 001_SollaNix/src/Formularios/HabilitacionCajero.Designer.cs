namespace SollaNix.Formularios
{
    partial class HabilitacionCajero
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
            this.dgwCajerosHabilitados = new System.Windows.Forms.DataGridView();
            this.NroHabilitacionCajero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsuarioHabilitado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TurnoHabilitado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MontoInicioHabilitado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PuntoVentaHabilitado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaHabilitado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxFechaCotizacion = new System.Windows.Forms.GroupBox();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.txtCotizacionOficial = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dgwCajeros = new System.Windows.Forms.DataGridView();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Turno = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MontoInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PuntoVenta = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnGrabar = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCajerosHabilitados)).BeginInit();
            this.gbxFechaCotizacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCajeros)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 507);
            this.pnlInferior.Size = new System.Drawing.Size(713, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(713, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 509);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(685, 24);
            this.mLblTitulo.Text = "Habilitacion Cajeros";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(713, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(685, 0);
            // 
            // dgwCajerosHabilitados
            // 
            this.dgwCajerosHabilitados.AllowUserToAddRows = false;
            this.dgwCajerosHabilitados.AllowUserToDeleteRows = false;
            this.dgwCajerosHabilitados.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwCajerosHabilitados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwCajerosHabilitados.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwCajerosHabilitados.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwCajerosHabilitados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwCajerosHabilitados.ColumnHeadersHeight = 24;
            this.dgwCajerosHabilitados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NroHabilitacionCajero,
            this.UsuarioHabilitado,
            this.TurnoHabilitado,
            this.MontoInicioHabilitado,
            this.PuntoVentaHabilitado,
            this.FechaHabilitado});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwCajerosHabilitados.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwCajerosHabilitados.EnableHeadersVisualStyles = false;
            this.dgwCajerosHabilitados.GridColor = System.Drawing.SystemColors.Window;
            this.dgwCajerosHabilitados.Location = new System.Drawing.Point(10, 80);
            this.dgwCajerosHabilitados.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwCajerosHabilitados.Name = "dgwCajerosHabilitados";
            this.dgwCajerosHabilitados.ReadOnly = true;
            this.dgwCajerosHabilitados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwCajerosHabilitados.RowHeadersWidth = 25;
            this.dgwCajerosHabilitados.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwCajerosHabilitados.Size = new System.Drawing.Size(694, 161);
            this.dgwCajerosHabilitados.TabIndex = 41;
            // 
            // NroHabilitacionCajero
            // 
            this.NroHabilitacionCajero.DataPropertyName = "NroHabilitacionCajero";
            this.NroHabilitacionCajero.HeaderText = "Nro";
            this.NroHabilitacionCajero.Name = "NroHabilitacionCajero";
            this.NroHabilitacionCajero.ReadOnly = true;
            this.NroHabilitacionCajero.Width = 50;
            // 
            // UsuarioHabilitado
            // 
            this.UsuarioHabilitado.DataPropertyName = "Nombre";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.UsuarioHabilitado.DefaultCellStyle = dataGridViewCellStyle4;
            this.UsuarioHabilitado.HeaderText = "Usuario";
            this.UsuarioHabilitado.MaxInputLength = 10;
            this.UsuarioHabilitado.Name = "UsuarioHabilitado";
            this.UsuarioHabilitado.ReadOnly = true;
            this.UsuarioHabilitado.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UsuarioHabilitado.Width = 250;
            // 
            // TurnoHabilitado
            // 
            this.TurnoHabilitado.DataPropertyName = "Turno";
            this.TurnoHabilitado.HeaderText = "Turno";
            this.TurnoHabilitado.Name = "TurnoHabilitado";
            this.TurnoHabilitado.ReadOnly = true;
            this.TurnoHabilitado.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TurnoHabilitado.Width = 80;
            // 
            // MontoInicioHabilitado
            // 
            this.MontoInicioHabilitado.DataPropertyName = "MontoInicio";
            this.MontoInicioHabilitado.HeaderText = "Monto Inicio";
            this.MontoInicioHabilitado.Name = "MontoInicioHabilitado";
            this.MontoInicioHabilitado.ReadOnly = true;
            this.MontoInicioHabilitado.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MontoInicioHabilitado.Width = 90;
            // 
            // PuntoVentaHabilitado
            // 
            this.PuntoVentaHabilitado.DataPropertyName = "PuntoVenta";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.NullValue = "0";
            this.PuntoVentaHabilitado.DefaultCellStyle = dataGridViewCellStyle5;
            this.PuntoVentaHabilitado.HeaderText = "Punto Venta";
            this.PuntoVentaHabilitado.Name = "PuntoVentaHabilitado";
            this.PuntoVentaHabilitado.ReadOnly = true;
            this.PuntoVentaHabilitado.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PuntoVentaHabilitado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PuntoVentaHabilitado.Width = 90;
            // 
            // FechaHabilitado
            // 
            this.FechaHabilitado.DataPropertyName = "Fecha";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.NullValue = "0";
            this.FechaHabilitado.DefaultCellStyle = dataGridViewCellStyle6;
            this.FechaHabilitado.HeaderText = "Fecha";
            this.FechaHabilitado.Name = "FechaHabilitado";
            this.FechaHabilitado.ReadOnly = true;
            this.FechaHabilitado.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FechaHabilitado.Width = 90;
            // 
            // gbxFechaCotizacion
            // 
            this.gbxFechaCotizacion.Controls.Add(this.dtpFecha);
            this.gbxFechaCotizacion.Controls.Add(this.txtCotizacionOficial);
            this.gbxFechaCotizacion.Controls.Add(this.label5);
            this.gbxFechaCotizacion.Location = new System.Drawing.Point(12, 30);
            this.gbxFechaCotizacion.Name = "gbxFechaCotizacion";
            this.gbxFechaCotizacion.Size = new System.Drawing.Size(176, 44);
            this.gbxFechaCotizacion.TabIndex = 69;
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
            // dgwCajeros
            // 
            this.dgwCajeros.AllowUserToResizeColumns = false;
            this.dgwCajeros.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwCajeros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgwCajeros.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwCajeros.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwCajeros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgwCajeros.ColumnHeadersHeight = 24;
            this.dgwCajeros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgwCajeros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1,
            this.Codigo,
            this.Usuario,
            this.Turno,
            this.MontoInicio,
            this.PuntoVenta,
            this.Fecha});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwCajeros.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgwCajeros.EnableHeadersVisualStyles = false;
            this.dgwCajeros.GridColor = System.Drawing.SystemColors.Window;
            this.dgwCajeros.Location = new System.Drawing.Point(12, 276);
            this.dgwCajeros.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwCajeros.Name = "dgwCajeros";
            this.dgwCajeros.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwCajeros.RowHeadersWidth = 25;
            this.dgwCajeros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwCajeros.Size = new System.Drawing.Size(662, 189);
            this.dgwCajeros.TabIndex = 70;
            this.dgwCajeros.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwCajeros_CellClick);
            this.dgwCajeros.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwCajeros_CellEndEdit);
            this.dgwCajeros.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgwCajeros_EditingControlShowing);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.Frozen = true;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Width = 25;
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 4;
            this.Codigo.Name = "Codigo";
            this.Codigo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Codigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Codigo.Width = 70;
            // 
            // Usuario
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Usuario.DefaultCellStyle = dataGridViewCellStyle10;
            this.Usuario.HeaderText = "Usuario";
            this.Usuario.MaxInputLength = 10;
            this.Usuario.Name = "Usuario";
            this.Usuario.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Usuario.Width = 250;
            // 
            // Turno
            // 
            this.Turno.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Turno.DropDownWidth = 80;
            this.Turno.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Turno.HeaderText = "Turno";
            this.Turno.Name = "Turno";
            this.Turno.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Turno.Width = 80;
            // 
            // MontoInicio
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.MontoInicio.DefaultCellStyle = dataGridViewCellStyle11;
            this.MontoInicio.HeaderText = "Monto Inicio";
            this.MontoInicio.Name = "MontoInicio";
            this.MontoInicio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MontoInicio.Width = 90;
            // 
            // PuntoVenta
            // 
            this.PuntoVenta.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.PuntoVenta.DropDownWidth = 80;
            this.PuntoVenta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PuntoVenta.HeaderText = "Punto de Venta";
            this.PuntoVenta.Name = "PuntoVenta";
            this.PuntoVenta.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Fecha
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.Format = "g";
            dataGridViewCellStyle12.NullValue = null;
            this.Fecha.DefaultCellStyle = dataGridViewCellStyle12;
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.Name = "Fecha";
            this.Fecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Fecha.Visible = false;
            this.Fecha.Width = 90;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label2.Location = new System.Drawing.Point(5, 249);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 20);
            this.label2.TabIndex = 71;
            this.label2.Text = "Habilitar Cajeros";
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
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.Location = new System.Drawing.Point(426, 471);
            this.fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalir.Size = new System.Drawing.Size(85, 28);
            this.fbtnSalir.TabIndex = 73;
            this.fbtnSalir.Text = "&Cancelar";
            this.fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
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
            this.fbtnGrabar.IconChar = FontAwesome.Sharp.IconChar.UserCheck;
            this.fbtnGrabar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGrabar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGrabar.IconSize = 22;
            this.fbtnGrabar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.Location = new System.Drawing.Point(204, 471);
            this.fbtnGrabar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGrabar.Name = "fbtnGrabar";
            this.fbtnGrabar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGrabar.Size = new System.Drawing.Size(86, 26);
            this.fbtnGrabar.TabIndex = 72;
            this.fbtnGrabar.Text = "&Habilitar";
            this.fbtnGrabar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGrabar.UseVisualStyleBackColor = false;
            this.fbtnGrabar.Click += new System.EventHandler(this.fbtnGrabar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(557, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 20);
            this.label1.TabIndex = 74;
            this.label1.Text = "Cajeros Habilitados";
            // 
            // HabilitacionCajero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 509);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnGrabar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgwCajeros);
            this.Controls.Add(this.gbxFechaCotizacion);
            this.Controls.Add(this.dgwCajerosHabilitados);
            this.Name = "HabilitacionCajero";
            this.Text = "HabilitacionCajero";
            this.Shown += new System.EventHandler(this.HabilitacionCajero_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.dgwCajerosHabilitados, 0);
            this.Controls.SetChildIndex(this.gbxFechaCotizacion, 0);
            this.Controls.SetChildIndex(this.dgwCajeros, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.fbtnGrabar, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwCajerosHabilitados)).EndInit();
            this.gbxFechaCotizacion.ResumeLayout(false);
            this.gbxFechaCotizacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCajeros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgwCajerosHabilitados;
        private System.Windows.Forms.GroupBox gbxFechaCotizacion;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.TextBox txtCotizacionOficial;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgwCajeros;
        private System.Windows.Forms.Label label2;
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnGrabar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NroHabilitacionCajero;
        private System.Windows.Forms.DataGridViewTextBoxColumn UsuarioHabilitado;
        private System.Windows.Forms.DataGridViewTextBoxColumn TurnoHabilitado;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoInicioHabilitado;
        private System.Windows.Forms.DataGridViewTextBoxColumn PuntoVentaHabilitado;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaHabilitado;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Usuario;
        private System.Windows.Forms.DataGridViewComboBoxColumn Turno;
        private System.Windows.Forms.DataGridViewTextBoxColumn MontoInicio;
        private System.Windows.Forms.DataGridViewComboBoxColumn PuntoVenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
    }
}
