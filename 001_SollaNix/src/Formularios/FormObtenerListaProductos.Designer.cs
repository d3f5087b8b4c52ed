using System;
using System.Linq;
using FontAwesome.Sharp;
using System.Drawing;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    partial class FormObtenerListaProductos
    {
        public new  IconButton fbtnAceptar;
        public new  IconButton fbtnSalir; 
        public new DataGridView dgwDatos;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Nombre;
        private IconPictureBox iconPictureBox1;
        private Label lblBuscar;
        private TextBox txtBusqueda;
    
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            ObternerListaDatos(false);
            mLblTitulo.Text = TituloFormulario;
        }


        public override void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
         
        }

        #region Eventos
        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            ObternerListaDatos(true);
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        #endregion

        #region Methodos
        public void ObternerListaDatos(bool pFiltro)
        {    try { 
            if (!pFiltro)
            {
                if (AyudaBusquedaDtos != null)
                    _AyudaBusquedaDtos = AyudaBusquedaDtos;
                else
                {
                    MostrarMensajes("No existen Clientes creados en el sistema, por favor revise.", 3);
                }
            }
            else
            {
                if (AyudaBusquedaDtos != null)
                {
                    _AyudaBusquedaDtos = AyudaBusquedaDtos
               .Where(x => x.Nombre.ToUpper().Contains(txtBusqueda.Text.Trim().ToUpper())).ToList();
                }
            }

            dgwDatos.DataSource = _AyudaBusquedaDtos;
            dgwDatos.Refresh();
            this.Refresh();
            }
            catch (Exception e)
            {
            MostrarMensajes(e.Message, 1);

            }
        }

        #endregion



        #region #TOOLSTRIP
        private void fbtnAceptar_Click(object sender, EventArgs e)
        {
        if (dgwDatos.CurrentRow == null)
            return;
        string Codigo = dgwDatos.CurrentRow.Cells["Codigo"].Value.ToString();
        FormInterface.ObternerDatos(Codigo);
        }


        #endregion



        #region Windows Forms Designer generated code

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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();

 

            fbtnAceptar = new IconButton();
            fbtnSalir = new IconButton();
            dgwDatos = new DataGridView();
            Codigo = new DataGridViewTextBoxColumn();
            Nombre = new DataGridViewTextBoxColumn();
            iconPictureBox1 = new IconPictureBox();
            lblBuscar = new Label();
            txtBusqueda = new TextBox();
 
 
 
            pnlTitulo.SuspendLayout();
 
            ((System.ComponentModel.ISupportInitialize)dgwDatos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pnlInferior
            // 
            pnlInferior.Location = new Point(0, 485);
            pnlInferior.Size = new Size(488, 2);
            // 
            // pnlLateralDerecha
            // 
            pnlLateralDerecha.Location = new Point(488, 0);
            pnlLateralDerecha.Size = new Size(2, 487);
            // 
            // mLblTitulo
            // 
            mLblTitulo.Size = new Size(460, 24);
            // 
            // pnlTitulo
            // 
            pnlTitulo.Size = new Size(488, 24);
            // 
            // fbtnClose
            // 
            fbtnClose.FlatAppearance.BorderSize = 0;
            fbtnClose.Location = new Point(460, 0);
            // 
            // fbtnAceptar
            // 
            fbtnAceptar.BackColor = SystemColors.Window;
            fbtnAceptar.DialogResult = DialogResult.OK;
            fbtnAceptar.FlatStyle = FlatStyle.Flat;
            fbtnAceptar.ForeColor = Color.FromArgb(45, 60, 100);
            fbtnAceptar.IconChar = IconChar.Check;
            fbtnAceptar.IconColor = Color.FromArgb(45, 60, 100);
            fbtnAceptar.IconFont = IconFont.Auto;
            fbtnAceptar.IconSize = 22;
            fbtnAceptar.ImageAlign = ContentAlignment.MiddleLeft;
            fbtnAceptar.Location = new Point(95, 444);
            fbtnAceptar.Margin = new Padding(1);
            fbtnAceptar.Name = "fbtnAceptar";
            fbtnAceptar.Size = new Size(86, 26);
            fbtnAceptar.TabIndex = 35;
            fbtnAceptar.Text = "&Aceptar";
            fbtnAceptar.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnAceptar.UseVisualStyleBackColor = false;
            fbtnAceptar.Click += fbtnAceptar_Click;
            // 
            // fbtnSalir
            // 
            fbtnSalir.BackColor = SystemColors.Window;
            fbtnSalir.Cursor = Cursors.Hand;
            fbtnSalir.DialogResult = DialogResult.Cancel;
            fbtnSalir.FlatAppearance.MouseOverBackColor = Color.FromArgb(89, 107, 122);
            fbtnSalir.FlatStyle = FlatStyle.Flat;
            fbtnSalir.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point);
            fbtnSalir.ForeColor = Color.FromArgb(45, 60, 100);
            fbtnSalir.IconChar = IconChar.SignOutAlt;
            fbtnSalir.IconColor = Color.FromArgb(45, 60, 100);
            fbtnSalir.IconFont = IconFont.Regular;
            fbtnSalir.IconSize = 22;
            fbtnSalir.ImageAlign = ContentAlignment.TopLeft;
            fbtnSalir.Location = new Point(320, 444);
            fbtnSalir.Margin = new Padding(4, 3, 4, 3);
            fbtnSalir.Name = "fbtnSalir";
            fbtnSalir.Padding = new Padding(4, 1, 0, 0);
            fbtnSalir.Size = new Size(73, 26);
            fbtnSalir.TabIndex = 34;
            fbtnSalir.Text = "&Salir";
            fbtnSalir.TextAlign = ContentAlignment.TopCenter;
            fbtnSalir.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnSalir.UseVisualStyleBackColor = false;
 
            // 
            // dgwDatos
            // 
            dgwDatos.AllowUserToAddRows = false;
            dgwDatos.AllowUserToDeleteRows = false;
            dgwDatos.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgwDatos.BackgroundColor = SystemColors.Control;
            dgwDatos.BorderStyle = BorderStyle.None;
            dgwDatos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgwDatos.ColumnHeadersHeight = 24;
            dgwDatos.Columns.AddRange(new DataGridViewColumn[] { Codigo, Nombre });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            dgwDatos.EnableHeadersVisualStyles = false;
            dgwDatos.GridColor = SystemColors.Window;
            dgwDatos.Location = new Point(12, 86);
            dgwDatos.Margin = new Padding(4, 3, 4, 3);
            dgwDatos.MultiSelect = false;
            dgwDatos.Name = "dgwDatos";
            dgwDatos.ReadOnly = true;
            dgwDatos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgwDatos.RowHeadersWidth = 25;
            dgwDatos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgwDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwDatos.ShowEditingIcon = false;
            dgwDatos.Size = new Size(464, 349);
            dgwDatos.StandardTab = true;
            dgwDatos.TabIndex = 33;
            // 
            // Codigo
            // 
            Codigo.DataPropertyName = "Codigo";
            Codigo.HeaderText = "Codigo";
            Codigo.MaxInputLength = 5;
            Codigo.Name = "Codigo";
            Codigo.ReadOnly = true;
            Codigo.Width = 60;
            // 
            // Nombre
            // 
            Nombre.DataPropertyName = "Nombre";
            Nombre.HeaderText = "Nombre";
            Nombre.Name = "Nombre";
            Nombre.ReadOnly = true;
            Nombre.Width = 360;
            // 
            // iconPictureBox1
            // 
            iconPictureBox1.BackColor = SystemColors.Window;
            iconPictureBox1.ForeColor = Color.FromArgb(45, 60, 100);
            iconPictureBox1.IconChar = IconChar.Search;
            iconPictureBox1.IconColor = Color.FromArgb(45, 60, 100);
            iconPictureBox1.IconFont = IconFont.Auto;
            iconPictureBox1.IconSize = 24;
            iconPictureBox1.Location = new Point(269, 56);
            iconPictureBox1.Name = "iconPictureBox1";
            iconPictureBox1.Size = new Size(24, 24);
            iconPictureBox1.TabIndex = 31;
            iconPictureBox1.TabStop = false;
            // 
            // lblBuscar
            // 
            lblBuscar.AutoSize = true;
            lblBuscar.ForeColor = Color.FromArgb(45, 60, 100);
            lblBuscar.Location = new Point(12, 39);
            lblBuscar.Name = "lblBuscar";
            lblBuscar.Size = new Size(40, 13);
            lblBuscar.TabIndex = 32;
            lblBuscar.Text = "Buscar";
            // 
            // txtBusqueda
            // 
            txtBusqueda.ForeColor = Color.FromArgb(45, 60, 100);
            txtBusqueda.Location = new Point(15, 57);
            txtBusqueda.Margin = new Padding(1);
            txtBusqueda.MaxLength = 20;
            txtBusqueda.Name = "txtBusqueda";
            txtBusqueda.Size = new Size(248, 22);
            txtBusqueda.TabIndex = 30;
            txtBusqueda.TextChanged +=  txtBuscar_TextChanged;
            // 
            // FormObtenerListaProductos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(490, 487);
            Controls.Add(fbtnAceptar);
            Controls.Add(fbtnSalir);
            Controls.Add(dgwDatos);
 
 
            Controls.Add(iconPictureBox1);
            Controls.Add(lblBuscar);

            Controls.Add(txtBusqueda);
            Name = "FormObtenerListaProductos";
            Text = "FormObtenerListaProductos";
 
            Controls.SetChildIndex(pnlLateralDerecha, 0);
            Controls.SetChildIndex(pnlInferior, 0);
            Controls.SetChildIndex(pnlTitulo, 0);
            Controls.SetChildIndex(txtBusqueda, 0);
            Controls.SetChildIndex(lblBuscar, 0);
            Controls.SetChildIndex(iconPictureBox1, 0);
 
            Controls.SetChildIndex(dgwDatos, 0);
            Controls.SetChildIndex(fbtnSalir, 0);
            Controls.SetChildIndex(fbtnAceptar, 0);
            pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgwDatos).EndInit();
            ((System.ComponentModel.ISupportInitialize)iconPictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

 


        #endregion

    }
}
