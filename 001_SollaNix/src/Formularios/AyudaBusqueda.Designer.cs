namespace SollaNix.Formularios
{
    partial class AyudaBusqueda
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dgwDatos;
        public FontAwesome.Sharp.IconButton fbtnAyudaBusquedaAceptar;
        public FontAwesome.Sharp.IconButton fbtnAyudaBusquedaSalir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private System.Windows.Forms.Label lblBuscar;
        private System.Windows.Forms.TextBox txtBusqueda;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnAyudaBusquedaAceptar = new FontAwesome.Sharp.IconButton();
            this.fbtnAyudaBusquedaSalir = new FontAwesome.Sharp.IconButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            this.lblBuscar = new System.Windows.Forms.Label();
            this.txtBusqueda = new System.Windows.Forms.TextBox();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 485);
            this.pnlInferior.Size = new System.Drawing.Size(488, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(488, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 487);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(460, 24);
            this.mLblTitulo.Text = "Ayuda de Búsqueda";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(488, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(460, 0);
            // 
            // fbtnAyudaBusquedaAceptar
            // 
            this.fbtnAyudaBusquedaAceptar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnAyudaBusquedaAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnAyudaBusquedaAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnAyudaBusquedaAceptar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnAyudaBusquedaAceptar.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.fbtnAyudaBusquedaAceptar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnAyudaBusquedaAceptar.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnAyudaBusquedaAceptar.IconSize = 22;
            this.fbtnAyudaBusquedaAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnAyudaBusquedaAceptar.Location = new System.Drawing.Point(95, 444);
            this.fbtnAyudaBusquedaAceptar.Margin = new System.Windows.Forms.Padding(1);
            this.fbtnAyudaBusquedaAceptar.Name = "fbtnAyudaBusquedaAceptar";
            this.fbtnAyudaBusquedaAceptar.Size = new System.Drawing.Size(86, 26);
            this.fbtnAyudaBusquedaAceptar.TabIndex = 3;
            this.fbtnAyudaBusquedaAceptar.Text = "&Aceptar";
            this.fbtnAyudaBusquedaAceptar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnAyudaBusquedaAceptar.UseVisualStyleBackColor = false;
            this.fbtnAyudaBusquedaAceptar.Click += new System.EventHandler(this.fbtnAyudaBusquedaAceptar_Click);
            // 
            // fbtnAyudaBusquedaSalir
            // 
            this.fbtnAyudaBusquedaSalir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnAyudaBusquedaSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnAyudaBusquedaSalir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(107)))), ((int)(((byte)(122)))));
            this.fbtnAyudaBusquedaSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnAyudaBusquedaSalir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnAyudaBusquedaSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnAyudaBusquedaSalir.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnAyudaBusquedaSalir.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnAyudaBusquedaSalir.IconSize = 22;
            this.fbtnAyudaBusquedaSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnAyudaBusquedaSalir.Location = new System.Drawing.Point(320, 444);
            this.fbtnAyudaBusquedaSalir.Margin = new System.Windows.Forms.Padding(1);
            this.fbtnAyudaBusquedaSalir.Name = "fbtnAyudaBusquedaSalir";
            this.fbtnAyudaBusquedaSalir.Size = new System.Drawing.Size(73, 26);
            this.fbtnAyudaBusquedaSalir.TabIndex = 4;
            this.fbtnAyudaBusquedaSalir.Text = "&Salir";
            this.fbtnAyudaBusquedaSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnAyudaBusquedaSalir.UseVisualStyleBackColor = false;
            this.fbtnAyudaBusquedaSalir.Click += new System.EventHandler(this.fbtnAyudaBusquedaSalir_Click);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.AutoGenerateColumns = false;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.ColumnHeadersHeight = 24;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Nombre});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(12, 86);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.MultiSelect = false;
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.ReadOnly = true;
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.ShowEditingIcon = false;
            this.dgwDatos.Size = new System.Drawing.Size(464, 349);
            this.dgwDatos.StandardTab = true;
            this.dgwDatos.TabIndex = 2;
            this.dgwDatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatos_CellDoubleClick);
            this.dgwDatos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgwDatos_KeyDown);
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 80;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 340;
            // 
            // iconPictureBox1
            // 
            this.iconPictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.iconPictureBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.Search;
            this.iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox1.IconSize = 24;
            this.iconPictureBox1.Location = new System.Drawing.Point(269, 56);
            this.iconPictureBox1.Name = "iconPictureBox1";
            this.iconPictureBox1.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBox1.TabIndex = 5;
            this.iconPictureBox1.TabStop = false;
            // 
            // lblBuscar
            // 
            this.lblBuscar.AutoSize = true;
            this.lblBuscar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblBuscar.Location = new System.Drawing.Point(12, 39);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(132, 13);
            this.lblBuscar.TabIndex = 0;
            this.lblBuscar.Text = "Buscar (código o nombre)";
            // 
            // txtBusqueda
            // 
            this.txtBusqueda.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtBusqueda.Location = new System.Drawing.Point(15, 57);
            this.txtBusqueda.Margin = new System.Windows.Forms.Padding(1);
            this.txtBusqueda.MaxLength = 50;
            this.txtBusqueda.Name = "txtBusqueda";
            this.txtBusqueda.Size = new System.Drawing.Size(248, 22);
            this.txtBusqueda.TabIndex = 1;
            this.txtBusqueda.TextChanged += new System.EventHandler(this.txtBusqueda_TextChanged);
            this.txtBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBusqueda_KeyDown);
            // 
            // AyudaBusqueda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 487);
            this.Controls.Add(this.fbtnAyudaBusquedaAceptar);
            this.Controls.Add(this.fbtnAyudaBusquedaSalir);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.iconPictureBox1);
            this.Controls.Add(this.lblBuscar);
            this.Controls.Add(this.txtBusqueda);
            this.Name = "AyudaBusqueda";
            this.Text = "AyudaBusqueda";
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.txtBusqueda, 0);
            this.Controls.SetChildIndex(this.lblBuscar, 0);
            this.Controls.SetChildIndex(this.iconPictureBox1, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.fbtnAyudaBusquedaSalir, 0);
            this.Controls.SetChildIndex(this.fbtnAyudaBusquedaAceptar, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
