namespace SollaNix.Formularios
{
    partial class CreaModificaUsuario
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
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPerfil = new System.Windows.Forms.ComboBox();
            this.fbtnBusqueda = new FontAwesome.Sharp.IconButton();
            this.lblFechaRegistro = new System.Windows.Forms.Label();
            this.dtpFechaRegistro = new System.Windows.Forms.DateTimePicker();
            this.lblPasword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbSucursales = new System.Windows.Forms.ComboBox();
            this.fbtnCancelar = new FontAwesome.Sharp.IconButton();
            this.fbtnGrabar = new FontAwesome.Sharp.IconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblActivo = new System.Windows.Forms.Label();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblConfirmaPass = new System.Windows.Forms.Label();
            this.txtConfirmarPassword = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkModificaPassword = new System.Windows.Forms.CheckBox();
            this.pnlTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 386);
            this.pnlInferior.Size = new System.Drawing.Size(435, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(435, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 388);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(407, 24);
            this.mLblTitulo.Text = "Crea/Modifica Usuario";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(435, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(407, 0);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label2.Location = new System.Drawing.Point(183, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 73;
            this.label2.Text = "Perfil";
            // 
            // cmbPerfil
            // 
            this.cmbPerfil.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbPerfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerfil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPerfil.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.cmbPerfil.FormattingEnabled = true;
            this.cmbPerfil.Location = new System.Drawing.Point(183, 282);
            this.cmbPerfil.MaxDropDownItems = 10;
            this.cmbPerfil.Name = "cmbPerfil";
            this.cmbPerfil.Size = new System.Drawing.Size(209, 21);
            this.cmbPerfil.TabIndex = 72;
            this.cmbPerfil.SelectedIndexChanged += new System.EventHandler(this.cmbPerfil_SelectedIndexChanged);
            // 
            // fbtnBusqueda
            // 
            this.fbtnBusqueda.Enabled = false;
            this.fbtnBusqueda.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnBusqueda.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnBusqueda.IconChar = FontAwesome.Sharp.IconChar.Search;
            this.fbtnBusqueda.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnBusqueda.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnBusqueda.IconSize = 16;
            this.fbtnBusqueda.Location = new System.Drawing.Point(24, 55);
            this.fbtnBusqueda.Name = "fbtnBusqueda";
            this.fbtnBusqueda.Padding = new System.Windows.Forms.Padding(1, 2, 0, 0);
            this.fbtnBusqueda.Size = new System.Drawing.Size(25, 25);
            this.fbtnBusqueda.TabIndex = 54;
            this.fbtnBusqueda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fbtnBusqueda.UseVisualStyleBackColor = false;
            this.fbtnBusqueda.Click += new System.EventHandler(this.fbtnBusqueda_Click);
            // 
            // lblFechaRegistro
            // 
            this.lblFechaRegistro.AutoSize = true;
            this.lblFechaRegistro.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblFechaRegistro.Location = new System.Drawing.Point(24, 264);
            this.lblFechaRegistro.Name = "lblFechaRegistro";
            this.lblFechaRegistro.Size = new System.Drawing.Size(83, 13);
            this.lblFechaRegistro.TabIndex = 69;
            this.lblFechaRegistro.Text = "Fecha Registro";
            // 
            // dtpFechaRegistro
            // 
            this.dtpFechaRegistro.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpFechaRegistro.Enabled = false;
            this.dtpFechaRegistro.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaRegistro.Location = new System.Drawing.Point(24, 282);
            this.dtpFechaRegistro.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpFechaRegistro.Name = "dtpFechaRegistro";
            this.dtpFechaRegistro.Size = new System.Drawing.Size(131, 22);
            this.dtpFechaRegistro.TabIndex = 58;
            // 
            // lblPasword
            // 
            this.lblPasword.AutoSize = true;
            this.lblPasword.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblPasword.Location = new System.Drawing.Point(24, 141);
            this.lblPasword.Name = "lblPasword";
            this.lblPasword.Size = new System.Drawing.Size(56, 13);
            this.lblPasword.TabIndex = 68;
            this.lblPasword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtPassword.Location = new System.Drawing.Point(24, 159);
            this.txtPassword.MaxLength = 70;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(254, 22);
            this.txtPassword.TabIndex = 59;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblSucursal.Location = new System.Drawing.Point(24, 93);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(50, 13);
            this.lblSucursal.TabIndex = 67;
            this.lblSucursal.Text = "Sucursal";
            // 
            // cmbSucursales
            // 
            this.cmbSucursales.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbSucursales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSucursales.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.cmbSucursales.FormattingEnabled = true;
            this.cmbSucursales.Location = new System.Drawing.Point(24, 114);
            this.cmbSucursales.MaxDropDownItems = 10;
            this.cmbSucursales.Name = "cmbSucursales";
            this.cmbSucursales.Size = new System.Drawing.Size(226, 21);
            this.cmbSucursales.TabIndex = 57;
            this.cmbSucursales.SelectedIndexChanged += new System.EventHandler(this.cmbSucursales_SelectedIndexChanged);
            // 
            // fbtnCancelar
            // 
            this.fbtnCancelar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(89, 107, 122);
            this.fbtnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnCancelar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnCancelar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnCancelar.IconSize = 22;
            this.fbtnCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.Location = new System.Drawing.Point(244, 334);
            this.fbtnCancelar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnCancelar.Name = "fbtnCancelar";
            this.fbtnCancelar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnCancelar.Size = new System.Drawing.Size(97, 26);
            this.fbtnCancelar.TabIndex = 62;
            this.fbtnCancelar.Text = "&Cancelar";
            this.fbtnCancelar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnCancelar.UseVisualStyleBackColor = false;
            // 
            // fbtnGrabar
            // 
            this.fbtnGrabar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGrabar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGrabar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnGrabar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGrabar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGrabar.IconSize = 22;
            this.fbtnGrabar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.Location = new System.Drawing.Point(58, 334);
            this.fbtnGrabar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGrabar.Name = "fbtnGrabar";
            this.fbtnGrabar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGrabar.Size = new System.Drawing.Size(84, 26);
            this.fbtnGrabar.TabIndex = 61;
            this.fbtnGrabar.Text = "&Grabar";
            this.fbtnGrabar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGrabar.UseVisualStyleBackColor = false;
            this.fbtnGrabar.Click += new System.EventHandler(this.fbtnGrabar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label1.Location = new System.Drawing.Point(394, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 21);
            this.label1.TabIndex = 66;
            this.label1.Text = "*";
            // 
            // lblActivo
            // 
            this.lblActivo.AutoSize = true;
            this.lblActivo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblActivo.Location = new System.Drawing.Point(351, 95);
            this.lblActivo.Name = "lblActivo";
            this.lblActivo.Size = new System.Drawing.Size(38, 13);
            this.lblActivo.TabIndex = 65;
            this.lblActivo.Text = "Activo";
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.Checked = true;
            this.chkActivo.Enabled = false;
            this.chkActivo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.chkActivo.Location = new System.Drawing.Point(362, 118);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(15, 14);
            this.chkActivo.TabIndex = 60;
            this.chkActivo.UseVisualStyleBackColor = true;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblNombre.Location = new System.Drawing.Point(93, 38);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(48, 13);
            this.lblNombre.TabIndex = 64;
            this.lblNombre.Text = "Nombre";
            // 
            // txtNombre
            // 
            this.txtNombre.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtNombre.Location = new System.Drawing.Point(96, 56);
            this.txtNombre.MaxLength = 100;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(296, 22);
            this.txtNombre.TabIndex = 56;
            this.txtNombre.WordWrap = false;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblCodigo.Location = new System.Drawing.Point(48, 38);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(45, 13);
            this.lblCodigo.TabIndex = 63;
            this.lblCodigo.Text = "Codigo";
            // 
            // txtCodigo
            // 
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtCodigo.Location = new System.Drawing.Point(52, 56);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(38, 22);
            this.txtCodigo.TabIndex = 55;
            this.txtCodigo.TextChanged += new System.EventHandler(this.txtCodigo_TextChanged);
            this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigo_KeyPress);
            this.txtCodigo.Leave += new System.EventHandler(this.txtCodigo_Leave);
            // 
            // lblConfirmaPass
            // 
            this.lblConfirmaPass.AutoSize = true;
            this.lblConfirmaPass.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblConfirmaPass.Location = new System.Drawing.Point(24, 192);
            this.lblConfirmaPass.Name = "lblConfirmaPass";
            this.lblConfirmaPass.Size = new System.Drawing.Size(106, 13);
            this.lblConfirmaPass.TabIndex = 75;
            this.lblConfirmaPass.Text = "Confirma Password";
            this.lblConfirmaPass.Visible = false;
            // 
            // txtConfirmarPassword
            // 
            this.txtConfirmarPassword.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtConfirmarPassword.Location = new System.Drawing.Point(24, 210);
            this.txtConfirmarPassword.MaxLength = 70;
            this.txtConfirmarPassword.Name = "txtConfirmarPassword";
            this.txtConfirmarPassword.PasswordChar = '*';
            this.txtConfirmarPassword.Size = new System.Drawing.Size(254, 22);
            this.txtConfirmarPassword.TabIndex = 74;
            this.txtConfirmarPassword.UseSystemPasswordChar = true;
            this.txtConfirmarPassword.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label4.Location = new System.Drawing.Point(325, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 26);
            this.label4.TabIndex = 77;
            this.label4.Text = "Modificar \r\nPassword";
            // 
            // chkModificaPassword
            // 
            this.chkModificaPassword.AutoSize = true;
            this.chkModificaPassword.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.chkModificaPassword.Location = new System.Drawing.Point(304, 162);
            this.chkModificaPassword.Name = "chkModificaPassword";
            this.chkModificaPassword.Size = new System.Drawing.Size(15, 14);
            this.chkModificaPassword.TabIndex = 76;
            this.chkModificaPassword.UseVisualStyleBackColor = true;
            this.chkModificaPassword.CheckedChanged += new System.EventHandler(this.chkModificaPassword_CheckedChanged);
            // 
            // CreaModificaUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 388);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkModificaPassword);
            this.Controls.Add(this.lblConfirmaPass);
            this.Controls.Add(this.txtConfirmarPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPerfil);
            this.Controls.Add(this.fbtnBusqueda);
            this.Controls.Add(this.lblFechaRegistro);
            this.Controls.Add(this.dtpFechaRegistro);
            this.Controls.Add(this.lblPasword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.cmbSucursales);
            this.Controls.Add(this.fbtnCancelar);
            this.Controls.Add(this.fbtnGrabar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblActivo);
            this.Controls.Add(this.chkActivo);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblNotificacion);
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Name = "CreaModificaUsuario";
            this.Text = "CreaModificaUsuario";
            this.Shown += new System.EventHandler(this.CreaModificaUsuario_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.Controls.SetChildIndex(this.txtCodigo, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            this.Controls.SetChildIndex(this.txtNombre, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.chkActivo, 0);
            this.Controls.SetChildIndex(this.lblActivo, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.fbtnGrabar, 0);
            this.Controls.SetChildIndex(this.fbtnCancelar, 0);
            this.Controls.SetChildIndex(this.cmbSucursales, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.lblPasword, 0);
            this.Controls.SetChildIndex(this.dtpFechaRegistro, 0);
            this.Controls.SetChildIndex(this.lblFechaRegistro, 0);
            this.Controls.SetChildIndex(this.fbtnBusqueda, 0);
            this.Controls.SetChildIndex(this.cmbPerfil, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtConfirmarPassword, 0);
            this.Controls.SetChildIndex(this.lblConfirmaPass, 0);
            this.Controls.SetChildIndex(this.chkModificaPassword, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNotificacion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPerfil;
        private FontAwesome.Sharp.IconButton fbtnBusqueda;
        private System.Windows.Forms.Label lblFechaRegistro;
        private System.Windows.Forms.DateTimePicker dtpFechaRegistro;
        private System.Windows.Forms.Label lblPasword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cmbSucursales;
        private FontAwesome.Sharp.IconButton fbtnCancelar;
        private FontAwesome.Sharp.IconButton fbtnGrabar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblActivo;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblConfirmaPass;
        private System.Windows.Forms.TextBox txtConfirmarPassword;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkModificaPassword;
    }
}
