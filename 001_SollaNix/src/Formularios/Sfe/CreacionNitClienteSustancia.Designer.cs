using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Repositorio.Interfaces.Configuraciones;
using SollaNix.Services.Interfaces;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using FontAwesome.Sharp;

namespace SollaNix.Formularios.Sfe
{
    public class CreacionNitClienteSustancia : FormBase
    {

        private Repositorio.Interfaces.IClienteSustaConRepositorio _ClienteSustaConRepositorio;
        private Repositorio.Interfaces.IConfigRepositorio _ConfigRepositorio;
        private ISucursalesRepositorio _SucursalesRepositorio;
        private ISucursalesServices _SucursalesServices;
        private int _TipoDocumentoIdentidad;
        private string id;

        private FechaServidorDto _FechaServidorDto;
        private List<SucursalBusquedaDto> _SucursalDtos;
        private int _SucursalId;

        private ClienteSustaConDto _NitVerificaSustanciaDto;
        private IconButton fbtnSalir;
        private IconButton fbtnProcesar;
        private Label lblNotificacion;
        private Label label2;
        private TextBox txtCi;
        private Label label5;
        private TextBox txtRazonSocial;
        private Label label6;
        private TextBox txtNombreCliente;
        private ComboBox cmbSucursales;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public CreacionNitClienteSustancia()
        {
            InitializeComponent();
            _ClienteSustaConRepositorio = new Repositorio.ClienteSustaConRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _SucursalesRepositorio = new SucursalesRepositorio(Principal.HttpClient);
            _NitVerificaSustanciaDto = new ClienteSustaConDto();
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {

            base.FormBase_Load(sender, e);
        }

        private async void FacturaContingencia_Shown(object sender, EventArgs e)
        {
            _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
            await LlenarComboSucursales();
            cmbSucursales.SelectedValue = Principal.WSUCURSALID;
            cmbSucursales.Enabled = (Principal.WSUCURSALID == 0);
            _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue);
        }

        private async void fbtnProcesar_Click(object sender, EventArgs e)
        {
            if (txtCi.Text.Trim() != "")
            {
                id = txtCi.Text.Trim();
            _NitVerificaSustanciaDto = await _ClienteSustaConRepositorio.VeriNitNoUsadosParaSustanciasAsync(id, true, false);
                if (_NitVerificaSustanciaDto != null)
                {
                    MostrarMensajes($"Ya existe el CI: {id} registre uno nuevo", 3);
                    return;
                }
            }

            if (txtCi.Text.Trim() != "" && txtNombreCliente.Text.Trim() != "" && txtRazonSocial.Text.Trim() != "")
            {
                    var ClienteNit = new ClienteSustaConDto
                    {
                        ClienteId = 0,
                        Ci = txtCi.Text.Trim(),
                        NombreCliente = txtNombreCliente.Text.Trim(),
                        RazonSocial = txtRazonSocial.Text.Trim(),
                        SucursalId = Principal.WSUCURSALID == 0 ? Convert.ToInt32(cmbSucursales.SelectedValue) : Principal.WSUCURSALID,
                        Activo = true
                };

                var resultado = await _ClienteSustaConRepositorio.InsertClienteSustaConAsync(ClienteNit, false);
                if (resultado == null)
                {
                    MostrarMensajes($"No se pudo guardar el nit Nro: {ClienteNit.Ci}, por favor revise.", 3);
                    return;
                }
                MostrarMensajes($"Se guardo el nit Nro: {ClienteNit.Ci}, Nombre de Creación: {ClienteNit.NombreCliente}", 2);
                Close();
            }
            else
            {
                MostrarMensajes("Por favor, Llene todos los campos", 3);
                return;
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Llenar combo sucursales
        private async Task<bool> LlenarComboSucursales()
        {
            //Obteniendo Lista de Sucursales
            cmbSucursales.SelectedIndexChanged -= cmbSucursales_SelectedIndexChanged;
            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);
            if (_SucursalDtos != null)
            {
                cmbSucursales.DataSource = _SucursalDtos;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
            }
            cmbSucursales.SelectedIndexChanged += cmbSucursales_SelectedIndexChanged;
            return true;
        }

        private void Columns_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
        }

        private void txtFactura_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumeros(e);
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtCi_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);

            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNit_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);

            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNit_TextChanged(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        private void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            fbtnSalir = new IconButton();
            fbtnProcesar = new IconButton();
            lblNotificacion = new Label();
            label2 = new Label();
            txtCi = new TextBox();
            label5 = new Label();
            txtRazonSocial = new TextBox();
            label6 = new Label();
            txtNombreCliente = new TextBox();
            cmbSucursales = new ComboBox();
            label1 = new Label();
            pnlTitulo.SuspendLayout();
            SuspendLayout();
            // 
            // pnlInferior
            // 
            pnlInferior.Location = new System.Drawing.Point(0, 245);
            pnlInferior.Size = new System.Drawing.Size(446, 2);
            // 
            // pnlLateralDerecha
            // 
            pnlLateralDerecha.Location = new System.Drawing.Point(446, 0);
            pnlLateralDerecha.Size = new System.Drawing.Size(2, 247);
            // 
            // mLblTitulo
            // 
            mLblTitulo.Size = new System.Drawing.Size(418, 24);
            mLblTitulo.Text = "Creación NIT Cliente";
            // 
            // pnlTitulo
            // 
            pnlTitulo.Size = new System.Drawing.Size(446, 24);
            // 
            // fbtnClose
            // 
            fbtnClose.FlatAppearance.BorderSize = 0;
            fbtnClose.Location = new System.Drawing.Point(418, 0);
            // 
            // fbtnSalir
            // 
            fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            fbtnSalir.Cursor = Cursors.Hand;
            fbtnSalir.FlatStyle = FlatStyle.Flat;
            fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnSalir.IconChar = IconChar.SignOutAlt;
            fbtnSalir.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnSalir.IconFont = IconFont.Regular;
            fbtnSalir.IconSize = 22;
            fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnSalir.Location = new System.Drawing.Point(333, 190);
            fbtnSalir.Margin = new Padding(4, 3, 4, 3);
            fbtnSalir.Name = "fbtnSalir";
            fbtnSalir.Padding = new Padding(4, 1, 0, 0);
            fbtnSalir.Size = new System.Drawing.Size(85, 28);
            fbtnSalir.TabIndex = 46;
            fbtnSalir.Text = "&Salir";
            fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnSalir.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnSalir.UseVisualStyleBackColor = false;
            fbtnSalir.Click += fbtnSalir_Click;
            // 
            // fbtnProcesar
            // 
            fbtnProcesar.BackColor = System.Drawing.SystemColors.Window;
            fbtnProcesar.Cursor = Cursors.Hand;
            fbtnProcesar.FlatStyle = FlatStyle.Flat;
            fbtnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            fbtnProcesar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnProcesar.IconChar = IconChar.Random;
            fbtnProcesar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            fbtnProcesar.IconFont = IconFont.Regular;
            fbtnProcesar.IconSize = 22;
            fbtnProcesar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnProcesar.Location = new System.Drawing.Point(35, 190);
            fbtnProcesar.Margin = new Padding(4, 3, 4, 3);
            fbtnProcesar.Name = "fbtnProcesar";
            fbtnProcesar.Padding = new Padding(4, 1, 0, 0);
            fbtnProcesar.Size = new System.Drawing.Size(94, 28);
            fbtnProcesar.TabIndex = 45;
            fbtnProcesar.Text = "&Aceptar";
            fbtnProcesar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            fbtnProcesar.TextImageRelation = TextImageRelation.ImageBeforeText;
            fbtnProcesar.UseVisualStyleBackColor = false;
            fbtnProcesar.Click += fbtnProcesar_Click;
            // 
            // lblNotificacion
            // 
            lblNotificacion.AutoSize = true;
            lblNotificacion.BackColor = System.Drawing.Color.Transparent;
            lblNotificacion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblNotificacion.Location = new System.Drawing.Point(35, 116);
            lblNotificacion.Name = "lblNotificacion";
            lblNotificacion.Size = new System.Drawing.Size(0, 17);
            lblNotificacion.TabIndex = 50;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            label2.Location = new System.Drawing.Point(108, 85);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(20, 13);
            label2.TabIndex = 97;
            label2.Text = "CI:";
            // 
            // txtCi
            // 
            txtCi.BorderStyle = BorderStyle.FixedSingle;
            txtCi.CharacterCasing = CharacterCasing.Upper;
            txtCi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtCi.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            txtCi.Location = new System.Drawing.Point(143, 78);
            txtCi.MaxLength = 15;
            txtCi.Name = "txtCi";
            txtCi.Size = new System.Drawing.Size(142, 20);
            txtCi.TabIndex = 96;
            txtCi.KeyPress += txtCi_KeyPress;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            label5.Location = new System.Drawing.Point(53, 149);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(75, 13);
            label5.TabIndex = 101;
            label5.Text = "Razón Social:";
            // 
            // txtRazonSocial
            // 
            txtRazonSocial.BorderStyle = BorderStyle.FixedSingle;
            txtRazonSocial.CharacterCasing = CharacterCasing.Upper;
            txtRazonSocial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtRazonSocial.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            txtRazonSocial.Location = new System.Drawing.Point(143, 147);
            txtRazonSocial.MaxLength = 250;
            txtRazonSocial.Name = "txtRazonSocial";
            txtRazonSocial.Size = new System.Drawing.Size(266, 20);
            txtRazonSocial.TabIndex = 100;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            label6.Location = new System.Drawing.Point(40, 117);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(88, 13);
            label6.TabIndex = 103;
            label6.Text = "Nombre cliente:";
            // 
            // txtNombreCliente
            // 
            txtNombreCliente.BorderStyle = BorderStyle.FixedSingle;
            txtNombreCliente.CharacterCasing = CharacterCasing.Upper;
            txtNombreCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtNombreCliente.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            txtNombreCliente.Location = new System.Drawing.Point(143, 113);
            txtNombreCliente.MaxLength = 250;
            txtNombreCliente.Name = "txtNombreCliente";
            txtNombreCliente.Size = new System.Drawing.Size(266, 20);
            txtNombreCliente.TabIndex = 102;
            // 
            // cmbSucursales
            // 
            cmbSucursales.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            cmbSucursales.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSucursales.FlatStyle = FlatStyle.Flat;
            cmbSucursales.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            cmbSucursales.FormattingEnabled = true;
            cmbSucursales.Location = new System.Drawing.Point(143, 43);
            cmbSucursales.MaxDropDownItems = 10;
            cmbSucursales.Name = "cmbSucursales";
            cmbSucursales.Size = new System.Drawing.Size(226, 21);
            cmbSucursales.TabIndex = 104;
            cmbSucursales.SelectedIndexChanged += cmbSucursales_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            label1.Location = new System.Drawing.Point(75, 51);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 13);
            label1.TabIndex = 105;
            label1.Text = "Sucursal:";
            // 
            // CreacionNitClienteSustancia
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(448, 247);
            Controls.Add(label1);
            Controls.Add(cmbSucursales);
            Controls.Add(label6);
            Controls.Add(txtNombreCliente);
            Controls.Add(label5);
            Controls.Add(txtRazonSocial);
            Controls.Add(label2);
            Controls.Add(txtCi);
            Controls.Add(lblNotificacion);
            Controls.Add(fbtnSalir);
            Controls.Add(fbtnProcesar);
            ForeColor = System.Drawing.SystemColors.ControlText;
            Name = "CreacionNitClienteSustancia";
            Text = "Obtener Cufd";
            Shown += FacturaContingencia_Shown;
            Controls.SetChildIndex(fbtnProcesar, 0);
            Controls.SetChildIndex(fbtnSalir, 0);
            Controls.SetChildIndex(lblNotificacion, 0);
            Controls.SetChildIndex(txtCi, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(txtRazonSocial, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(txtNombreCliente, 0);
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(pnlLateralDerecha, 0);
            Controls.SetChildIndex(pnlInferior, 0);
            Controls.SetChildIndex(pnlTitulo, 0);
            Controls.SetChildIndex(cmbSucursales, 0);
            Controls.SetChildIndex(label1, 0);
            pnlTitulo.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
