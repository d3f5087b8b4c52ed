namespace SollaNix.Formularios
{
    partial class AdministraPaquetes : SollaNix.Formularios.FormBase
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

        #region

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbPaquetes = new System.Windows.Forms.ComboBox();
            this.fbtnGrabar = new FontAwesome.Sharp.IconButton();
            this.fbtnCancelar = new FontAwesome.Sharp.IconButton();
            this.pnlTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 203);
            this.pnlInferior.Size = new System.Drawing.Size(435, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(435, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 205);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(407, 24);
            this.mLblTitulo.Text = "Administración Paquetes";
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
            this.lblNotificacion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotificacion.Location = new System.Drawing.Point(13, 95);
            this.lblNotificacion.Name = "lblNotificacion";
            this.lblNotificacion.Size = new System.Drawing.Size(0, 17);
            this.lblNotificacion.TabIndex = 50;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblSucursal.Location = new System.Drawing.Point(58, 56);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(49, 13);
            this.lblSucursal.TabIndex = 67;
            this.lblSucursal.Text = "Paquete";
            // 
            // cmbPaquetes
            // 
            this.cmbPaquetes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbPaquetes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaquetes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPaquetes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.cmbPaquetes.FormattingEnabled = true;
            this.cmbPaquetes.Location = new System.Drawing.Point(58, 81);
            this.cmbPaquetes.MaxDropDownItems = 10;
            this.cmbPaquetes.Name = "cmbPaquetes";
            this.cmbPaquetes.Size = new System.Drawing.Size(318, 21);
            this.cmbPaquetes.TabIndex = 57;
            // 
            // fbtnGrabar
            // 
            this.fbtnGrabar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGrabar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGrabar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fbtnGrabar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGrabar.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGrabar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGrabar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGrabar.IconSize = 22;
            this.fbtnGrabar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.Location = new System.Drawing.Point(71, 146);
            this.fbtnGrabar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGrabar.Name = "fbtnGrabar";
            this.fbtnGrabar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGrabar.Size = new System.Drawing.Size(109, 26);
            this.fbtnGrabar.TabIndex = 61;
            this.fbtnGrabar.Text = "&Procesar";
            this.fbtnGrabar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGrabar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGrabar.UseVisualStyleBackColor = false;
            this.fbtnGrabar.Click += new System.EventHandler(this.fbtnGrabar_Click);
            // 
            // fbtnCancelar
            // 
            this.fbtnCancelar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(107)))), ((int)(((byte)(122)))));
            this.fbtnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fbtnCancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnCancelar.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnCancelar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnCancelar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnCancelar.IconSize = 22;
            this.fbtnCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.Location = new System.Drawing.Point(261, 146);
            this.fbtnCancelar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnCancelar.Name = "fbtnCancelar";
            this.fbtnCancelar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnCancelar.Size = new System.Drawing.Size(97, 26);
            this.fbtnCancelar.TabIndex = 62;
            this.fbtnCancelar.Text = "&Cancelar";
            this.fbtnCancelar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnCancelar.UseVisualStyleBackColor = false;
            this.fbtnCancelar.Click += new System.EventHandler(this.fbtnSalir_Click);
            // 
            // AdministraPaquetes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 205);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.cmbPaquetes);
            this.Controls.Add(this.fbtnCancelar);
            this.Controls.Add(this.fbtnGrabar);
            this.Controls.Add(this.lblNotificacion);
            this.ForeColor = System.Drawing.SystemColors.Window;
            this.Name = "AdministraPaquetes";
            this.Text = "CreaModificaUsuario";
            this.Shown += new System.EventHandler(this.AdministraPaquetes_Shown);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.Controls.SetChildIndex(this.fbtnGrabar, 0);
            this.Controls.SetChildIndex(this.fbtnCancelar, 0);
            this.Controls.SetChildIndex(this.cmbPaquetes, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private SollaNix.Repositorio.Interfaces.IPerfilesRepositorio _PerfilesRepositorio;
        private System.Collections.Generic.List<Models.PaqueteDto> _PaqueteDto;
        private Loading _Loading;

        private System.Windows.Forms.Label lblNotificacion;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cmbPaquetes;
        private FontAwesome.Sharp.IconButton fbtnGrabar;
        private FontAwesome.Sharp.IconButton fbtnCancelar;
    }
}
