namespace SollaNix.Formularios.Sfe
{
    partial class RegistroContingencia
    {
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnNuevo;
        private System.Windows.Forms.Label lblNotificacion;
        private FontAwesome.Sharp.IconButton fbtnModificar;
        private System.Windows.Forms.GroupBox gbxContingencia;
        private System.Windows.Forms.Label lblCaleros;
        private System.Windows.Forms.ComboBox cmbSucursales;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpFechaVigencia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCodigoCafc;
        private System.Windows.Forms.DataGridView dgwDatos;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label lblIdContin;
        private System.Windows.Forms.DataGridViewTextBoxColumn SucursalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContingenciaId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoCafc;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaVigencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaRegistro;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Activo;
        private FontAwesome.Sharp.IconButton fbtnGuardar;
        private System.Windows.Forms.Label label1;
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnNuevo = new FontAwesome.Sharp.IconButton();
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.fbtnModificar = new FontAwesome.Sharp.IconButton();
            this.gbxContingencia = new System.Windows.Forms.GroupBox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpFechaVigencia = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCodigoCafc = new System.Windows.Forms.TextBox();
            this.lblCaleros = new System.Windows.Forms.Label();
            this.cmbSucursales = new System.Windows.Forms.ComboBox();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContingenciaId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoCafc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaVigencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Activo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblIdContin = new System.Windows.Forms.Label();
            this.fbtnGuardar = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTitulo.SuspendLayout();
            this.gbxContingencia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 459);
            this.pnlInferior.Size = new System.Drawing.Size(752, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(752, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 461);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(724, 24);
            this.mLblTitulo.Text = "Registro Contingencia";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(752, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(724, 0);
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
            this.fbtnSalir.Location = new System.Drawing.Point(518, 409);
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
            // fbtnNuevo
            // 
            this.fbtnNuevo.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnNuevo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnNuevo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnNuevo.IconChar = FontAwesome.Sharp.IconChar.Random;
            this.fbtnNuevo.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnNuevo.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnNuevo.IconSize = 22;
            this.fbtnNuevo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnNuevo.Location = new System.Drawing.Point(30, 252);
            this.fbtnNuevo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnNuevo.Name = "fbtnNuevo";
            this.fbtnNuevo.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnNuevo.Size = new System.Drawing.Size(114, 28);
            this.fbtnNuevo.TabIndex = 45;
            this.fbtnNuevo.Text = "&Nuevo";
            this.fbtnNuevo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnNuevo.UseVisualStyleBackColor = false;
            this.fbtnNuevo.Click += new System.EventHandler(this.fbtnNuevo_Click);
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
            // fbtnModificar
            // 
            this.fbtnModificar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnModificar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnModificar.Enabled = false;
            this.fbtnModificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnModificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnModificar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnModificar.IconChar = FontAwesome.Sharp.IconChar.Spinner;
            this.fbtnModificar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnModificar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnModificar.IconSize = 22;
            this.fbtnModificar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnModificar.Location = new System.Drawing.Point(162, 252);
            this.fbtnModificar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnModificar.Name = "fbtnModificar";
            this.fbtnModificar.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnModificar.Size = new System.Drawing.Size(115, 28);
            this.fbtnModificar.TabIndex = 71;
            this.fbtnModificar.Text = "&Modificar";
            this.fbtnModificar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnModificar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnModificar.UseVisualStyleBackColor = false;
            this.fbtnModificar.Click += new System.EventHandler(this.fbtnModificar_Click);
            // 
            // gbxContingencia
            // 
            this.gbxContingencia.Controls.Add(this.chkActivo);
            this.gbxContingencia.Controls.Add(this.label9);
            this.gbxContingencia.Controls.Add(this.dtpFechaVigencia);
            this.gbxContingencia.Controls.Add(this.label4);
            this.gbxContingencia.Controls.Add(this.txtCodigoCafc);
            this.gbxContingencia.Enabled = false;
            this.gbxContingencia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.gbxContingencia.Location = new System.Drawing.Point(30, 290);
            this.gbxContingencia.Name = "gbxContingencia";
            this.gbxContingencia.Size = new System.Drawing.Size(695, 111);
            this.gbxContingencia.TabIndex = 76;
            this.gbxContingencia.TabStop = false;
            this.gbxContingencia.Text = "Registro Contingencia";
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Enabled = false;
            this.chkActivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.chkActivo.Location = new System.Drawing.Point(109, 78);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(57, 17);
            this.chkActivo.TabIndex = 94;
            this.chkActivo.Text = "Activo";
            this.chkActivo.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label9.Location = new System.Drawing.Point(19, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "Fecha Vigencia";
            // 
            // dtpFechaVigencia
            // 
            this.dtpFechaVigencia.Enabled = false;
            this.dtpFechaVigencia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaVigencia.Location = new System.Drawing.Point(109, 26);
            this.dtpFechaVigencia.Name = "dtpFechaVigencia";
            this.dtpFechaVigencia.Size = new System.Drawing.Size(99, 22);
            this.dtpFechaVigencia.TabIndex = 91;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label4.Location = new System.Drawing.Point(330, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 90;
            this.label4.Text = "Codigo CAFC";
            // 
            // txtCodigoCafc
            // 
            this.txtCodigoCafc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoCafc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoCafc.Enabled = false;
            this.txtCodigoCafc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCodigoCafc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtCodigoCafc.Location = new System.Drawing.Point(330, 33);
            this.txtCodigoCafc.MaxLength = 20;
            this.txtCodigoCafc.Multiline = true;
            this.txtCodigoCafc.Name = "txtCodigoCafc";
            this.txtCodigoCafc.Size = new System.Drawing.Size(341, 62);
            this.txtCodigoCafc.TabIndex = 89;
            // 
            // lblCaleros
            // 
            this.lblCaleros.AutoSize = true;
            this.lblCaleros.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCaleros.Location = new System.Drawing.Point(215, 49);
            this.lblCaleros.Name = "lblCaleros";
            this.lblCaleros.Size = new System.Drawing.Size(50, 13);
            this.lblCaleros.TabIndex = 55;
            this.lblCaleros.Text = "Sucursal";
            // 
            // cmbSucursales
            // 
            this.cmbSucursales.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbSucursales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSucursales.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.cmbSucursales.FormattingEnabled = true;
            this.cmbSucursales.Location = new System.Drawing.Point(271, 46);
            this.cmbSucursales.MaxDropDownItems = 10;
            this.cmbSucursales.Name = "cmbSucursales";
            this.cmbSucursales.Size = new System.Drawing.Size(226, 21);
            this.cmbSucursales.TabIndex = 1;
            this.cmbSucursales.SelectedIndexChanged += new System.EventHandler(this.cmbSucursales_SelectedIndexChanged);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.ColumnHeadersHeight = 30;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SucursalId,
            this.ContingenciaId,
            this.CodigoCafc,
            this.FechaVigencia,
            this.FechaRegistro,
            this.Activo});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(30, 83);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.Size = new System.Drawing.Size(695, 131);
            this.dgwDatos.TabIndex = 91;
            this.dgwDatos.Click += new System.EventHandler(this.dgwDatos_Click);
            // 
            // SucursalId
            // 
            this.SucursalId.DataPropertyName = "SucursalId";
            this.SucursalId.HeaderText = "SucursalId";
            this.SucursalId.Name = "SucursalId";
            this.SucursalId.ReadOnly = true;
            this.SucursalId.Visible = false;
            // 
            // ContingenciaId
            // 
            this.ContingenciaId.DataPropertyName = "ContingenciaId";
            this.ContingenciaId.HeaderText = "ContingenciaId";
            this.ContingenciaId.Name = "ContingenciaId";
            this.ContingenciaId.ReadOnly = true;
            // 
            // CodigoCafc
            // 
            this.CodigoCafc.DataPropertyName = "CodigoCafc";
            this.CodigoCafc.HeaderText = "CodigoCafc";
            this.CodigoCafc.Name = "CodigoCafc";
            this.CodigoCafc.ReadOnly = true;
            this.CodigoCafc.Width = 250;
            // 
            // FechaVigencia
            // 
            this.FechaVigencia.DataPropertyName = "FechaVigencia";
            this.FechaVigencia.HeaderText = "FechaVigencia";
            this.FechaVigencia.Name = "FechaVigencia";
            this.FechaVigencia.ReadOnly = true;
            this.FechaVigencia.Width = 120;
            // 
            // FechaRegistro
            // 
            this.FechaRegistro.DataPropertyName = "FechaRegistro";
            this.FechaRegistro.HeaderText = "FechaRegistro";
            this.FechaRegistro.Name = "FechaRegistro";
            this.FechaRegistro.ReadOnly = true;
            this.FechaRegistro.Width = 120;
            // 
            // Activo
            // 
            this.Activo.DataPropertyName = "Activo";
            this.Activo.HeaderText = "Activo";
            this.Activo.Name = "Activo";
            this.Activo.Width = 50;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.checkBox1.Location = new System.Drawing.Point(634, 60);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(90, 17);
            this.checkBox1.TabIndex = 95;
            this.checkBox1.Text = "Filtrar Activo";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // lblIdContin
            // 
            this.lblIdContin.AutoSize = true;
            this.lblIdContin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblIdContin.Location = new System.Drawing.Point(639, 274);
            this.lblIdContin.Name = "lblIdContin";
            this.lblIdContin.Size = new System.Drawing.Size(86, 13);
            this.lblIdContin.TabIndex = 95;
            this.lblIdContin.Text = "IdContingencia";
            this.lblIdContin.Visible = false;
            // 
            // fbtnGuardar
            // 
            this.fbtnGuardar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGuardar.Enabled = false;
            this.fbtnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnGuardar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGuardar.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGuardar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGuardar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGuardar.IconSize = 22;
            this.fbtnGuardar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardar.Location = new System.Drawing.Point(139, 407);
            this.fbtnGuardar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGuardar.Name = "fbtnGuardar";
            this.fbtnGuardar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGuardar.Size = new System.Drawing.Size(99, 28);
            this.fbtnGuardar.TabIndex = 96;
            this.fbtnGuardar.Text = "&Guardar";
            this.fbtnGuardar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGuardar.UseVisualStyleBackColor = false;
            this.fbtnGuardar.Visible = false;
            this.fbtnGuardar.Click += new System.EventHandler(this.fbtnGuardar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(30, 217);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 12);
            this.label1.TabIndex = 95;
            this.label1.Text = "Seleccionar un Codigo CAFC, click Modificar";
            // 
            // RegistroContingencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 461);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fbtnGuardar);
            this.Controls.Add(this.lblIdContin);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.lblCaleros);
            this.Controls.Add(this.gbxContingencia);
            this.Controls.Add(this.cmbSucursales);
            this.Controls.Add(this.fbtnModificar);
            this.Controls.Add(this.lblNotificacion);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnNuevo);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegistroContingencia";
            this.Text = "Obtener Cufd";
            this.Shown += new System.EventHandler(this.FacturaContingencia_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.fbtnNuevo, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.Controls.SetChildIndex(this.fbtnModificar, 0);
            this.Controls.SetChildIndex(this.cmbSucursales, 0);
            this.Controls.SetChildIndex(this.gbxContingencia, 0);
            this.Controls.SetChildIndex(this.lblCaleros, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.checkBox1, 0);
            this.Controls.SetChildIndex(this.lblIdContin, 0);
            this.Controls.SetChildIndex(this.fbtnGuardar, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.gbxContingencia.ResumeLayout(false);
            this.gbxContingencia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
