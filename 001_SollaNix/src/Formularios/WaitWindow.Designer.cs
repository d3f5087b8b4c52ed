namespace SollaNix.Formularios
{
    partial class WaitWindow
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerEspera;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblSucursal;
        private FontAwesome.Sharp.IconPictureBox iconPBxReloj;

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
            this.timerEspera = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.iconPBxReloj = new FontAwesome.Sharp.IconPictureBox();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPBxReloj)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 151);
            this.pnlInferior.Size = new System.Drawing.Size(337, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(337, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 153);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(309, 24);
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(337, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(309, 0);
            this.fbtnClose.Visible = false;
            // 
            // timerEspera
            // 
            this.timerEspera.Enabled = true;
            this.timerEspera.Interval = 1000;
            this.timerEspera.Tick += new System.EventHandler(this.timerEspera_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.progressBar1.Location = new System.Drawing.Point(11, 118);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(317, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 24;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblSucursal.Location = new System.Drawing.Point(21, 68);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(296, 42);
            this.lblSucursal.TabIndex = 50;
            this.lblSucursal.Text = "Enviando Factura a Impuestos Nacionales\r\nPor Favor espere...\r\n";
            // 
            // iconPBxReloj
            // 
            this.iconPBxReloj.BackColor = System.Drawing.SystemColors.Window;
            this.iconPBxReloj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.iconPBxReloj.IconChar = FontAwesome.Sharp.IconChar.Clock;
            this.iconPBxReloj.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.iconPBxReloj.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPBxReloj.IconSize = 36;
            this.iconPBxReloj.Location = new System.Drawing.Point(153, 31);
            this.iconPBxReloj.Name = "iconPBxReloj";
            this.iconPBxReloj.Size = new System.Drawing.Size(32, 32);
            this.iconPBxReloj.TabIndex = 51;
            this.iconPBxReloj.TabStop = false;
            // 
            // WaitWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 153);
            this.Controls.Add(this.iconPBxReloj);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.progressBar1);
            this.Name = "WaitWindow";
            this.Text = "WaitWindow";
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.iconPBxReloj, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPBxReloj)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
