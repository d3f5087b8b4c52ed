/*
 * A WinForms dialog that creates or edits a country record through the countries service. The
 * caller sets Modificar and, for editing, PaisDto before showing it; on load, edit mode copies the
 * DTO into the fields and locks the code box. Saving validates both text fields, sends a new
 * trimmed DTO to Insert or Update, and closes the dialog on success. On closing, the countries
 * list form is made visible again, and it is reloaded unless Cancelar was pressed.
 */
using System;
using System.Windows.Forms;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;

namespace SollaNix.Formularios
{
    public class CrearModificarPais : FormBase
    {
        private readonly IPaisesServices _PaisesServices;

        public PaisDto PaisDto;
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnGrabar;
        /// <summary>
        /// True selects edit mode; PaisDto must then be set, because load reads its members
        /// directly.
        /// </summary>
        public bool Modificar = false;
        private Label label1;
        private Label lblO1;
        private Label lblActivo;
        private Label lblNombre;
        private TextBox txtNombre;
        private Label lblCodigo;
        private TextBox txtCodigo;
        private CheckBox chkActivo;
        /// <summary>
        /// Set only by the Cancelar button, so that FormClosing skips reloading the country list;
        /// closing through any other path still reloads it.
        /// </summary>
        private bool _Cancelar = false;
        private System.ComponentModel.IContainer components = null;

        public CrearModificarPais()
        {
            InitializeComponent();
            _PaisesServices = new PaisesServices();
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            // Copied on every load, so service calls carry the main form's current token.
            _PaisesServices.Token = Principal.FMain.Token;
            if (Modificar)
            {
                txtCodigo.ReadOnly = true;
                txtNombre.Focus();
                txtCodigo.Text = PaisDto.PaisId;
                txtNombre.Text = PaisDto.Nombre;
                chkActivo.Checked = PaisDto.Activo;
            }
        }

        public override void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(!_Cancelar)
            {
                // Clears the list form's initial-load flag before asking it to fetch countries
                // again with an empty string argument.
                Paises.FPais.CargaInicialPaises = false;
                Paises.FPais.ObtenerPaises("");
            }
            Paises.FPais.Visible = true;
        }

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void fbtnGrabar_Click(object sender, EventArgs e)
        {
            if (ValidarDatos())
                GrabarDatos();
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            _Cancelar = true;
            Close();
        }

        private bool ValidarDatos()
        {
            bool bRes = true;
            string strMen = "";

            // Both checks always run; if code and name are both blank, the name message overwrites
            // the code message and only that one is shown.
            if (string.IsNullOrWhiteSpace(txtCodigo.Text))
            {
                strMen = "El codigo de Pais es Obligatorio, por favor revise.";
                bRes = false;
            }

            if (string.IsNullOrWhiteSpace(txtNombre.Text))
            {
                strMen = "El Nombre de Pais es Obligatorio, por favor revise.";
                bRes = false;
            }

            if (!bRes)
                MostrarMensajes(strMen, 3);

            return bRes;
        }

        private void GrabarDatos()
        {
            try
            {
                var resultadoDto = new ResultadoDto();
                var paisDto = new PaisDto
                {
                    PaisId = txtCodigo.Text.Trim(),
                    Nombre = txtNombre.Text.Trim(),
                    Activo = chkActivo.Checked
                };

                if (Modificar)
                    resultadoDto = _PaisesServices.Update(paisDto);
                else
                    resultadoDto = _PaisesServices.Insert(paisDto);

                // A Success of 0 means the insert or update worked; any other value shows the
                // returned MensajeError and keeps the dialog open for correction.
                if (resultadoDto.Success == 0)    
                {
                    // The dialog stays hidden while the type 2 message is shown, then it is made
                    // visible again before closing.
                    Visible = false;
                    MostrarMensajes("", 2);
                    Visible = true;
                    Close();
                }
                else
                    MostrarMensajes(resultadoDto.MensajeError, 1);
                
            }
            catch(Exception ex)
            {
                // Any exception from building the DTO or calling the service is reported with its
                // text, and the dialog stays open.
                MostrarMensajes(ex.Message, 3);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The code box takes at most 3 characters and forces uppercase; the name box takes at most
        /// 70. Tab order runs code, name, active, Grabar, Cancelar.
        /// </summary>
        private void InitializeComponent()
        {
            fbtnSalir = new FontAwesome.Sharp.IconButton();
            fbtnGrabar = new FontAwesome.Sharp.IconButton();
            label1 = new Label();
            lblO1 = new Label();
            lblActivo = new Label();
            chkActivo = new CheckBox();
            lblNombre = new Label();
            txtNombre = new TextBox();
            lblCodigo = new Label();
            txtCodigo = new TextBox();
            pnlTitulo.SuspendLayout();
            SuspendLayout();
            // 
            // pnlInferior
            // 
            pnlInferior.Location = new System.Drawing.Point(0, 216);
            pnlInferior.Size = new System.Drawing.Size(392, 2);
            // 
            // pnlLateralDerecha
            // 
            pnlLateralDerecha.Location = new System.Drawing.Point(392, 0);
            pnlLateralDerecha.Size = new System.Drawing.Size(2, 218);
            // 
            // mLblTitulo
            // 
            mLblTitulo.Size = new System.Drawing.Size(364, 24);
            // 
            // pnlTitulo
            // 
            pnlTitulo.Size = new System.Drawing.Size(392, 24);
            // 
            // fbtnClose
            // 
            fbtnClose.FlatAppearance.BorderSize = 0;
            fbtnClose.Location = new System.Drawing.Point(364, 0);
            // 
            // fbtnSalir
            // 
            fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            fbtnSalir.Cursor = Cursors.Hand;
            fbtnSalir.FlatStyle = FlatStyle.Flat;
            fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            fbtnSalir.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Regular;
            fbtnSalir.IconSize = 22;
            fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnSalir.Location = new System.Drawing.Point(248, 170);
            fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            fbtnSalir.Name = "fbtnSalir";
            fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            fbtnSalir.Size = new System.Drawing.Size(85, 28);
            fbtnSalir.TabIndex = 5;
            fbtnSalir.Text = "&Cancelar";
            fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnSalir.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnSalir.UseVisualStyleBackColor = false;
            fbtnSalir.Click += fbtnSalir_Click;
            // 
            // fbtnGrabar
            // 
            fbtnGrabar.BackColor = System.Drawing.SystemColors.Window;
            fbtnGrabar.Cursor = Cursors.Hand;
            fbtnGrabar.FlatStyle = FlatStyle.Flat;
            fbtnGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnGrabar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnGrabar.IconChar = FontAwesome.Sharp.IconChar.Save;
            fbtnGrabar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnGrabar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            fbtnGrabar.IconSize = 22;
            fbtnGrabar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnGrabar.Location = new System.Drawing.Point(61, 170);
            fbtnGrabar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            fbtnGrabar.Name = "fbtnGrabar";
            fbtnGrabar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            fbtnGrabar.Size = new System.Drawing.Size(77, 26);
            fbtnGrabar.TabIndex = 4;
            fbtnGrabar.Text = "&Grabar";
            fbtnGrabar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnGrabar.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnGrabar.UseVisualStyleBackColor = false;
            fbtnGrabar.Click += fbtnGrabar_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            label1.Location = new System.Drawing.Point(363, 58);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(11, 13);
            label1.TabIndex = 33;
            label1.Text = "*";
            // 
            // lblO1
            // 
            lblO1.AutoSize = true;
            lblO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblO1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            lblO1.Location = new System.Drawing.Point(62, 58);
            lblO1.Name = "lblO1";
            lblO1.Size = new System.Drawing.Size(11, 13);
            lblO1.TabIndex = 32;
            lblO1.Text = "*";
            // 
            // lblActivo
            // 
            lblActivo.AutoSize = true;
            lblActivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblActivo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            lblActivo.Location = new System.Drawing.Point(25, 97);
            lblActivo.Name = "lblActivo";
            lblActivo.Size = new System.Drawing.Size(37, 13);
            lblActivo.TabIndex = 31;
            lblActivo.Text = "Activo";
            // 
            // chkActivo
            // 
            chkActivo.AutoSize = true;
            chkActivo.BackColor = System.Drawing.Color.Transparent;
            chkActivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkActivo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            chkActivo.Location = new System.Drawing.Point(29, 121);
            chkActivo.Name = "chkActivo";
            chkActivo.Size = new System.Drawing.Size(15, 14);
            chkActivo.TabIndex = 3;
            chkActivo.UseVisualStyleBackColor = false;
            // 
            // lblNombre
            // 
            lblNombre.AutoSize = true;
            lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblNombre.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            lblNombre.Location = new System.Drawing.Point(104, 36);
            lblNombre.Name = "lblNombre";
            lblNombre.Size = new System.Drawing.Size(44, 13);
            lblNombre.TabIndex = 30;
            lblNombre.Text = "Nombre";
            // 
            // txtNombre
            // 
            txtNombre.BorderStyle = BorderStyle.FixedSingle;
            txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtNombre.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            txtNombre.Location = new System.Drawing.Point(107, 54);
            txtNombre.MaxLength = 70;
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new System.Drawing.Size(254, 20);
            txtNombre.TabIndex = 2;
            // 
            // lblCodigo
            // 
            lblCodigo.AutoSize = true;
            lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblCodigo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            lblCodigo.Location = new System.Drawing.Point(20, 36);
            lblCodigo.Name = "lblCodigo";
            lblCodigo.Size = new System.Drawing.Size(40, 13);
            lblCodigo.TabIndex = 29;
            lblCodigo.Text = "Codigo";
            // 
            // txtCodigo
            // 
            txtCodigo.BorderStyle = BorderStyle.FixedSingle;
            txtCodigo.CharacterCasing = CharacterCasing.Upper;
            txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtCodigo.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            txtCodigo.Location = new System.Drawing.Point(20, 54);
            txtCodigo.MaxLength = 3;
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Size = new System.Drawing.Size(40, 20);
            txtCodigo.TabIndex = 1;
            // 
            // CrearModificarPais
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(394, 218);
            Controls.Add(fbtnSalir);
            Controls.Add(fbtnGrabar);
            Controls.Add(label1);
            Controls.Add(lblO1);
            Controls.Add(lblActivo);
            Controls.Add(chkActivo);
            Controls.Add(lblNombre);
            Controls.Add(txtNombre);
            Controls.Add(lblCodigo);
            Controls.Add(txtCodigo);
            Name = "CrearModificarPais";
            Text = "CrearModificarPais";
            Controls.SetChildIndex(pnlLateralDerecha, 0);
            Controls.SetChildIndex(pnlInferior, 0);
            Controls.SetChildIndex(pnlTitulo, 0);
            Controls.SetChildIndex(txtCodigo, 0);
            Controls.SetChildIndex(lblCodigo, 0);
            Controls.SetChildIndex(txtNombre, 0);
            Controls.SetChildIndex(lblNombre, 0);
            Controls.SetChildIndex(chkActivo, 0);
            Controls.SetChildIndex(lblActivo, 0);
            Controls.SetChildIndex(lblO1, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(fbtnGrabar, 0);
            Controls.SetChildIndex(fbtnSalir, 0);
            pnlTitulo.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
