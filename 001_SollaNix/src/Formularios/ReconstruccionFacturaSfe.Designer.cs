namespace SollaNix.Formularios
{
    partial class ReconstruccionFacturaSfe
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNumeroFactura;
        private System.Windows.Forms.TextBox txtNumeroFactura;
        private System.Windows.Forms.Label lblFechaEmision;
        private System.Windows.Forms.TextBox txtFechaEmision;
        private System.Windows.Forms.Label lblCuf;
        private System.Windows.Forms.TextBox txtCuf;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.TextBox txtEstado;
        private System.Windows.Forms.Label lblRazonSocial;
        private System.Windows.Forms.TextBox txtRazonSocial;
        private System.Windows.Forms.Label lblNumeroDocumento;
        private System.Windows.Forms.TextBox txtNumeroDocumento;
        private System.Windows.Forms.Label lblMontoTotal;
        private System.Windows.Forms.TextBox txtMontoTotal;
        private System.Windows.Forms.DataGridView dgwDetalle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcodigoProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colprecioUnitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colmontoDescuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsubTotal;
        private FontAwesome.Sharp.IconButton fbtnImprimir;
        private FontAwesome.Sharp.IconButton fbtnSalir;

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
            this.lblNumeroFactura = new System.Windows.Forms.Label();
            this.txtNumeroFactura = new System.Windows.Forms.TextBox();
            this.lblFechaEmision = new System.Windows.Forms.Label();
            this.txtFechaEmision = new System.Windows.Forms.TextBox();
            this.lblCuf = new System.Windows.Forms.Label();
            this.txtCuf = new System.Windows.Forms.TextBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtEstado = new System.Windows.Forms.TextBox();
            this.lblRazonSocial = new System.Windows.Forms.Label();
            this.txtRazonSocial = new System.Windows.Forms.TextBox();
            this.lblNumeroDocumento = new System.Windows.Forms.Label();
            this.txtNumeroDocumento = new System.Windows.Forms.TextBox();
            this.lblMontoTotal = new System.Windows.Forms.Label();
            this.txtMontoTotal = new System.Windows.Forms.TextBox();
            this.dgwDetalle = new System.Windows.Forms.DataGridView();
            this.colcodigoProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colcantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colprecioUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colmontoDescuento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colsubTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbtnImprimir = new FontAwesome.Sharp.IconButton();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 462);
            this.pnlInferior.Size = new System.Drawing.Size(782, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(782, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 464);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(754, 24);
            this.mLblTitulo.Text = "Detalle de Factura";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(782, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(754, 0);
            // 
            // lblNumeroFactura
            // 
            this.lblNumeroFactura.AutoSize = true;
            this.lblNumeroFactura.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblNumeroFactura.Location = new System.Drawing.Point(12, 41);
            this.lblNumeroFactura.Name = "lblNumeroFactura";
            this.lblNumeroFactura.Text = "Nro. Factura";
            // 
            // txtNumeroFactura
            // 
            this.txtNumeroFactura.Location = new System.Drawing.Point(122, 38);
            this.txtNumeroFactura.Name = "txtNumeroFactura";
            this.txtNumeroFactura.ReadOnly = true;
            this.txtNumeroFactura.Size = new System.Drawing.Size(260, 20);
            this.txtNumeroFactura.TabStop = false;
            // 
            // lblFechaEmision
            // 
            this.lblFechaEmision.AutoSize = true;
            this.lblFechaEmision.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblFechaEmision.Location = new System.Drawing.Point(402, 41);
            this.lblFechaEmision.Name = "lblFechaEmision";
            this.lblFechaEmision.Text = "Fecha Emision";
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.Location = new System.Drawing.Point(512, 38);
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.ReadOnly = true;
            this.txtFechaEmision.Size = new System.Drawing.Size(260, 20);
            this.txtFechaEmision.TabStop = false;
            // 
            // lblCuf
            // 
            this.lblCuf.AutoSize = true;
            this.lblCuf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCuf.Location = new System.Drawing.Point(12, 69);
            this.lblCuf.Name = "lblCuf";
            this.lblCuf.Text = "CUF";
            // 
            // txtCuf
            // 
            this.txtCuf.Location = new System.Drawing.Point(122, 66);
            this.txtCuf.Name = "txtCuf";
            this.txtCuf.ReadOnly = true;
            this.txtCuf.Size = new System.Drawing.Size(260, 20);
            this.txtCuf.TabStop = false;
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblEstado.Location = new System.Drawing.Point(402, 69);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado";
            // 
            // txtEstado
            // 
            this.txtEstado.Location = new System.Drawing.Point(512, 66);
            this.txtEstado.Name = "txtEstado";
            this.txtEstado.ReadOnly = true;
            this.txtEstado.Size = new System.Drawing.Size(260, 20);
            this.txtEstado.TabStop = false;
            // 
            // lblRazonSocial
            // 
            this.lblRazonSocial.AutoSize = true;
            this.lblRazonSocial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblRazonSocial.Location = new System.Drawing.Point(12, 97);
            this.lblRazonSocial.Name = "lblRazonSocial";
            this.lblRazonSocial.Text = "Razon Social";
            // 
            // txtRazonSocial
            // 
            this.txtRazonSocial.Location = new System.Drawing.Point(122, 94);
            this.txtRazonSocial.Name = "txtRazonSocial";
            this.txtRazonSocial.ReadOnly = true;
            this.txtRazonSocial.Size = new System.Drawing.Size(260, 20);
            this.txtRazonSocial.TabStop = false;
            // 
            // lblNumeroDocumento
            // 
            this.lblNumeroDocumento.AutoSize = true;
            this.lblNumeroDocumento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblNumeroDocumento.Location = new System.Drawing.Point(402, 97);
            this.lblNumeroDocumento.Name = "lblNumeroDocumento";
            this.lblNumeroDocumento.Text = "Nro. Documento";
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.Location = new System.Drawing.Point(512, 94);
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.ReadOnly = true;
            this.txtNumeroDocumento.Size = new System.Drawing.Size(260, 20);
            this.txtNumeroDocumento.TabStop = false;
            // 
            // lblMontoTotal
            // 
            this.lblMontoTotal.AutoSize = true;
            this.lblMontoTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblMontoTotal.Location = new System.Drawing.Point(12, 125);
            this.lblMontoTotal.Name = "lblMontoTotal";
            this.lblMontoTotal.Text = "Monto Total";
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.Location = new System.Drawing.Point(122, 122);
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.ReadOnly = true;
            this.txtMontoTotal.Size = new System.Drawing.Size(260, 20);
            this.txtMontoTotal.TabStop = false;
            // 
            // dgwDetalle
            // 
            this.dgwDetalle.AllowUserToAddRows = false;
            this.dgwDetalle.AllowUserToDeleteRows = false;
            this.dgwDetalle.AutoGenerateColumns = false;
            this.dgwDetalle.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgwDetalle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colcodigoProducto,
            this.coldescripcion,
            this.colcantidad,
            this.colprecioUnitario,
            this.colmontoDescuento,
            this.colsubTotal});
            this.dgwDetalle.Location = new System.Drawing.Point(12, 156);
            this.dgwDetalle.Name = "dgwDetalle";
            this.dgwDetalle.ReadOnly = true;
            this.dgwDetalle.RowHeadersWidth = 25;
            this.dgwDetalle.Size = new System.Drawing.Size(758, 260);
            // 
            // colcodigoProducto
            // 
            this.colcodigoProducto.DataPropertyName = "codigoProducto";
            this.colcodigoProducto.HeaderText = "Codigo";
            this.colcodigoProducto.Name = "colcodigoProducto";
            this.colcodigoProducto.ReadOnly = true;
            this.colcodigoProducto.Width = 90;
            // 
            // coldescripcion
            // 
            this.coldescripcion.DataPropertyName = "descripcion";
            this.coldescripcion.HeaderText = "Descripcion";
            this.coldescripcion.Name = "coldescripcion";
            this.coldescripcion.ReadOnly = true;
            this.coldescripcion.Width = 250;
            // 
            // colcantidad
            // 
            this.colcantidad.DataPropertyName = "cantidad";
            this.colcantidad.HeaderText = "Cantidad";
            this.colcantidad.Name = "colcantidad";
            this.colcantidad.ReadOnly = true;
            this.colcantidad.Width = 80;
            // 
            // colprecioUnitario
            // 
            this.colprecioUnitario.DataPropertyName = "precioUnitario";
            this.colprecioUnitario.HeaderText = "P. Unitario";
            this.colprecioUnitario.Name = "colprecioUnitario";
            this.colprecioUnitario.ReadOnly = true;
            this.colprecioUnitario.Width = 100;
            // 
            // colmontoDescuento
            // 
            this.colmontoDescuento.DataPropertyName = "montoDescuento";
            this.colmontoDescuento.HeaderText = "Descuento";
            this.colmontoDescuento.Name = "colmontoDescuento";
            this.colmontoDescuento.ReadOnly = true;
            this.colmontoDescuento.Width = 90;
            // 
            // colsubTotal
            // 
            this.colsubTotal.DataPropertyName = "subTotal";
            this.colsubTotal.HeaderText = "SubTotal";
            this.colsubTotal.Name = "colsubTotal";
            this.colsubTotal.ReadOnly = true;
            this.colsubTotal.Width = 100;
            // 
            // fbtnImprimir
            // 
            this.fbtnImprimir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnImprimir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnImprimir.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.fbtnImprimir.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnImprimir.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnImprimir.IconSize = 22;
            this.fbtnImprimir.Location = new System.Drawing.Point(540, 424);
            this.fbtnImprimir.Name = "fbtnImprimir";
            this.fbtnImprimir.Size = new System.Drawing.Size(111, 28);
            this.fbtnImprimir.Text = "&Imprimir";
            this.fbtnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnImprimir.UseVisualStyleBackColor = false;
            this.fbtnImprimir.Click += new System.EventHandler(this.fbtnImprimir_Click);
            // 
            // fbtnSalir
            // 
            this.fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnSalir.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.Location = new System.Drawing.Point(659, 424);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Size = new System.Drawing.Size(111, 28);
            this.fbtnSalir.Text = "&Salir";
            this.fbtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnSalir.UseVisualStyleBackColor = false;
            this.fbtnSalir.Click += new System.EventHandler(this.fbtnSalir_Click);
            // 
            // ReconstruccionFacturaSfe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 464);
            this.Controls.Add(this.lblNumeroFactura);
            this.Controls.Add(this.txtNumeroFactura);
            this.Controls.Add(this.lblFechaEmision);
            this.Controls.Add(this.txtFechaEmision);
            this.Controls.Add(this.lblCuf);
            this.Controls.Add(this.txtCuf);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.txtEstado);
            this.Controls.Add(this.lblRazonSocial);
            this.Controls.Add(this.txtRazonSocial);
            this.Controls.Add(this.lblNumeroDocumento);
            this.Controls.Add(this.txtNumeroDocumento);
            this.Controls.Add(this.lblMontoTotal);
            this.Controls.Add(this.txtMontoTotal);
            this.Controls.Add(this.dgwDetalle);
            this.Controls.Add(this.fbtnImprimir);
            this.Controls.Add(this.fbtnSalir);
            this.Name = "ReconstruccionFacturaSfe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReconstruccionFacturaSfe";
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDetalle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
