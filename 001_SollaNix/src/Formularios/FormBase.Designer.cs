namespace SollaNix.Formularios
{
    partial class FormBase
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel pnlTitulo;
        protected System.Windows.Forms.Label mLblTitulo;
        public FontAwesome.Sharp.IconButton fbtnClose;
        protected System.Windows.Forms.Panel pnlInferior;
        protected System.Windows.Forms.Panel pnlLateralDerecha;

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
            this.pnlTitulo = new System.Windows.Forms.Panel();
            this.mLblTitulo = new System.Windows.Forms.Label();
            this.fbtnClose = new FontAwesome.Sharp.IconButton();
            this.pnlInferior = new System.Windows.Forms.Panel();
            this.pnlLateralDerecha = new System.Windows.Forms.Panel();
            this.pnlTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitulo
            // 
            // The borders and the title bar are docked, so derived forms of any size keep them
            // at the top, right and bottom edges whatever Location and Size their designers set.
            this.pnlTitulo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.pnlTitulo.Controls.Add(this.mLblTitulo);
            this.pnlTitulo.Controls.Add(this.fbtnClose);
            this.pnlTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitulo.Location = new System.Drawing.Point(0, 0);
            this.pnlTitulo.Name = "pnlTitulo";
            this.pnlTitulo.Size = new System.Drawing.Size(300, 24);
            this.pnlTitulo.TabIndex = 0;
            this.pnlTitulo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitulo_MouseDown);
            this.pnlTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitulo_MouseMove);
            this.pnlTitulo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitulo_MouseUp);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.mLblTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLblTitulo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.mLblTitulo.ForeColor = System.Drawing.SystemColors.Window;
            this.mLblTitulo.Location = new System.Drawing.Point(0, 0);
            this.mLblTitulo.Name = "mLblTitulo";
            this.mLblTitulo.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.mLblTitulo.Size = new System.Drawing.Size(272, 24);
            this.mLblTitulo.TabIndex = 0;
            this.mLblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLblTitulo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitulo_MouseDown);
            this.mLblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitulo_MouseMove);
            this.mLblTitulo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitulo_MouseUp);
            // 
            // fbtnClose
            // 
            this.fbtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.fbtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.fbtnClose.ForeColor = System.Drawing.SystemColors.Window;
            this.fbtnClose.IconChar = FontAwesome.Sharp.IconChar.None;
            this.fbtnClose.IconColor = System.Drawing.SystemColors.Window;
            this.fbtnClose.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnClose.IconSize = 16;
            this.fbtnClose.Location = new System.Drawing.Point(272, 0);
            this.fbtnClose.Margin = new System.Windows.Forms.Padding(0);
            this.fbtnClose.Name = "fbtnClose";
            this.fbtnClose.Size = new System.Drawing.Size(28, 24);
            this.fbtnClose.TabIndex = 1;
            this.fbtnClose.TabStop = false;
            this.fbtnClose.Text = "X";
            this.fbtnClose.UseVisualStyleBackColor = false;
            this.fbtnClose.Click += new System.EventHandler(this.fbtnClose_Click);
            // 
            // pnlInferior
            // 
            this.pnlInferior.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.pnlInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInferior.Location = new System.Drawing.Point(0, 198);
            this.pnlInferior.Name = "pnlInferior";
            this.pnlInferior.Size = new System.Drawing.Size(298, 2);
            this.pnlInferior.TabIndex = 1;
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.pnlLateralDerecha.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLateralDerecha.Location = new System.Drawing.Point(298, 24);
            this.pnlLateralDerecha.Name = "pnlLateralDerecha";
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 176);
            this.pnlLateralDerecha.TabIndex = 2;
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(300, 200);
            // Docking runs from the back of the z-order: right border, then bottom border, then
            // the title bar (the same order the derived designers set with SetChildIndex).
            this.Controls.Add(this.pnlTitulo);
            this.Controls.Add(this.pnlInferior);
            this.Controls.Add(this.pnlLateralDerecha);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBase_FormClosing);
            this.Load += new System.EventHandler(this.FormBase_Load);
            this.pnlTitulo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
