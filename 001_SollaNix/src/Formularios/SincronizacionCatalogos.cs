/*
 * Windows Forms screen that lists catalog types in the upper grid, shows the stored entries of the
 * one clicked in the lower grid, and on Procesar downloads that catalog again through the
 * synchronization repository and saves it through the catalog repository. When the form is shown
 * it loads the catalog list, sorted by description, as the upper grid's data source. Clicking a
 * cell reads the catalog id from the row's first column and maps it to a repository query number.
 * Procesar passes the same id, as a byte, to LlenarDgwCatalogoSincronizado. The list fields hold
 * the last data fetched, and CargarGrilla displays the _ListaDatosDtos field, so callers set that
 * field before calling it.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Herramientas.Mensajes;
namespace SollaNix.Formularios
{
    public class SincronizacionCatalogos : FormBase
    {
        #region Fields

        /// <summary>
        /// Reads stored catalogs and writes synchronized ones. The generic insert takes an option
        /// number that selects the target catalog.
        /// </summary>
        private readonly ICatalogosRepositorio _CatalogosRepositorio;
        /// <summary>
        /// Downloads catalog data, passing Principal.ListaRequestDto with each request.
        /// </summary>
        private readonly ISincronizacionRepositorio _SincronizacionRepositorio;
        /// <summary>
        /// Catalog list bound to the upper grid. It stays null when the first query returns null,
        /// and Procesar is then disabled.
        /// </summary>
        private List<CatalogoSinDto> _CatalogoSinDtos;
        /// <summary>
        /// Last generic catalog downloaded in LlenarDgwCatalogoSincronizado. CargarGrilla reads
        /// this field when it fills the lower grid.
        /// </summary>
        private List<ListaDatosDto> _ListaDatosDtos;
        /// <summary>
        /// Last list read from storage for the id-and-description catalogs shown by
        /// MostrarGrillaCatalog.
        /// </summary>
        private List<ListaDatoCatDto> _ListaDatoCatDtos;
        private List<CatalogoActividadDto> _ListaActividadesDtos;
        /// <summary>
        /// Starts as an empty list in the constructor. After that, the last product/service catalog
        /// read or downloaded replaces it.
        /// </summary>
        private List<CatalogoProductoServicioDto> _ListaProductosServiciosDtos;

        private System.Windows.Forms.Label lblSucursal;
        public System.Windows.Forms.DataGridView dgwCatalogos;
        public System.Windows.Forms.DataGridView dgwCatalogoSincronizado;
        private System.Windows.Forms.Label lblCatalogoSincronizado;
        public FontAwesome.Sharp.IconButton fbtnProcesar;
        public FontAwesome.Sharp.IconButton fbtnSalir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Constructor
        public SincronizacionCatalogos()
        {
            // Controls must exist before the repositories and lists are set up, because the
            // handlers wired here use both.
            InitializeComponent();
            // Both repositories share the single Principal.HttpClient instance rather than
            // creating their own.
            _CatalogosRepositorio = new CatalogosRepositorio(Principal.HttpClient);
            _SincronizacionRepositorio = new ApiSincronizacionRepositorio(Principal.HttpClient);
            _ListaDatosDtos = new List<ListaDatosDto>();
            _ListaProductosServiciosDtos = new List<CatalogoProductoServicioDto>();
        }
        #endregion Constructor
        #region Eventos
        /// <summary>
        /// Adds nothing to the base load behaviour. Catalog data is loaded in the Shown handler
        /// instead.
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// Runs once the form is visible, so the window appears before the network call finishes.
        /// As an async void handler, its errors are caught here and shown as a message, not
        /// rethrown.
        /// </summary>
        private async void SincronizacionCatalogos_Shown(object sender, EventArgs e)
        {
            try
            {
                // Query 0 returns the list of catalog types. Its CatalogoId values are the ids
                // used by both switch statements below.
                List<CatalogoSinDto> catalogo = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoSinDto>(0, true, "", false);
                // The null-conditional keeps a null result as null, so the check below can disable
                // Procesar when nothing came back.
                var res = catalogo?.OrderBy(x => x.Descripcion).ToList();
                _CatalogoSinDtos = res;
                if (_CatalogoSinDtos == null)
                    fbtnProcesar.Enabled = false;
                else
                    dgwCatalogos.DataSource = _CatalogoSinDtos;
            }
            catch (Exception ex)
            {

                MostrarMensajes(ex.Message, 3);
            }


        }

        /// <summary>
        /// Shows what is already stored for the clicked catalog. The lower grid is cleared first,
        /// so an id with no case (for example 2 or 4) leaves it empty.
        /// </summary>
        private async void dgwCatalogos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            dgwCatalogoSincronizado.Rows.Clear();
            // Column 0 is bound to CatalogoId in InitializeComponent, so this cell holds the
            // catalog id.
            int idcatalogo = Convert.ToInt32(dgwCatalogos.CurrentRow.Cells[0].Value);
            // The grid id and the repository query number differ. For example, id 3 reads query 2,
            // id 11 reads query 15, id 15 reads query 14, and id 17 reads query 13. Keep this
            // table in step with the ids returned by query 0.
            switch (idcatalogo)
            {
                case 1:
                    _ListaActividadesDtos = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoActividadDto>(1, true, "", false);
                    // A null result leaves the lower grid empty instead of failing.
                    if (_ListaActividadesDtos != null)
                    {
                        foreach (CatalogoActividadDto item in _ListaActividadesDtos)
                        {
                            dgwCatalogoSincronizado.Rows.Add(item.CodigoCaeb, item.Descripcion);
                        }
                    }
                    break;
                case 3:
                    // Catalogs of id plus description share one path: the list is kept in
                    // _ListaDatoCatDtos and shown by MostrarGrillaCatalog.
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(2, true, "", false);
                    var resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 3);
                    break;
                case 5:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(3, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 5);
                    break;
                case 6:
                    // Legends use their own DTO, and the grid shows LeyendaId with its
                    // description.
                    List<CatalogoLeyendaDto> _ListaLeyendasDatosDtos = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoLeyendaDto>(4, true, "", false);
                    foreach (CatalogoLeyendaDto item in _ListaLeyendasDatosDtos)
                    {
                        dgwCatalogoSincronizado.Rows.Add(item.LeyendaId, item.DescripcionLeyenda);
                    }
                    break;
                case 7:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(5, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 7);
                    break;
                case 8:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(6, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 8);
                    break;
                case 9:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(7, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 9);
                    break;
                case 10:
                    // The product code is turned into a string before it goes into the first
                    // column.
                    _ListaProductosServiciosDtos = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoProductoServicioDto>(8, true, "", false);
                    foreach (CatalogoProductoServicioDto item in _ListaProductosServiciosDtos)
                    {
                        dgwCatalogoSincronizado.Rows.Add(item.codigoProducto.ToString(), item.descripcionProducto);
                    }
                    break;
                case 11:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(15, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 11);
                    break;
                case 12:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(9, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 12);
                    break;
                case 13:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(10, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 13);
                    break;
                case 14:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(11, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 14);
                    break;
                case 15:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(14, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 15);
                    break;
                case 16:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(16, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 16);
                    break;
                case 17:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(13, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 17);
                    break;
                case 18:
                    _ListaDatoCatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<ListaDatoCatDto>(12, true, "", false);
                    resp = MostrarGrillaCatalog(_ListaDatoCatDtos, 18);
                    break;
            }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 3);
            }
        }

        /// <summary>
        /// Uses the same row id as the cell click, narrowed to a byte. Convert.ToByte throws
        /// OverflowException for a value above 255, and this handler has no try/catch.
        /// </summary>
        private void fbtnProcesar_Click(object sender, EventArgs e)
        {
            LlenarDgwCatalogoSincronizado(Convert.ToByte(dgwCatalogos.CurrentRow.Cells[0].Value));
        }

        /// <summary>
        /// Only closes the form. Any fetch still in progress is not awaited here.
        /// </summary>
        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Eventos

        /// <summary>
        /// Downloads one catalog, saves it where the case requires, and lists the downloaded rows.
        /// Procesar is disabled on entry and re-enabled on both the success and the catch path, so
        /// a failure never leaves it locked.
        /// </summary>
        private async void LlenarDgwCatalogoSincronizado(byte pCatalogoId)
        {
            try
            {
                // Keeps the button off while the awaits run, so a second click cannot start an
                // overlapping sync that would also clear the grid.
                fbtnProcesar.Enabled = false;
                dgwCatalogoSincronizado.Rows.Clear();

                // Each case name comes from the comment above it. The id matches the upper grid's
                // CatalogoId, and most cases pass that same id to CargarGrilla as the insert
                // option.
                switch (pCatalogoId)
                {
                    //1--Catalogo Tipo de Actividad
                    case 1:
                        // Activities use a dedicated insert. The grid is filled only after the
                        // insert reports Success == 0, so what is shown matches what was stored.
                        _ListaActividadesDtos = await _SincronizacionRepositorio.ObtenerActividadesSinAsync(Principal.ListaRequestDto, true);
                        var res = await _CatalogosRepositorio.InsertActividadesAsync(_ListaActividadesDtos, true);
                        if (res.Success == 0)
                        {
                            foreach (CatalogoActividadDto item in _ListaActividadesDtos)
                            {
                                dgwCatalogoSincronizado.Rows.Add(item.CodigoCaeb, item.Descripcion);
                            }
                            MostrarMensajes("", 2);
                        }
                        else
                            throw new Exception(res.MensajeError);
                        break;
                    //3--Eventos significativos
                    case 3:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaEventosSignificativos(Principal.ListaRequestDto, true);
                        bool resp = await CargarGrilla(_ListaDatosDtos, 3);
                        break;
                    case 4:
                        resp = await CargarGrilla(_ListaDatosDtos, 4);
                        break;
                    //5--Habitacion
                    case 5:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaHabitacion(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 5);
                        break;
                    //6--Leyemdas
                    case 6:
                        // An empty download skips the whole block: nothing is saved, the grid
                        // stays empty and no message is shown.
                        List<LeyendasSinDto> _ListaLeyendasDatosDtos = await _SincronizacionRepositorio.ObtenerLeyendasSinAsync(Principal.ListaRequestDto, true);
                        if (_ListaLeyendasDatosDtos.Count > 0)
                        {
                            List<CatalogoLeyendaDto> listaLeyendasDatosDtos = new List<CatalogoLeyendaDto>();
                            // Legends get sequential ids in download order. The first becomes 1,
                            // the second 2, and so on, each marked active.
                            byte indice = 0;
                            foreach (LeyendasSinDto item in _ListaLeyendasDatosDtos)
                            {
                                indice += 1;
                                listaLeyendasDatosDtos.Add(new CatalogoLeyendaDto
                                {
                                    Activo = true,
                                    CodigoActividad = item.codigoActividad,
                                    DescripcionLeyenda = item.descripcionLeyenda,
                                    LeyendaId = indice,
                                });
                            }
                            // The insert stores the renumbered CatalogoLeyendaDto list, not the
                            // downloaded DTOs. The grid then shows those same ids.
                            res = await _CatalogosRepositorio.InsertLeyendasAsync(listaLeyendasDatosDtos, true);
                            if (res.Success == 0)
                            {
                                foreach (CatalogoLeyendaDto item in listaLeyendasDatosDtos)
                                {
                                    dgwCatalogoSincronizado.Rows.Add(item.LeyendaId, item.DescripcionLeyenda);
                                }
                                MostrarMensajes("", 2);
                            }
                            else
                                throw new Exception(res.MensajeError);
                        }
                        break;
                    //7--MensajeServicios
                    case 7:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaMensajes(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 7);
                        break;
                    //8--Motivos de Anulacion
                    case 8:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaMotivoAnulacion(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 8);
                        break;
                    //9--Paises
                    case 9:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaPaisOrigen(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 9);
                        break;
                    //10-Productos y Servicios
                    case 10:
                        // Products and services go through their own insert. They follow the
                        // activities pattern: display only after Success == 0, otherwise throw the
                        // repository's message.
                        _ListaProductosServiciosDtos = await _SincronizacionRepositorio.ObtenerListaProductosServiciosAsync(Principal.ListaRequestDto, true);
                        var resultado = await _CatalogosRepositorio.InsertProductosServicioAsync(_ListaProductosServiciosDtos, true);
                        if (resultado.Success == 0)
                        {
                            foreach (CatalogoProductoServicioDto item in _ListaProductosServiciosDtos)
                            {
                                dgwCatalogoSincronizado.Rows.Add(item.codigoProducto.ToString(), item.descripcionProducto);
                            }
                            MostrarMensajes("", 2);
                        }
                        else
                            throw new Exception(resultado.MensajeError);
                        break;
                    //11-Punto de Venta
                    case 11:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaPuntoVenta(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 11);
                        break;
                    //12--Tipo de Documento de Identidad
                    case 12:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaTipoDocumentoIdentidad(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 12);
                        break;
                    //13--Tipo Documentos por Sector
                    case 13:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaTipoDocumentoSector(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 13);
                        break;
                    //14--Tipo de Emision
                    case 14:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaTipoEmision(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 14);
                        break;
                    //15--Monedas
                    case 15:
                        // Currencies are only listed: there is no insert call and no success
                        // message in this case.
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaTipoMoneda(Principal.ListaRequestDto, true);
                        foreach (ListaDatosDto item in _ListaDatosDtos)
                        {
                            dgwCatalogoSincronizado.Rows.Add(item.codigoClasificador, item.descripcion);
                        }
                        break;
                    case 16:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaUnidadMedida(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 16);
                        break;
                    case 17:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaUnidadMetodoPago(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 17);
                        break;
                    case 18:
                        _ListaDatosDtos = await _SincronizacionRepositorio.ObtenerListaTipoFactura(Principal.ListaRequestDto, true);
                        resp = await CargarGrilla(_ListaDatosDtos, 18);
                        break;
                    default:
                        break;
                }
                // Reached after any case, including default, so the button comes back even for ids
                // without work.
                fbtnProcesar.Enabled = true;
            }
            catch (Exception ex)
            {

                fbtnProcesar.Enabled = true;
                // Errors from this method use a different MostrarMensajes code from the read-only
                // handlers, which pass 3.
                MostrarMensajes(ex.Message, 1);
            }



        }

        /// <summary>
        /// Turns downloaded rows into active CatalogoSinDto items, with codigoClasificador as
        /// CatalogoId and descripcion kept as is, and inserts them under option pOpciones. It
        /// returns true on success and throws on failure, so it never returns false.
        /// </summary>
        private async Task<bool> CargarGrilla(List<ListaDatosDto> pListaDatosDto, int pOpciones)
        {
            List<CatalogoSinDto> catalogos = new List<CatalogoSinDto>();
            foreach (ListaDatosDto item in pListaDatosDto)
            {
                CatalogoSinDto catalogo = new CatalogoSinDto
                {
                    Activo = true,
                    CatalogoId = item.codigoClasificador,
                    Descripcion = item.descripcion
                };
                // All rows are built before the single insert call, so the catalog is sent as one
                // batch.
                catalogos.Add(catalogo);
            }
            // The last argument is false here. The dedicated inserts for activities, legends and
            // products pass true.
            ResultadoDto res = await _CatalogosRepositorio.InsertCatalogosSiatAsync<CatalogoSinDto>(catalogos, pOpciones, false);
            if (res.Success == 0)
            {


                // Rows come from the _ListaDatosDtos field, not pListaDatosDto. Every caller
                // passes that same field, so both hold the same list.
                foreach (ListaDatosDto item in _ListaDatosDtos)
                {
                    dgwCatalogoSincronizado.Rows.Add(item.codigoClasificador, item.descripcion);
                }
                MostrarMensajes("", 2);
                return true;
            }
            else
                throw new Exception(res.MensajeError);
        }
        /// <summary>
        /// Adds each catalogoId and description pair to the lower grid. A null list adds nothing,
        /// and the method returns true either way.
        /// </summary>
        private bool MostrarGrillaCatalog(List<ListaDatoCatDto> pListaDatosDto, int pOpciones)
        {
            if (pListaDatosDto != null)
            {
                foreach (ListaDatoCatDto p in pListaDatosDto)
                {
                    dgwCatalogoSincronizado.Rows.Add(p.catalogoId, p.descripcion);
                }
            }
            return true;
        }

        /// <summary>
        /// Frees designer-created components before the base form releases its own resources.
        /// </summary>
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
        /// Builds the layout and wires the CellClick, Shown and button Click handlers. The upper
        /// grid's Codigo column binds CatalogoId, which is what the handlers read from cell 0. The
        /// lower grid is filled with Rows.Add, so values go in column order: code first, then
        /// description.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.dgwCatalogos = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwCatalogoSincronizado = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCatalogoSincronizado = new System.Windows.Forms.Label();
            this.fbtnProcesar = new FontAwesome.Sharp.IconButton();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCatalogos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCatalogoSincronizado)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 506);
            this.pnlInferior.Size = new System.Drawing.Size(575, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(575, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 508);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(547, 24);
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(575, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(547, 0);
            this.fbtnClose.TabIndex = 5;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblSucursal.Location = new System.Drawing.Point(13, 34);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(85, 13);
            this.lblSucursal.TabIndex = 49;
            this.lblSucursal.Text = "Lista Catalogos";
            // 
            // dgwCatalogos
            // 
            this.dgwCatalogos.AllowUserToAddRows = false;
            this.dgwCatalogos.AllowUserToDeleteRows = false;
            this.dgwCatalogos.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwCatalogos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwCatalogos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwCatalogos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwCatalogos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwCatalogos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwCatalogos.ColumnHeadersHeight = 24;
            this.dgwCatalogos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Descripcion});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwCatalogos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwCatalogos.EnableHeadersVisualStyles = false;
            this.dgwCatalogos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwCatalogos.Location = new System.Drawing.Point(13, 50);
            this.dgwCatalogos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwCatalogos.MultiSelect = false;
            this.dgwCatalogos.Name = "dgwCatalogos";
            this.dgwCatalogos.ReadOnly = true;
            this.dgwCatalogos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwCatalogos.RowHeadersWidth = 25;
            this.dgwCatalogos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwCatalogos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwCatalogos.ShowEditingIcon = false;
            this.dgwCatalogos.Size = new System.Drawing.Size(460, 151);
            this.dgwCatalogos.StandardTab = true;
            this.dgwCatalogos.TabIndex = 1;
            this.dgwCatalogos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwCatalogos_CellClick);
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "CatalogoId";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 5;
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 60;
            // 
            // Descripcion
            // 
            this.Descripcion.DataPropertyName = "Descripcion";
            this.Descripcion.HeaderText = "Descripcion";
            this.Descripcion.Name = "Descripcion";
            this.Descripcion.ReadOnly = true;
            this.Descripcion.Width = 360;
            // 
            // dgwCatalogoSincronizado
            // 
            this.dgwCatalogoSincronizado.AllowUserToAddRows = false;
            this.dgwCatalogoSincronizado.AllowUserToDeleteRows = false;
            this.dgwCatalogoSincronizado.AllowUserToOrderColumns = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwCatalogoSincronizado.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwCatalogoSincronizado.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwCatalogoSincronizado.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwCatalogoSincronizado.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwCatalogoSincronizado.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgwCatalogoSincronizado.ColumnHeadersHeight = 24;
            this.dgwCatalogoSincronizado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwCatalogoSincronizado.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgwCatalogoSincronizado.EnableHeadersVisualStyles = false;
            this.dgwCatalogoSincronizado.GridColor = System.Drawing.SystemColors.Window;
            this.dgwCatalogoSincronizado.Location = new System.Drawing.Point(13, 234);
            this.dgwCatalogoSincronizado.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwCatalogoSincronizado.MultiSelect = false;
            this.dgwCatalogoSincronizado.Name = "dgwCatalogoSincronizado";
            this.dgwCatalogoSincronizado.ReadOnly = true;
            this.dgwCatalogoSincronizado.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwCatalogoSincronizado.RowHeadersWidth = 25;
            this.dgwCatalogoSincronizado.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwCatalogoSincronizado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwCatalogoSincronizado.ShowEditingIcon = false;
            this.dgwCatalogoSincronizado.Size = new System.Drawing.Size(551, 218);
            this.dgwCatalogoSincronizado.StandardTab = true;
            this.dgwCatalogoSincronizado.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Codigo";
            this.dataGridViewTextBoxColumn1.HeaderText = "Codigo";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 5;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Nombre";
            this.dataGridViewTextBoxColumn2.HeaderText = "Nombre";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 450;
            // 
            // lblCatalogoSincronizado
            // 
            this.lblCatalogoSincronizado.AutoSize = true;
            this.lblCatalogoSincronizado.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.lblCatalogoSincronizado.Location = new System.Drawing.Point(12, 218);
            this.lblCatalogoSincronizado.Name = "lblCatalogoSincronizado";
            this.lblCatalogoSincronizado.Size = new System.Drawing.Size(124, 13);
            this.lblCatalogoSincronizado.TabIndex = 52;
            this.lblCatalogoSincronizado.Text = "Catalogo Sincronizado";
            // 
            // fbtnProcesar
            // 
            this.fbtnProcesar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnProcesar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnProcesar.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnProcesar.IconChar = FontAwesome.Sharp.IconChar.Check;
            this.fbtnProcesar.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnProcesar.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.fbtnProcesar.IconSize = 22;
            this.fbtnProcesar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fbtnProcesar.Location = new System.Drawing.Point(480, 50);
            this.fbtnProcesar.Margin = new System.Windows.Forms.Padding(1);
            this.fbtnProcesar.Name = "fbtnProcesar";
            this.fbtnProcesar.Size = new System.Drawing.Size(86, 26);
            this.fbtnProcesar.TabIndex = 0;
            this.fbtnProcesar.Text = "&Procesar";
            this.fbtnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnProcesar.UseVisualStyleBackColor = false;
            this.fbtnProcesar.Click += new System.EventHandler(this.fbtnProcesar_Click);
            // 
            // fbtnSalir
            // 
            this.fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(89, 107, 122);
            this.fbtnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnSalir.IconColor = System.Drawing.Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.fbtnSalir.Location = new System.Drawing.Point(252, 470);
            this.fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalir.Size = new System.Drawing.Size(73, 26);
            this.fbtnSalir.TabIndex = 3;
            this.fbtnSalir.Text = "&Salir";
            this.fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnSalir.UseVisualStyleBackColor = false;
            this.fbtnSalir.Click += new System.EventHandler(this.fbtnSalir_Click);
            // 
            // SincronizacionCatalogos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 508);
            this.Controls.Add(this.fbtnProcesar);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.lblCatalogoSincronizado);
            this.Controls.Add(this.dgwCatalogoSincronizado);
            this.Controls.Add(this.dgwCatalogos);
            this.Controls.Add(this.lblSucursal);
            this.Name = "SincronizacionCatalogos";
            this.Text = "SIncronizacionCatalogos";
            this.Shown += new System.EventHandler(this.SincronizacionCatalogos_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.dgwCatalogos, 0);
            this.Controls.SetChildIndex(this.dgwCatalogoSincronizado, 0);
            this.Controls.SetChildIndex(this.lblCatalogoSincronizado, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.fbtnProcesar, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwCatalogos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCatalogoSincronizado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
