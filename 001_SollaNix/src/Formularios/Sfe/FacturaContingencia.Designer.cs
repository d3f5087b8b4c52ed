namespace SollaNix.Formularios.Sfe
{
    partial class FacturaContingencia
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
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnProcesar = new FontAwesome.Sharp.IconButton();
            this.dtmFechaContingencia = new System.Windows.Forms.DateTimePicker();
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.fbtnBuscarCufd = new FontAwesome.Sharp.IconButton();
            this.dtmHoraContingencia = new System.Windows.Forms.DateTimePicker();
            this.lblDesde = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxCufd = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtmHora = new System.Windows.Forms.DateTimePicker();
            this.dtmFecha = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFechaVigencia = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCodControl = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCufd = new System.Windows.Forms.TextBox();
            this.lblCaleros = new System.Windows.Forms.Label();
            this.cmbCafc = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFactura = new System.Windows.Forms.TextBox();
            this.pnlTitulo.SuspendLayout();
            this.gbxCufd.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 355);
            this.pnlInferior.Size = new System.Drawing.Size(769, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(769, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 357);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(741, 24);
            this.mLblTitulo.Text = "Factura por Contingencia";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(769, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(741, 0);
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
            this.fbtnSalir.Location = new System.Drawing.Point(488, 306);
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
            this.fbtnProcesar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnProcesar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnProcesar.IconChar = FontAwesome.Sharp.IconChar.Random;
            this.fbtnProcesar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnProcesar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnProcesar.IconSize = 22;
            this.fbtnProcesar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.Location = new System.Drawing.Point(185, 306);
            this.fbtnProcesar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnProcesar.Name = "fbtnProcesar";
            this.fbtnProcesar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnProcesar.Size = new System.Drawing.Size(114, 28);
            this.fbtnProcesar.TabIndex = 45;
            this.fbtnProcesar.Text = "&Procesar";
            this.fbtnProcesar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnProcesar.UseVisualStyleBackColor = false;
            this.fbtnProcesar.Click += new System.EventHandler(this.fbtnProcesar_Click);
            // 
            // dtmFechaContingencia
            // 
            this.dtmFechaContingencia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtmFechaContingencia.Location = new System.Drawing.Point(156, 61);
            this.dtmFechaContingencia.Name = "dtmFechaContingencia";
            this.dtmFechaContingencia.Size = new System.Drawing.Size(99, 22);
            this.dtmFechaContingencia.TabIndex = 49;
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
            // fbtnBuscarCufd
            // 
            this.fbtnBuscarCufd.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnBuscarCufd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnBuscarCufd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnBuscarCufd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnBuscarCufd.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnBuscarCufd.IconChar = FontAwesome.Sharp.IconChar.Spinner;
            this.fbtnBuscarCufd.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnBuscarCufd.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnBuscarCufd.IconSize = 22;
            this.fbtnBuscarCufd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnBuscarCufd.Location = new System.Drawing.Point(552, 59);
            this.fbtnBuscarCufd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnBuscarCufd.Name = "fbtnBuscarCufd";
            this.fbtnBuscarCufd.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnBuscarCufd.Size = new System.Drawing.Size(123, 32);
            this.fbtnBuscarCufd.TabIndex = 71;
            this.fbtnBuscarCufd.Text = "&Buscar CUFD";
            this.fbtnBuscarCufd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnBuscarCufd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnBuscarCufd.UseVisualStyleBackColor = false;
            this.fbtnBuscarCufd.Click += new System.EventHandler(this.fbtnBuscarCufd_Click);
            // 
            // dtmHoraContingencia
            // 
            this.dtmHoraContingencia.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtmHoraContingencia.Location = new System.Drawing.Point(334, 61);
            this.dtmHoraContingencia.Name = "dtmHoraContingencia";
            this.dtmHoraContingencia.Size = new System.Drawing.Size(99, 22);
            this.dtmHoraContingencia.TabIndex = 72;
            // 
            // lblDesde
            // 
            this.lblDesde.AutoSize = true;
            this.lblDesde.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblDesde.Location = new System.Drawing.Point(46, 64);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(109, 13);
            this.lblDesde.TabIndex = 73;
            this.lblDesde.Text = "Fecha Contingencia";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label1.Location = new System.Drawing.Point(296, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 74;
            this.label1.Text = "Hora";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label2.Location = new System.Drawing.Point(439, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "HH:MM:SS";
            // 
            // gbxCufd
            // 
            this.gbxCufd.Controls.Add(this.label5);
            this.gbxCufd.Controls.Add(this.label6);
            this.gbxCufd.Controls.Add(this.label9);
            this.gbxCufd.Controls.Add(this.dtmHora);
            this.gbxCufd.Controls.Add(this.dtmFecha);
            this.gbxCufd.Controls.Add(this.label4);
            this.gbxCufd.Controls.Add(this.txtFechaVigencia);
            this.gbxCufd.Controls.Add(this.label8);
            this.gbxCufd.Controls.Add(this.txtCodControl);
            this.gbxCufd.Controls.Add(this.label7);
            this.gbxCufd.Controls.Add(this.txtCufd);
            this.gbxCufd.Enabled = false;
            this.gbxCufd.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.gbxCufd.Location = new System.Drawing.Point(31, 95);
            this.gbxCufd.Name = "gbxCufd";
            this.gbxCufd.Size = new System.Drawing.Size(698, 142);
            this.gbxCufd.TabIndex = 76;
            this.gbxCufd.TabStop = false;
            this.gbxCufd.Text = "Datos CUFD";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label5.Location = new System.Drawing.Point(408, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 95;
            this.label5.Text = "HH:MM:SS";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label6.Location = new System.Drawing.Point(265, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 94;
            this.label6.Text = "Hora";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label9.Location = new System.Drawing.Point(15, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "Fecha CUFD";
            // 
            // dtmHora
            // 
            this.dtmHora.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtmHora.Location = new System.Drawing.Point(303, 100);
            this.dtmHora.Name = "dtmHora";
            this.dtmHora.Size = new System.Drawing.Size(99, 22);
            this.dtmHora.TabIndex = 92;
            // 
            // dtmFecha
            // 
            this.dtmFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtmFecha.Location = new System.Drawing.Point(93, 100);
            this.dtmFecha.Name = "dtmFecha";
            this.dtmFecha.Size = new System.Drawing.Size(99, 22);
            this.dtmFecha.TabIndex = 91;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label4.Location = new System.Drawing.Point(383, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.TabIndex = 90;
            this.label4.Text = "Fecha Vigencia Cufd";
            // 
            // txtFechaVigencia
            // 
            this.txtFechaVigencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFechaVigencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFechaVigencia.Enabled = false;
            this.txtFechaVigencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtFechaVigencia.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtFechaVigencia.Location = new System.Drawing.Point(501, 60);
            this.txtFechaVigencia.MaxLength = 20;
            this.txtFechaVigencia.Name = "txtFechaVigencia";
            this.txtFechaVigencia.Size = new System.Drawing.Size(165, 20);
            this.txtFechaVigencia.TabIndex = 89;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label8.Location = new System.Drawing.Point(14, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 88;
            this.label8.Text = "Cod. Control";
            // 
            // txtCodControl
            // 
            this.txtCodControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodControl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodControl.Enabled = false;
            this.txtCodControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCodControl.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCodControl.Location = new System.Drawing.Point(93, 60);
            this.txtCodControl.MaxLength = 20;
            this.txtCodControl.Name = "txtCodControl";
            this.txtCodControl.Size = new System.Drawing.Size(215, 20);
            this.txtCodControl.TabIndex = 87;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label7.Location = new System.Drawing.Point(54, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 86;
            this.label7.Text = "Cufd";
            // 
            // txtCufd
            // 
            this.txtCufd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCufd.Enabled = false;
            this.txtCufd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCufd.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCufd.Location = new System.Drawing.Point(92, 22);
            this.txtCufd.MaxLength = 20;
            this.txtCufd.Name = "txtCufd";
            this.txtCufd.Size = new System.Drawing.Size(574, 20);
            this.txtCufd.TabIndex = 85;
            // 
            // lblCaleros
            // 
            this.lblCaleros.AutoSize = true;
            this.lblCaleros.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblCaleros.Location = new System.Drawing.Point(42, 262);
            this.lblCaleros.Name = "lblCaleros";
            this.lblCaleros.Size = new System.Drawing.Size(75, 13);
            this.lblCaleros.TabIndex = 55;
            this.lblCaleros.Text = "Codigo CAFC";
            // 
            // cmbCafc
            // 
            this.cmbCafc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbCafc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCafc.Enabled = false;
            this.cmbCafc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCafc.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.cmbCafc.FormattingEnabled = true;
            this.cmbCafc.Location = new System.Drawing.Point(124, 258);
            this.cmbCafc.MaxDropDownItems = 10;
            this.cmbCafc.Name = "cmbCafc";
            this.cmbCafc.Size = new System.Drawing.Size(226, 21);
            this.cmbCafc.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label3.Location = new System.Drawing.Point(488, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 90;
            this.label3.Text = "Nro. Factura";
            // 
            // txtFactura
            // 
            this.txtFactura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFactura.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFactura.Enabled = false;
            this.txtFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtFactura.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtFactura.Location = new System.Drawing.Point(564, 259);
            this.txtFactura.MaxLength = 20;
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Size = new System.Drawing.Size(114, 20);
            this.txtFactura.TabIndex = 89;
            this.txtFactura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFactura_KeyPress);
            // 
            // FacturaContingencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 357);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFactura);
            this.Controls.Add(this.lblCaleros);
            this.Controls.Add(this.gbxCufd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCafc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDesde);
            this.Controls.Add(this.dtmHoraContingencia);
            this.Controls.Add(this.fbtnBuscarCufd);
            this.Controls.Add(this.lblNotificacion);
            this.Controls.Add(this.dtmFechaContingencia);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnProcesar);
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Name = "FacturaContingencia";
            this.Text = "Obtener Cufd";
            this.Shown += new System.EventHandler(this.FacturaContingencia_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.fbtnProcesar, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.dtmFechaContingencia, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.Controls.SetChildIndex(this.fbtnBuscarCufd, 0);
            this.Controls.SetChildIndex(this.dtmHoraContingencia, 0);
            this.Controls.SetChildIndex(this.lblDesde, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbCafc, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.gbxCufd, 0);
            this.Controls.SetChildIndex(this.lblCaleros, 0);
            this.Controls.SetChildIndex(this.txtFactura, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.gbxCufd.ResumeLayout(false);
            this.gbxCufd.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnProcesar;
        private System.Windows.Forms.DateTimePicker dtmFechaContingencia;
        private System.Windows.Forms.Label lblNotificacion;
        private FontAwesome.Sharp.IconButton fbtnBuscarCufd;
        private System.Windows.Forms.DateTimePicker dtmHoraContingencia;
        private System.Windows.Forms.Label lblDesde;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbxCufd;
        private System.Windows.Forms.Label lblCaleros;
        private System.Windows.Forms.ComboBox cmbCafc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCodControl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCufd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFactura;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtmHora;
        private System.Windows.Forms.DateTimePicker dtmFecha;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFechaVigencia;
    }
}
