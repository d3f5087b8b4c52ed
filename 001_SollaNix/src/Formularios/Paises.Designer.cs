namespace SollaNix.Formularios
{
    partial class Paises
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnCiudades = new FontAwesome.Sharp.IconButton();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnNuevo = new FontAwesome.Sharp.IconButton();
            this.fbtnModificar = new FontAwesome.Sharp.IconButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.PaisId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Activo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.pnlInferior.Location = new System.Drawing.Point(0, 475);
            this.pnlInferior.Size = new System.Drawing.Size(493, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(493, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 477);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(465, 24);
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(493, 24);
            // 
            // fbtnCiudades
            // 
            this.fbtnCiudades.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnCiudades.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnCiudades.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnCiudades.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnCiudades.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCiudades.IconChar = FontAwesome.Sharp.IconChar.City;
            this.fbtnCiudades.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCiudades.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnCiudades.IconSize = 22;
            this.fbtnCiudades.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCiudades.Location = new System.Drawing.Point(361, 45);
            this.fbtnCiudades.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnCiudades.Name = "fbtnCiudades";
            this.fbtnCiudades.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnCiudades.Size = new System.Drawing.Size(116, 26);
            this.fbtnCiudades.TabIndex = 1;
            this.fbtnCiudades.Text = "&Ver Ciudades";
            this.fbtnCiudades.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCiudades.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnCiudades.UseVisualStyleBackColor = false;
            this.fbtnCiudades.Click += new System.EventHandler(this.fbtnVerCiudades_Click);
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
            this.fbtnSalir.Location = new System.Drawing.Point(408, 441);
            this.fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalir.Size = new System.Drawing.Size(70, 26);
            this.fbtnSalir.TabIndex = 5;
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
            this.fbtnNuevo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnNuevo.IconChar = FontAwesome.Sharp.IconChar.PlusSquare;
            this.fbtnNuevo.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnNuevo.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnNuevo.IconSize = 22;
            this.fbtnNuevo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnNuevo.Location = new System.Drawing.Point(220, 441);
            this.fbtnNuevo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnNuevo.Name = "fbtnNuevo";
            this.fbtnNuevo.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnNuevo.Size = new System.Drawing.Size(75, 26);
            this.fbtnNuevo.TabIndex = 4;
            this.fbtnNuevo.Text = "&Nuevo";
            this.fbtnNuevo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnNuevo.UseVisualStyleBackColor = false;
            this.fbtnNuevo.Click += new System.EventHandler(this.fbtnNuevo_Click);
            // 
            // fbtnModificar
            // 
            this.fbtnModificar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnModificar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnModificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnModificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnModificar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnModificar.IconChar = FontAwesome.Sharp.IconChar.Edit;
            this.fbtnModificar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnModificar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnModificar.IconSize = 22;
            this.fbtnModificar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnModificar.Location = new System.Drawing.Point(16, 441);
            this.fbtnModificar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnModificar.Name = "fbtnModificar";
            this.fbtnModificar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnModificar.Size = new System.Drawing.Size(91, 26);
            this.fbtnModificar.TabIndex = 3;
            this.fbtnModificar.Text = "&Modificar";
            this.fbtnModificar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnModificar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnModificar.UseVisualStyleBackColor = false;
            this.fbtnModificar.Click += new System.EventHandler(this.fbtnModificar_Click);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.ColumnHeadersHeight = 24;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaisId,
            this.Nombre,
            this.Activo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(15, 84);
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
            // 
            // PaisId
            // 
            this.PaisId.DataPropertyName = "PaisId";
            this.PaisId.HeaderText = "Codigo";
            this.PaisId.MaxInputLength = 5;
            this.PaisId.Name = "PaisId";
            this.PaisId.ReadOnly = true;
            this.PaisId.Width = 60;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 300;
            // 
            // Activo
            // 
            this.Activo.DataPropertyName = "Activo";
            this.Activo.HeaderText = "Activo";
            this.Activo.Name = "Activo";
            this.Activo.ReadOnly = true;
            this.Activo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Activo.Width = 60;
            // 
            // iconPictureBox1
            // 
            this.iconPictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.iconPictureBox1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.Search;
            this.iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox1.IconSize = 24;
            this.iconPictureBox1.Location = new System.Drawing.Point(269, 44);
            this.iconPictureBox1.Name = "iconPictureBox1";
            this.iconPictureBox1.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBox1.TabIndex = 29;
            this.iconPictureBox1.TabStop = false;
            // 
            // lblBuscar
            // 
            this.lblBuscar.AutoSize = true;
            this.lblBuscar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblBuscar.Location = new System.Drawing.Point(12, 27);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(40, 13);
            this.lblBuscar.TabIndex = 30;
            this.lblBuscar.Text = "Buscar";
            // 
            // txtBusqueda
            // 
            this.txtBusqueda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBusqueda.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtBusqueda.Location = new System.Drawing.Point(15, 45);
            this.txtBusqueda.Margin = new System.Windows.Forms.Padding(1);
            this.txtBusqueda.MaxLength = 20;
            this.txtBusqueda.Name = "txtBusqueda";
            this.txtBusqueda.Size = new System.Drawing.Size(248, 22);
            this.txtBusqueda.TabIndex = 0;
            this.txtBusqueda.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.txtBusqueda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            // 
            // Paises
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 477);
            this.Controls.Add(this.fbtnCiudades);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnNuevo);
            this.Controls.Add(this.fbtnModificar);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.iconPictureBox1);
            this.Controls.Add(this.lblBuscar);
            this.Controls.Add(this.txtBusqueda);
            this.Name = "Paises";
            this.Text = "Paises";
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.txtBusqueda, 0);
            this.Controls.SetChildIndex(this.lblBuscar, 0);
            this.Controls.SetChildIndex(this.iconPictureBox1, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.fbtnModificar, 0);
            this.Controls.SetChildIndex(this.fbtnNuevo, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.fbtnCiudades, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FontAwesome.Sharp.IconButton fbtnCiudades;
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnNuevo;
        private FontAwesome.Sharp.IconButton fbtnModificar;
        private System.Windows.Forms.DataGridView dgwDatos;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaisId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Activo;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private System.Windows.Forms.Label lblBuscar;
        private System.Windows.Forms.TextBox txtBusqueda;
    }
}
