/*
 * Lists products in a grid, lets the user filter them by name and opens CrearModificarProducto to
 * add one or to change one field of the selected product. The first ObtenerDatos call fills
 * _ProductosDto from the stock product service; later calls filter that cached list in memory
 * until CargaInicial is set back to false. The static FProductos property gives other code a
 * handle to the latest instance. The New and Modify buttons both open the editor as an MDI child
 * and then hide this list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using FontAwesome.Sharp;
using SollaNix.Herramientas;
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
        /// <summary>
        /// Setting this back to false makes the next ObtenerDatos call fetch from the service again
        /// instead of filtering the cached list.
        /// </summary>
        public bool CargaInicial = false;
        private readonly IStockProductoServices _ProductoServices;
        private List<ProductoBusquedaDto> _ProductosDto;
        private List<ProductoBusquedaDto> _ProductosFiltradosDto;
        private DataGridView dgwDatos;
        private DataGridViewTextBoxColumn StockProductoId;
        private DataGridViewTextBoxColumn Nombre;
        private DataGridViewCheckBoxColumn Activo;
        private IconButton fbtnNuevo;
        private IconButton fbtnModificar;
        private ComboBox cmbOpcionModificacion;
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

        /// <summary>
        /// Loading with an empty filter fetches the full list on first show.
        /// </summary>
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
                    // Both fields point to the same list until a later call replaces the filtered
                    // one with a new list.
                    _ProductosFiltradosDto = _ProductosDto;
                    CargaInicial = true;
                }
                else
                    _ProductosFiltradosDto = _ProductosDto.Where(x => x.Nombre.ToUpper().Contains(pFiltro.ToUpper())).ToList();

                // AutoGenerateColumns is false, so only the three columns whose DataPropertyName
                // matches a DTO property are shown.
                dgwDatos.DataSource = _ProductosFiltradosDto;
            }
            catch (Exception ex)
            {
                // Code 1 shows the message as an error.
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Como Paises.fbtnNuevo_Click: abre el editor para un producto nuevo y oculta la lista, que
        /// el editor vuelve a cargar y mostrar al cerrarse.
        /// </summary>
        private void fbtnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                CrearModificarProducto FrmCrearModificarProducto = new CrearModificarProducto() { Modificar = false };
                UtilFunciones.EjecutarFormHijo(MdiParent, FrmCrearModificarProducto, false);
                this.Hide();
            }
            catch (Exception ex)
            {
                // Code 3 shows the message as a warning.
                MostrarMensajes(ex.Message, 3);
            }
        }

        /// <summary>
        /// Como Paises.fbtnModificar_Click: entrega al editor el producto elegido y el dato que se
        /// modifica (1 unidad, 2 activo, 3 precio, en el orden de cmbOpcionModificacion).
        /// </summary>
        private void fbtnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgwDatos.Rows.Count > 0 && dgwDatos.CurrentRow != null)
                {
                    // Cell 0 is the StockProductoId column, the first column added to the grid.
                    string Codigo = dgwDatos.Rows[dgwDatos.CurrentRow.Index].Cells[0].Value.ToString();
                    CrearModificarProducto FrmCrearModificarProducto = new CrearModificarProducto()
                    {
                        Modificar = true,
                        _ProductoDto = _ProductoServices.ObtenerProductoPorId(Codigo),
                        OpcionesModificacion = (byte)(cmbOpcionModificacion.SelectedIndex + 1)
                    };
                    UtilFunciones.EjecutarFormHijo(MdiParent, FrmCrearModificarProducto, false);
                    this.Hide();
                }
                else
                {
                    // Reached when the grid is empty or has no current row; a missing current row
                    // gets the select-a-record message.
                    if (dgwDatos.CurrentRow == null)
                        MostrarMensajes("Debe selecionar un regsitro, por favor revise.", 3);
                    else
                        MostrarMensajes("No existen datos para modificar, por favor revise.", 3);
                }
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
            this.fbtnNuevo = new IconButton();
            this.fbtnModificar = new IconButton();
            this.cmbOpcionModificacion = new ComboBox();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new Point(0, 443);
            this.pnlInferior.Size = new Size(493, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new Point(493, 0);
            this.pnlLateralDerecha.Size = new Size(2, 445);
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
            // fbtnNuevo
            // 
            this.fbtnNuevo.BackColor = SystemColors.Window;
            this.fbtnNuevo.Cursor = Cursors.Hand;
            this.fbtnNuevo.FlatStyle = FlatStyle.Flat;
            this.fbtnNuevo.ForeColor = Color.FromArgb(45, 60, 100);
            this.fbtnNuevo.IconChar = IconChar.PlusSquare;
            this.fbtnNuevo.IconColor = Color.FromArgb(45, 60, 100);
            this.fbtnNuevo.IconSize = 22;
            this.fbtnNuevo.Location = new Point(404, 402);
            this.fbtnNuevo.Name = "fbtnNuevo";
            this.fbtnNuevo.Size = new Size(75, 26);
            this.fbtnNuevo.TabIndex = 3;
            this.fbtnNuevo.Text = "&Nuevo";
            this.fbtnNuevo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.fbtnNuevo.UseVisualStyleBackColor = false;
            this.fbtnNuevo.Click += new EventHandler(this.fbtnNuevo_Click);
            // 
            // fbtnModificar
            // 
            this.fbtnModificar.BackColor = SystemColors.Window;
            this.fbtnModificar.Cursor = Cursors.Hand;
            this.fbtnModificar.FlatStyle = FlatStyle.Flat;
            this.fbtnModificar.ForeColor = Color.FromArgb(45, 60, 100);
            this.fbtnModificar.IconChar = IconChar.Edit;
            this.fbtnModificar.IconColor = Color.FromArgb(45, 60, 100);
            this.fbtnModificar.IconSize = 22;
            this.fbtnModificar.Location = new Point(15, 402);
            this.fbtnModificar.Name = "fbtnModificar";
            this.fbtnModificar.Size = new Size(91, 26);
            this.fbtnModificar.TabIndex = 1;
            this.fbtnModificar.Text = "&Modificar";
            this.fbtnModificar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.fbtnModificar.UseVisualStyleBackColor = false;
            this.fbtnModificar.Click += new EventHandler(this.fbtnModificar_Click);
            // 
            // cmbOpcionModificacion
            // 
            this.cmbOpcionModificacion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOpcionModificacion.Items.AddRange(new object[] { "Unidad", "Activo", "Precio" });
            this.cmbOpcionModificacion.Location = new Point(112, 405);
            this.cmbOpcionModificacion.Name = "cmbOpcionModificacion";
            this.cmbOpcionModificacion.Size = new Size(100, 21);
            this.cmbOpcionModificacion.TabIndex = 2;
            this.cmbOpcionModificacion.SelectedIndex = 0;
            // 
            // Productos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(495, 445);
            this.Controls.Add(this.fbtnNuevo);
            this.Controls.Add(this.fbtnModificar);
            this.Controls.Add(this.cmbOpcionModificacion);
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
