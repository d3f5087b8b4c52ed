namespace SollaNix.Formularios
{
    partial class Principal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        public System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Panel lineaSeparacionCierreSesion;
        private FontAwesome.Sharp.IconButton fbtnMostrarOcultarMenu;
        private FontAwesome.Sharp.IconButton fbtnCerrarSesion;
        private FontAwesome.Sharp.IconButton fbtnConfiguraciones;
        private FontAwesome.Sharp.IconButton fbtnVentas;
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
            this.components = new System.ComponentModel.Container();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.fbtnVentas = new FontAwesome.Sharp.IconButton();
            this.fbtnConfiguraciones = new FontAwesome.Sharp.IconButton();
            this.fbtnCerrarSesion = new FontAwesome.Sharp.IconButton();
            this.fbtnMostrarOcultarMenu = new FontAwesome.Sharp.IconButton();
            this.lineaSeparacionCierreSesion = new System.Windows.Forms.Panel();
            this.statusStrip.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.Window;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 639);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(964, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusLabel.Text = "Estado";
            // 
            // toolTip
            // 
            this.toolTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            // 
            // pnlMenu
            // 
            this.pnlMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMenu.BackColor = System.Drawing.SystemColors.Window;
            this.pnlMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMenu.Controls.Add(this.fbtnVentas);
            this.pnlMenu.Controls.Add(this.fbtnConfiguraciones);
            this.pnlMenu.Controls.Add(this.fbtnCerrarSesion);
            this.pnlMenu.Controls.Add(this.fbtnMostrarOcultarMenu);
            this.pnlMenu.Controls.Add(this.lineaSeparacionCierreSesion);
            this.pnlMenu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.pnlMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(200, 639);
            this.pnlMenu.TabIndex = 7;
            this.pnlMenu.Visible = false;
            // 
            // fbtnVentas
            // 
            this.fbtnVentas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnVentas.FlatAppearance.BorderSize = 0;
            this.fbtnVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnVentas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnVentas.IconChar = (FontAwesome.Sharp.IconChar)57431;
            this.fbtnVentas.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnVentas.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnVentas.IconSize = 24;
            this.fbtnVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnVentas.Location = new System.Drawing.Point(4, 100);
            this.fbtnVentas.Name = "fbtnVentas";
            this.fbtnVentas.Size = new System.Drawing.Size(193, 24);
            this.fbtnVentas.TabIndex = 10;
            this.fbtnVentas.Text = "&Ventas";
            this.fbtnVentas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnVentas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnVentas.UseVisualStyleBackColor = true;
            this.fbtnVentas.Click += new System.EventHandler(this.fbtnVentas_Click);
            // 
            // fbtnConfiguraciones
            // 
            this.fbtnConfiguraciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnConfiguraciones.FlatAppearance.BorderSize = 0;
            this.fbtnConfiguraciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnConfiguraciones.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnConfiguraciones.IconChar = FontAwesome.Sharp.IconChar.Gears;
            this.fbtnConfiguraciones.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnConfiguraciones.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnConfiguraciones.IconSize = 24;
            this.fbtnConfiguraciones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnConfiguraciones.Location = new System.Drawing.Point(2, 70);
            this.fbtnConfiguraciones.Name = "fbtnConfiguraciones";
            this.fbtnConfiguraciones.Size = new System.Drawing.Size(193, 24);
            this.fbtnConfiguraciones.TabIndex = 9;
            this.fbtnConfiguraciones.Text = "&Configuraciones";
            this.fbtnConfiguraciones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnConfiguraciones.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnConfiguraciones.UseVisualStyleBackColor = true;
            this.fbtnConfiguraciones.Click += new System.EventHandler(this.fbtnConfiguraciones_Click);
            // 
            // fbtnCerrarSesion
            // 
            this.fbtnCerrarSesion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnCerrarSesion.FlatAppearance.BorderSize = 0;
            this.fbtnCerrarSesion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnCerrarSesion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnCerrarSesion.IconChar = FontAwesome.Sharp.IconChar.UserXmark;
            this.fbtnCerrarSesion.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnCerrarSesion.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnCerrarSesion.IconSize = 24;
            this.fbtnCerrarSesion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnCerrarSesion.Location = new System.Drawing.Point(4, 33);
            this.fbtnCerrarSesion.Name = "fbtnCerrarSesion";
            this.fbtnCerrarSesion.Size = new System.Drawing.Size(193, 24);
            this.fbtnCerrarSesion.TabIndex = 8;
            this.fbtnCerrarSesion.Text = "Cerrar &Sesión";
            this.fbtnCerrarSesion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnCerrarSesion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnCerrarSesion.UseVisualStyleBackColor = true;
            this.fbtnCerrarSesion.Click += new System.EventHandler(this.fbtnCerrarSesion_Click);
            // 
            // fbtnMostrarOcultarMenu
            // 
            this.fbtnMostrarOcultarMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fbtnMostrarOcultarMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnMostrarOcultarMenu.FlatAppearance.BorderSize = 0;
            this.fbtnMostrarOcultarMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnMostrarOcultarMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnMostrarOcultarMenu.IconChar = FontAwesome.Sharp.IconChar.Bars;
            this.fbtnMostrarOcultarMenu.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnMostrarOcultarMenu.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnMostrarOcultarMenu.IconSize = 24;
            this.fbtnMostrarOcultarMenu.Location = new System.Drawing.Point(170, 3);
            this.fbtnMostrarOcultarMenu.Name = "fbtnMostrarOcultarMenu";
            this.fbtnMostrarOcultarMenu.Size = new System.Drawing.Size(24, 26);
            this.fbtnMostrarOcultarMenu.TabIndex = 7;
            this.fbtnMostrarOcultarMenu.UseVisualStyleBackColor = true;
            this.fbtnMostrarOcultarMenu.Click += new System.EventHandler(this.fbtnMostrarOcultarMenu_Click);
            // 
            // lineaSeparacionCierreSesion
            // 
            this.lineaSeparacionCierreSesion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lineaSeparacionCierreSesion.Location = new System.Drawing.Point(4, 63);
            this.lineaSeparacionCierreSesion.Name = "lineaSeparacionCierreSesion";
            this.lineaSeparacionCierreSesion.Size = new System.Drawing.Size(243, 2);
            this.lineaSeparacionCierreSesion.TabIndex = 6;
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 661);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Principal";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Principal";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Principal_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
