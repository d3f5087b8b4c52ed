namespace SollaNix.Formularios.Sfe {
    partial class ObtenerCufd {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnObtenerCufd = new FontAwesome.Sharp.IconButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.FechaRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaVigencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Activo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fbtnGuardar = new FontAwesome.Sharp.IconButton();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 371);
            this.pnlInferior.Size = new System.Drawing.Size(898, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(898, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 373);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(870, 24);
            this.mLblTitulo.Text = "Obtiene CUFD";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(898, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(870, 0);
            // 
            // fbtnSalir
            // 
            this.fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnSalir.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.Location = new System.Drawing.Point(408, 338);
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
            // fbtnObtenerCufd
            // 
            this.fbtnObtenerCufd.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnObtenerCufd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnObtenerCufd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnObtenerCufd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnObtenerCufd.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnObtenerCufd.IconChar = FontAwesome.Sharp.IconChar.Random;
            this.fbtnObtenerCufd.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnObtenerCufd.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnObtenerCufd.IconSize = 22;
            this.fbtnObtenerCufd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnObtenerCufd.Location = new System.Drawing.Point(773, 68);
            this.fbtnObtenerCufd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnObtenerCufd.Name = "fbtnObtenerCufd";
            this.fbtnObtenerCufd.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnObtenerCufd.Size = new System.Drawing.Size(114, 26);
            this.fbtnObtenerCufd.TabIndex = 45;
            this.fbtnObtenerCufd.Text = "&Obtener Cufd";
            this.fbtnObtenerCufd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnObtenerCufd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnObtenerCufd.UseVisualStyleBackColor = false;
            this.fbtnObtenerCufd.Click += new System.EventHandler(this.fbtnObtenerCufd_Click);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
            this.FechaRegistro,
            this.Codigo,
            this.Sucursal,
            this.FechaVigencia,
            this.Activo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgwDatos.Location = new System.Drawing.Point(13, 115);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.ReadOnly = true;
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.Size = new System.Drawing.Size(874, 217);
            this.dgwDatos.TabIndex = 47;
            // 
            // FechaRegistro
            // 
            this.FechaRegistro.HeaderText = "Fecha Registro";
            this.FechaRegistro.Name = "FechaRegistro";
            this.FechaRegistro.ReadOnly = true;
            this.FechaRegistro.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FechaRegistro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FechaRegistro.Width = 75;
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 5;
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 440;
            // 
            // Sucursal
            // 
            this.Sucursal.HeaderText = "Sucursal";
            this.Sucursal.Name = "Sucursal";
            this.Sucursal.ReadOnly = true;
            this.Sucursal.Width = 150;
            // 
            // FechaVigencia
            // 
            this.FechaVigencia.HeaderText = "Fecha Vigencia";
            this.FechaVigencia.Name = "FechaVigencia";
            this.FechaVigencia.ReadOnly = true;
            this.FechaVigencia.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FechaVigencia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FechaVigencia.Width = 130;
            // 
            // Activo
            // 
            this.Activo.HeaderText = "Activo";
            this.Activo.Name = "Activo";
            this.Activo.ReadOnly = true;
            this.Activo.Width = 50;
            // 
            // fbtnGuardar
            // 
            this.fbtnGuardar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnGuardar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGuardar.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGuardar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGuardar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGuardar.IconSize = 22;
            this.fbtnGuardar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardar.Location = new System.Drawing.Point(718, 335);
            this.fbtnGuardar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGuardar.Name = "fbtnGuardar";
            this.fbtnGuardar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGuardar.Size = new System.Drawing.Size(83, 26);
            this.fbtnGuardar.TabIndex = 48;
            this.fbtnGuardar.Text = "&Guardar";
            this.fbtnGuardar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGuardar.UseVisualStyleBackColor = false;
            this.fbtnGuardar.Visible = false;
            this.fbtnGuardar.Click += new System.EventHandler(this.fbtnGuardar_Click);
            // 
            // dtpFecha
            // 
            this.dtpFecha.Enabled = false;
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(13, 49);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(99, 22);
            this.dtpFecha.TabIndex = 49;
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
            // ObtenerCufd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 373);
            this.Controls.Add(this.lblNotificacion);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.fbtnGuardar);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnObtenerCufd);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ObtenerCufd";
            this.Text = "Obtener Cufd";
            this.Shown += new System.EventHandler(this.ObtenerCufd_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.fbtnObtenerCufd, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.fbtnGuardar, 0);
            this.Controls.SetChildIndex(this.dtpFecha, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnObtenerCufd;
        private System.Windows.Forms.DataGridView dgwDatos;
        private FontAwesome.Sharp.IconButton fbtnGuardar;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.Label lblNotificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaRegistro;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sucursal;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaVigencia;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Activo;
    }
}
