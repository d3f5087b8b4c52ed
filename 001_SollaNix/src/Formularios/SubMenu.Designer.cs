namespace SollaNix.Formularios
{
    partial class SubMenu
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TreeView tvwMenu;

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

        private void InitializeComponent()
        {
            this.tvwMenu = new System.Windows.Forms.TreeView();
            this.pnlTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 536);
            this.pnlInferior.Size = new System.Drawing.Size(568, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(568, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 538);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(540, 24);
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(568, 24);
            // 
            // tvwMenu
            // 
            this.tvwMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvwMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tvwMenu.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.tvwMenu.ImageKey = "folder.png";
            this.tvwMenu.Indent = 24;
            this.tvwMenu.ItemHeight = 24;
            this.tvwMenu.LineColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.tvwMenu.Location = new System.Drawing.Point(0, 24);
            this.tvwMenu.Margin = new System.Windows.Forms.Padding(4, 10, 4, 3);
            this.tvwMenu.Name = "tvwMenu";
            this.tvwMenu.SelectedImageKey = "folder-open.png";
            this.tvwMenu.Size = new System.Drawing.Size(568, 512);
            this.tvwMenu.TabIndex = 24;
            this.tvwMenu.DoubleClick += new System.EventHandler(this.TvwMenu_DoubleClick);
            // 
            // SubMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 538);
            this.Controls.Add(this.tvwMenu);
            this.Name = "SubMenu";
            this.Text = "SubMenu";
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.tvwMenu, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
