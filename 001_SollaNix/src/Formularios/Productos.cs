using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;

namespace SollaNix.Formularios
{
    /// <summary>
    /// Lista de productos, la que CrearModificarProducto vuelve a cargar y mostrar al cerrarse.
    /// </summary>
    public class Productos : FormBase
    {
        #region atributos
        private static Productos fProductos;
        public bool CargaInicial = false;
        private readonly IStockProductoServices _ProductoServices;
        private List<ProductoBusquedaDto> _ProductosDto;
        private List<ProductoBusquedaDto> _ProductosFiltradosDto;
        private DataGridView dgwDatos;
        private DataGridViewTextBoxColumn StockProductoId;
        private DataGridViewTextBoxColumn Nombre;
        private DataGridViewCheckBoxColumn Activo;
        #endregion

        #region Constructor
        public Productos()
        {
            InitializeComponent();
            // FProductos always holds the most recently constructed instance.
            FProductos = this;
            _ProductoServices = new StockProductoServices();
        }
        #endregion

        #region Properties
        public static Productos FProductos { get => fProductos; set => fProductos = value; }
        #endregion

        #region Métodos

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            ObtenerDatos("");
        }

        /// <summary>
        /// Como Paises.ObtenerPaises: la primera llamada (o con CargaInicial en false) pide la lista
        /// al servicio; las siguientes filtran por nombre la lista ya cargada.
        /// </summary>
        public void ObtenerDatos(string pFiltro = "")
        {
            try
            {
                if (!CargaInicial)
                {
                    _ProductosDto = _ProductoServices.ObtenerBusqueda(1, false, pFiltro);
                    _ProductosFiltradosDto = _ProductosDto;
                    CargaInicial = true;
                }
                else
                    _ProductosFiltradosDto = _ProductosDto.Where(x => x.Nombre.ToUpper().Contains(pFiltro.ToUpper())).ToList();

                dgwDatos.DataSource = _ProductosFiltradosDto;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.dgwDatos = new DataGridView();
            this.StockProductoId = new DataGridViewTextBoxColumn();
            this.Nombre = new DataGridViewTextBoxColumn();
            this.Activo = new DataGridViewCheckBoxColumn();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new Point(0, 405);
            this.pnlInferior.Size = new Size(493, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new Point(493, 0);
            this.pnlLateralDerecha.Size = new Size(2, 407);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new Size(465, 24);
            this.mLblTitulo.Text = "Productos";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new Size(493, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.Location = new Point(465, 0);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AutoGenerateColumns = false;
            this.dgwDatos.BackgroundColor = SystemColors.Window;
            this.dgwDatos.ColumnHeadersHeight = 24;
            this.dgwDatos.Columns.AddRange(new DataGridViewColumn[] { this.StockProductoId, this.Nombre, this.Activo });
            this.dgwDatos.Location = new Point(15, 40);
            this.dgwDatos.MultiSelect = false;
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.ReadOnly = true;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.Size = new Size(464, 349);
            this.dgwDatos.TabIndex = 0;
            // 
            // StockProductoId
            // 
            this.StockProductoId.DataPropertyName = "StockProductoId";
            this.StockProductoId.HeaderText = "Codigo";
            this.StockProductoId.Name = "StockProductoId";
            this.StockProductoId.ReadOnly = true;
            this.StockProductoId.Width = 80;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 280;
            // 
            // Activo
            // 
            this.Activo.DataPropertyName = "Activo";
            this.Activo.HeaderText = "Activo";
            this.Activo.Name = "Activo";
            this.Activo.ReadOnly = true;
            this.Activo.Width = 60;
            // 
            // Productos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(495, 407);
            this.Controls.Add(this.dgwDatos);
            this.Name = "Productos";
            this.Text = "Productos";
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
