namespace SollaNix.Formularios
{
    partial class HomologacionProductos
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbActividadEconomica = new System.Windows.Forms.ComboBox();
            this.iconPictureBox1 = new FontAwesome.Sharp.IconPictureBox();
            this.lblBuscarProductoSin = new System.Windows.Forms.Label();
            this.txtBusquedaProductoSin = new System.Windows.Forms.TextBox();
            this.iconPictureBox2 = new FontAwesome.Sharp.IconPictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtProductosSoltenix = new System.Windows.Forms.TextBox();
            this.dgwDatosSiat = new System.Windows.Forms.DataGridView();
            this.dgwDatosSoltenix = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwPrudctosHomologados = new System.Windows.Forms.DataGridView();
            this.CodigoIdSin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescripcionSin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnidadIdSin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnidadSin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoActividad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbtnCancelar = new FontAwesome.Sharp.IconButton();
            this.fbtnGuardarDatos = new FontAwesome.Sharp.IconButton();
            this.fbtnEliminarProducto = new FontAwesome.Sharp.IconButton();
            this.chkNoAsignado = new System.Windows.Forms.CheckBox();
            this.codigoProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescripcionProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatosSiat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatosSoltenix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwPrudctosHomologados)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 688);
            this.pnlInferior.Size = new System.Drawing.Size(998, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(998, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 690);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(970, 24);
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(998, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(970, 0);
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblSucursal.Location = new System.Drawing.Point(387, 31);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(112, 13);
            this.lblSucursal.TabIndex = 55;
            this.lblSucursal.Text = "Actividad Economica";
            // 
            // cmbActividadEconomica
            // 
            this.cmbActividadEconomica.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbActividadEconomica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActividadEconomica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbActividadEconomica.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.cmbActividadEconomica.FormattingEnabled = true;
            this.cmbActividadEconomica.Location = new System.Drawing.Point(387, 52);
            this.cmbActividadEconomica.MaxDropDownItems = 10;
            this.cmbActividadEconomica.Name = "cmbActividadEconomica";
            this.cmbActividadEconomica.Size = new System.Drawing.Size(226, 21);
            this.cmbActividadEconomica.TabIndex = 54;
            this.cmbActividadEconomica.SelectedIndexChanged += new System.EventHandler(this.cmbActividadEconomica_SelectedIndexChanged);
            // 
            // iconPictureBox1
            // 
            this.iconPictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.iconPictureBox1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.iconPictureBox1.IconChar = FontAwesome.Sharp.IconChar.Search;
            this.iconPictureBox1.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.iconPictureBox1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox1.IconSize = 24;
            this.iconPictureBox1.Location = new System.Drawing.Point(269, 96);
            this.iconPictureBox1.Name = "iconPictureBox1";
            this.iconPictureBox1.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBox1.TabIndex = 57;
            this.iconPictureBox1.TabStop = false;
            // 
            // lblBuscarProductoSin
            // 
            this.lblBuscarProductoSin.AutoSize = true;
            this.lblBuscarProductoSin.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblBuscarProductoSin.Location = new System.Drawing.Point(12, 79);
            this.lblBuscarProductoSin.Name = "lblBuscarProductoSin";
            this.lblBuscarProductoSin.Size = new System.Drawing.Size(112, 13);
            this.lblBuscarProductoSin.TabIndex = 58;
            this.lblBuscarProductoSin.Text = "Buscar Producto Siat";
            // 
            // txtBusquedaProductoSin
            // 
            this.txtBusquedaProductoSin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBusquedaProductoSin.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtBusquedaProductoSin.Location = new System.Drawing.Point(15, 97);
            this.txtBusquedaProductoSin.Margin = new System.Windows.Forms.Padding(1);
            this.txtBusquedaProductoSin.MaxLength = 20;
            this.txtBusquedaProductoSin.Name = "txtBusquedaProductoSin";
            this.txtBusquedaProductoSin.Size = new System.Drawing.Size(248, 22);
            this.txtBusquedaProductoSin.TabIndex = 56;
            this.txtBusquedaProductoSin.TextChanged += new System.EventHandler(this.txtBusquedaProductoSin_TextChanged);
            // 
            // iconPictureBox2
            // 
            this.iconPictureBox2.BackColor = System.Drawing.SystemColors.Window;
            this.iconPictureBox2.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.iconPictureBox2.IconChar = FontAwesome.Sharp.IconChar.Search;
            this.iconPictureBox2.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.iconPictureBox2.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconPictureBox2.IconSize = 24;
            this.iconPictureBox2.Location = new System.Drawing.Point(764, 96);
            this.iconPictureBox2.Name = "iconPictureBox2";
            this.iconPictureBox2.Size = new System.Drawing.Size(24, 24);
            this.iconPictureBox2.TabIndex = 60;
            this.iconPictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.label1.Location = new System.Drawing.Point(507, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "Buscar Producto Soltenix";
            // 
            // txtProductosSoltenix
            // 
            this.txtProductosSoltenix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProductosSoltenix.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.txtProductosSoltenix.Location = new System.Drawing.Point(510, 97);
            this.txtProductosSoltenix.Margin = new System.Windows.Forms.Padding(1);
            this.txtProductosSoltenix.MaxLength = 20;
            this.txtProductosSoltenix.Name = "txtProductosSoltenix";
            this.txtProductosSoltenix.Size = new System.Drawing.Size(248, 22);
            this.txtProductosSoltenix.TabIndex = 59;
            this.txtProductosSoltenix.TextChanged += new System.EventHandler(this.txtProductosSoltenix_TextChanged);
            // 
            // dgwDatosSiat
            // 
            this.dgwDatosSiat.AllowUserToAddRows = false;
            this.dgwDatosSiat.AllowUserToDeleteRows = false;
            this.dgwDatosSiat.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatosSiat.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatosSiat.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwDatosSiat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwDatosSiat.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatosSiat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatosSiat.ColumnHeadersHeight = 24;
            this.dgwDatosSiat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codigoProducto,
            this.DescripcionProducto});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatosSiat.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatosSiat.EnableHeadersVisualStyles = false;
            this.dgwDatosSiat.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatosSiat.Location = new System.Drawing.Point(13, 126);
            this.dgwDatosSiat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatosSiat.MultiSelect = false;
            this.dgwDatosSiat.Name = "dgwDatosSiat";
            this.dgwDatosSiat.ReadOnly = true;
            this.dgwDatosSiat.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatosSiat.RowHeadersWidth = 25;
            this.dgwDatosSiat.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatosSiat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatosSiat.ShowEditingIcon = false;
            this.dgwDatosSiat.Size = new System.Drawing.Size(480, 264);
            this.dgwDatosSiat.StandardTab = true;
            this.dgwDatosSiat.TabIndex = 62;
            // 
            // dgwDatosSoltenix
            // 
            this.dgwDatosSoltenix.AllowUserToAddRows = false;
            this.dgwDatosSoltenix.AllowUserToDeleteRows = false;
            this.dgwDatosSoltenix.AllowUserToOrderColumns = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatosSoltenix.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwDatosSoltenix.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwDatosSoltenix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwDatosSoltenix.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatosSoltenix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgwDatosSoltenix.ColumnHeadersHeight = 24;
            this.dgwDatosSoltenix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Nombre,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatosSoltenix.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgwDatosSoltenix.EnableHeadersVisualStyles = false;
            this.dgwDatosSoltenix.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatosSoltenix.Location = new System.Drawing.Point(507, 123);
            this.dgwDatosSoltenix.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatosSoltenix.MultiSelect = false;
            this.dgwDatosSoltenix.Name = "dgwDatosSoltenix";
            this.dgwDatosSoltenix.ReadOnly = true;
            this.dgwDatosSoltenix.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatosSoltenix.RowHeadersWidth = 25;
            this.dgwDatosSoltenix.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatosSoltenix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatosSoltenix.ShowEditingIcon = false;
            this.dgwDatosSoltenix.Size = new System.Drawing.Size(480, 264);
            this.dgwDatosSoltenix.StandardTab = true;
            this.dgwDatosSoltenix.TabIndex = 63;
            this.dgwDatosSoltenix.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwDatosSoltenix_CellDoubleClick);
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 5;
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 60;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 375;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Unidad";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "UnidadSin";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "UnidadIdSin";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dgwPrudctosHomologados
            // 
            this.dgwPrudctosHomologados.AllowUserToAddRows = false;
            this.dgwPrudctosHomologados.AllowUserToDeleteRows = false;
            this.dgwPrudctosHomologados.AllowUserToOrderColumns = true;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwPrudctosHomologados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgwPrudctosHomologados.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwPrudctosHomologados.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwPrudctosHomologados.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwPrudctosHomologados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgwPrudctosHomologados.ColumnHeadersHeight = 36;
            this.dgwPrudctosHomologados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodigoIdSin,
            this.DescripcionSin,
            this.CodigoId,
            this.Descripcion,
            this.UnidadIdSin,
            this.UnidadSin,
            this.Unidad,
            this.CodigoActividad});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwPrudctosHomologados.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgwPrudctosHomologados.EnableHeadersVisualStyles = false;
            this.dgwPrudctosHomologados.GridColor = System.Drawing.SystemColors.Window;
            this.dgwPrudctosHomologados.Location = new System.Drawing.Point(12, 400);
            this.dgwPrudctosHomologados.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwPrudctosHomologados.MultiSelect = false;
            this.dgwPrudctosHomologados.Name = "dgwPrudctosHomologados";
            this.dgwPrudctosHomologados.ReadOnly = true;
            this.dgwPrudctosHomologados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwPrudctosHomologados.RowHeadersWidth = 25;
            this.dgwPrudctosHomologados.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwPrudctosHomologados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwPrudctosHomologados.ShowEditingIcon = false;
            this.dgwPrudctosHomologados.Size = new System.Drawing.Size(826, 282);
            this.dgwPrudctosHomologados.StandardTab = true;
            this.dgwPrudctosHomologados.TabIndex = 64;
            // 
            // CodigoIdSin
            // 
            this.CodigoIdSin.DataPropertyName = "CodigoIdSin";
            this.CodigoIdSin.HeaderText = "Codigo Siat";
            this.CodigoIdSin.MaxInputLength = 10;
            this.CodigoIdSin.Name = "CodigoIdSin";
            this.CodigoIdSin.ReadOnly = true;
            this.CodigoIdSin.Width = 60;
            // 
            // DescripcionSin
            // 
            this.DescripcionSin.DataPropertyName = "DescripcionSin";
            this.DescripcionSin.HeaderText = "Descripcion Siat";
            this.DescripcionSin.Name = "DescripcionSin";
            this.DescripcionSin.ReadOnly = true;
            this.DescripcionSin.Width = 250;
            // 
            // CodigoId
            // 
            this.CodigoId.DataPropertyName = "CodigoId";
            this.CodigoId.HeaderText = "Codigo";
            this.CodigoId.Name = "CodigoId";
            this.CodigoId.ReadOnly = true;
            this.CodigoId.Width = 60;
            // 
            // Descripcion
            // 
            this.Descripcion.DataPropertyName = "Descripcion";
            this.Descripcion.HeaderText = "Descripcion";
            this.Descripcion.Name = "Descripcion";
            this.Descripcion.ReadOnly = true;
            this.Descripcion.Width = 250;
            // 
            // UnidadIdSin
            // 
            this.UnidadIdSin.DataPropertyName = "UnidadIdSin";
            this.UnidadIdSin.HeaderText = "Unidad Id Sin";
            this.UnidadIdSin.Name = "UnidadIdSin";
            this.UnidadIdSin.ReadOnly = true;
            this.UnidadIdSin.Visible = false;
            this.UnidadIdSin.Width = 80;
            // 
            // UnidadSin
            // 
            this.UnidadSin.DataPropertyName = "UnidadSin";
            this.UnidadSin.HeaderText = "Unidad Sin";
            this.UnidadSin.Name = "UnidadSin";
            this.UnidadSin.ReadOnly = true;
            // 
            // Unidad
            // 
            this.Unidad.DataPropertyName = "Unidad";
            this.Unidad.HeaderText = "Unidad";
            this.Unidad.Name = "Unidad";
            this.Unidad.ReadOnly = true;
            this.Unidad.Width = 80;
            // 
            // CodigoActividad
            // 
            this.CodigoActividad.DataPropertyName = "CodigoActividad";
            this.CodigoActividad.HeaderText = "Codigo Actividad";
            this.CodigoActividad.Name = "CodigoActividad";
            this.CodigoActividad.ReadOnly = true;
            this.CodigoActividad.Visible = false;
            // 
            // fbtnCancelar
            // 
            this.fbtnCancelar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnCancelar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnCancelar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnCancelar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnCancelar.IconSize = 22;
            this.fbtnCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.Location = new System.Drawing.Point(902, 654);
            this.fbtnCancelar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnCancelar.Name = "fbtnCancelar";
            this.fbtnCancelar.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnCancelar.Size = new System.Drawing.Size(85, 28);
            this.fbtnCancelar.TabIndex = 73;
            this.fbtnCancelar.Text = "&Cancelar";
            this.fbtnCancelar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnCancelar.UseVisualStyleBackColor = false;
            this.fbtnCancelar.Click += new System.EventHandler(this.fbtnCancelar_Click);
            // 
            // fbtnGuardarDatos
            // 
            this.fbtnGuardarDatos.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGuardarDatos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGuardarDatos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGuardarDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnGuardarDatos.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGuardarDatos.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGuardarDatos.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnGuardarDatos.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGuardarDatos.IconSize = 22;
            this.fbtnGuardarDatos.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardarDatos.Location = new System.Drawing.Point(864, 400);
            this.fbtnGuardarDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGuardarDatos.Name = "fbtnGuardarDatos";
            this.fbtnGuardarDatos.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGuardarDatos.Size = new System.Drawing.Size(123, 26);
            this.fbtnGuardarDatos.TabIndex = 74;
            this.fbtnGuardarDatos.Text = "&Guardar Datos";
            this.fbtnGuardarDatos.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardarDatos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGuardarDatos.UseVisualStyleBackColor = false;
            this.fbtnGuardarDatos.Click += new System.EventHandler(this.fbtnGuardarDatos_Click);
            // 
            // fbtnEliminarProducto
            // 
            this.fbtnEliminarProducto.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnEliminarProducto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnEliminarProducto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnEliminarProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnEliminarProducto.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnEliminarProducto.IconChar = FontAwesome.Sharp.IconChar.Recycle;
            this.fbtnEliminarProducto.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnEliminarProducto.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnEliminarProducto.IconSize = 22;
            this.fbtnEliminarProducto.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnEliminarProducto.Location = new System.Drawing.Point(846, 534);
            this.fbtnEliminarProducto.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnEliminarProducto.Name = "fbtnEliminarProducto";
            this.fbtnEliminarProducto.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnEliminarProducto.Size = new System.Drawing.Size(141, 26);
            this.fbtnEliminarProducto.TabIndex = 75;
            this.fbtnEliminarProducto.Text = "&Eliminar Producto";
            this.fbtnEliminarProducto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnEliminarProducto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnEliminarProducto.UseVisualStyleBackColor = false;
            this.fbtnEliminarProducto.Click += new System.EventHandler(this.fbtnEliminarProducto_Click);
            // 
            // chkNoAsignado
            // 
            this.chkNoAsignado.AutoSize = true;
            this.chkNoAsignado.Checked = true;
            this.chkNoAsignado.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoAsignado.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.chkNoAsignado.Location = new System.Drawing.Point(894, 100);
            this.chkNoAsignado.Name = "chkNoAsignado";
            this.chkNoAsignado.Size = new System.Drawing.Size(93, 17);
            this.chkNoAsignado.TabIndex = 76;
            this.chkNoAsignado.Text = "No Asignado";
            this.chkNoAsignado.UseVisualStyleBackColor = true;
            this.chkNoAsignado.CheckedChanged += new System.EventHandler(this.chkNoAsignado_CheckedChanged);
            // 
            // codigoProducto
            // 
            this.codigoProducto.DataPropertyName = "codigoProducto";
            this.codigoProducto.HeaderText = "Codigo";
            this.codigoProducto.MaxInputLength = 5;
            this.codigoProducto.Name = "codigoProducto";
            this.codigoProducto.ReadOnly = true;
            this.codigoProducto.Width = 60;
            // 
            // DescripcionProducto
            // 
            this.DescripcionProducto.DataPropertyName = "descripcionProducto";
            this.DescripcionProducto.HeaderText = "Nombre";
            this.DescripcionProducto.Name = "DescripcionProducto";
            this.DescripcionProducto.ReadOnly = true;
            this.DescripcionProducto.Width = 375;
            // 
            // HomologacionProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Controls.Add(this.chkNoAsignado);
            this.Controls.Add(this.fbtnEliminarProducto);
            this.Controls.Add(this.fbtnGuardarDatos);
            this.Controls.Add(this.fbtnCancelar);
            this.Controls.Add(this.dgwPrudctosHomologados);
            this.Controls.Add(this.dgwDatosSoltenix);
            this.Controls.Add(this.dgwDatosSiat);
            this.Controls.Add(this.iconPictureBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtProductosSoltenix);
            this.Controls.Add(this.iconPictureBox1);
            this.Controls.Add(this.lblBuscarProductoSin);
            this.Controls.Add(this.txtBusquedaProductoSin);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.cmbActividadEconomica);
            this.Name = "HomologacionProductos";
            this.Text = "HomologacionProductos";
            this.Shown += new System.EventHandler(this.HomologacionProductos_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.cmbActividadEconomica, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.txtBusquedaProductoSin, 0);
            this.Controls.SetChildIndex(this.lblBuscarProductoSin, 0);
            this.Controls.SetChildIndex(this.iconPictureBox1, 0);
            this.Controls.SetChildIndex(this.txtProductosSoltenix, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.iconPictureBox2, 0);
            this.Controls.SetChildIndex(this.dgwDatosSiat, 0);
            this.Controls.SetChildIndex(this.dgwDatosSoltenix, 0);
            this.Controls.SetChildIndex(this.dgwPrudctosHomologados, 0);
            this.Controls.SetChildIndex(this.fbtnCancelar, 0);
            this.Controls.SetChildIndex(this.fbtnGuardarDatos, 0);
            this.Controls.SetChildIndex(this.fbtnEliminarProducto, 0);
            this.Controls.SetChildIndex(this.chkNoAsignado, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatosSiat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatosSoltenix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwPrudctosHomologados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cmbActividadEconomica;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox1;
        private System.Windows.Forms.Label lblBuscarProductoSin;
        private System.Windows.Forms.TextBox txtBusquedaProductoSin;
        private FontAwesome.Sharp.IconPictureBox iconPictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtProductosSoltenix;
        public System.Windows.Forms.DataGridView dgwDatosSiat;
        public System.Windows.Forms.DataGridView dgwDatosSoltenix;
        public System.Windows.Forms.DataGridView dgwPrudctosHomologados;
        private FontAwesome.Sharp.IconButton fbtnCancelar;
        private FontAwesome.Sharp.IconButton fbtnGuardarDatos;
        private FontAwesome.Sharp.IconButton fbtnEliminarProducto;
        private System.Windows.Forms.CheckBox chkNoAsignado;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoIdSin;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescripcionSin;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnidadIdSin;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnidadSin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoActividad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn codigoProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescripcionProducto;
    }
}
