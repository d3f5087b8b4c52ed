/*
 * A Windows Forms screen for invoicing controlled-substance sales. The constructor builds every
 * repository client over the shared Principal.HttpClient, and gives two of them an extra token.
 * When the form is shown, Facturar_Shown runs the setup in order: it loads the authorization data
 * if one applies, awaits AsignarValoresInicales, disables the date group, applies the contingency
 * title and date, and then fixes the customer. The public contingency and authorization fields are
 * read only during Shown, so the caller must set them before the form is displayed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using SollaNix.FormInterfaces;
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Models;
using Newtonsoft.Json;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using Spire.Pdf.Print;
using ThoughtWorks.QRCode.Codec;


namespace SollaNix.Formularios
{
    public partial class FacturarSustanciaControlada : FormBase, IFormInterface<StockProductosPrecioDto>, IFormAyudaBusqueda
    {
        private ISincronizacionRepositorio _ApiSincronizacionRepositorio;
        private IApiOperacionesRepositorio _ApiOperacionesRepositorio;
        /// <summary>
        /// _ApiCufdRepositorio is built with Principal.FMain.TokenSfe, while _Sfe_CufdRepositorio
        /// below has the same type but no token, so which field a call goes through decides the
        /// credentials it carries.
        /// </summary>
        private ISfe_CufdRepositorio _ApiCufdRepositorio;

        /// <summary>
        /// _Sfe_FacturaStandardRepositorio and _ApiFacturaStandardRepositorio share a type; only
        /// the second is built with Principal.TokenSistemasDto.Token.
        /// </summary>
        private ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;
        private ISfe_FacturaStandardRepositorio _ApiFacturaStandardRepositorio;
        private ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        private IConfigRepositorio _ConfigRepositorio;
        private ICatalogosRepositorio _CatalogosRepositorio;
        private IClientesRepositorio _ClientesRepositorio;
        private ISfe_HomologacionProductosServiciosRepositorio
            _HomologacionProductosServiciosRepositorio;

        private ICajerosRepositorio _CajerosRepositorio;
        private IAutorizacionVentaRepositorio _AutorizacionVentaRepositorio;
        private IClienteSustaConRepositorio _ClienteSustaConRepositorio;

        /// <summary>
        /// Set to 1 together with checking rbtCi in Facturar_Shown, and only in the branch without
        /// a prior authorization.
        /// </summary>
        private int _TipoDocumentoIdentidad;
        private int _TipoMetodoPago;
        private int _CurrentRowIndice;
        private int _NroFactura;
        private byte _TipoEmision;
        private int _CodigoExcepcion;

        private bool _CambioEstadoRadioButton;

        private CufResponseDto _CufResponseDto;

        private DateTime? _FechaHoraServidor;
        private Bitmap _LogoEmpresa;
        private decimal _TipoCambio;
        private byte _CodigoMoneda;
        private bool _ClienteConsorcioSytatia;

        private decimal _Cantidad;
        private decimal _Precio;
        private decimal _SubTotal;
        private decimal _Descuento;

        private int _CodigoSin;
        private string _Codigo;
        private string _Descripcion;
        private string _ActividadEconomica;
        private int _UnidadMedida;

        private FacturaCompraVentaRequestDto _FacturaCompraVentaRequestDto;
        private FacturaStandardDto _FacturaStandardDto;
        private FacturaStandardComercialDto _FacturaStandardComercialDto;
        private FacturaStandardCabeceraDto _FacturaStandardCabeceraDto;
        private List<FacturaStandardDetalleDto> _FacturaStandardDetalleDtos;
        private Sfe_FacturaCabeceraDto _Sfe_FacturaCabeceraDto;
        private List<Sfe_FacturaDetalleDto> _Sfe_FacturaDetalleDtos;
        private List<Sfe_FacturaDetalleDto> _Sfe_FacturaDetalleGralDiv5Dtos;

        private FacturaDto _FacturaDto;
        private CufRequestDto _CufRequestDto;
        private FacturaResponseDto _FacturaResponseDto;
        private Sfe_FacturaEmitidaDto _Sfe_FacturaEmitidaDto;

        private ClientesNroDocumentoDto _ClientesNroDocumentoDto;
        private StockProductosPrecioDto _StockProductosPrecioDto;
        private Sfe_FacturaCabeceraDto _GuardadoSfe_FacturaCabeceraDto;

        private VentaDto _VentaDto;
        private ClienteDto _ClienteDto;

        private List<StockProductosPrecioDto> _StockProductosPrecioDtos;
        private DatosCopiaDigitalDto _DatosCopiaDigitalDto;
        private List<ClienteSytatiaDto> _ClienteSytatiaDtos;
        /// <summary>
        /// Facturar_Shown replaces _AutorizacionSustaConProductoDto and
        /// _AutorizacionSustaConClaseFacturadoDto only when ConAutorizacionSustancia is true, and
        /// _NitNoUsadosSustanciaDto only when it is false; otherwise they keep the empty lists from
        /// the constructor.
        /// </summary>
        private List<AutorizacionClaseProductoDto> _AutorizacionSustaConProductoDto;
        private List<AutorizacionClaseProductoDto> _ProductoVendidoPorNitDto;
        private List<AutorizacionSustaConClaseDto> _AutorizacionSustaConClaseFacturadoDto;
        private List<ClienteSustaConDto> _NitNoUsadosSustanciaDto;

        private System.Windows.Forms.RadioButton rbtNit;
        private System.Windows.Forms.RadioButton RbtOd;
        private System.Windows.Forms.RadioButton rbtPasaporte;
        private System.Windows.Forms.RadioButton rbtCex;
        private System.Windows.Forms.RadioButton rbtCi;
        private System.Windows.Forms.GroupBox gbxTipoDocumento;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtNroDocumento;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtComplemento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRazonSocial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.GroupBox gbxTipoPago;
        private System.Windows.Forms.RadioButton rbtGiftCard;
        private System.Windows.Forms.RadioButton rbtTarjeta;
        private System.Windows.Forms.RadioButton rbtEfectivo;
        private System.Windows.Forms.DataGridView dgwDatos;
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnGrabar;
        private System.Windows.Forms.MaskedTextBox mtxtNroInicial;
        private System.Windows.Forms.GroupBox rbtNroTarjeta;
        private System.Windows.Forms.MaskedTextBox mtxtNroFinal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.GroupBox gbxFechaCotizacion;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.TextBox txtCotizacionOficial;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbtCredito;
        private FontAwesome.Sharp.IconButton fbtnBusquedaCliente;
        private System.Windows.Forms.TextBox txtNombreCliente;
        private System.Windows.Forms.TextBox txtCodigoCliente;
        private System.Windows.Forms.GroupBox gbxCliente;
        private System.Windows.Forms.ComboBox cmbSucursalesSytatia;
        private System.Windows.Forms.Label lblSucursales;
        private System.Windows.Forms.NumericUpDown nudNumeroCopias;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbtTransacionBancaria;
        private System.Windows.Forms.RadioButton rbtPagoQR;
        private System.Windows.Forms.DataGridViewButtonColumn btnProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descuento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;


        private bool facturandoImprime = false;
        private int DividirNroFacturas = 3;
        /// <summary>
        /// Of these contingency fields, Facturar_Shown reads only EsFacContingencia and
        /// FechaEmisionContingencia; all of them must be assigned before the form is shown to take
        /// effect there.
        /// </summary>
        public string CodigoCafc = "";
        public string CodigoCUFDContingencia = "";
        public string CodigoControlCUFDContingencia = "";
        public int NrofacturaContigencia = 0;
        public string FechaEmisionContingencia = "";
        public bool EsFacContingencia = false;
        /// <summary>
        /// ConAutorizacionSustancia selects the Shown path: when true, CodigoAutorizacionSustancia
        /// is passed to both authorization queries and NitSustan and RazonSocialSustan become the
        /// locked customer; when false, those three strings are not read.
        /// </summary>
        public bool ConAutorizacionSustancia = false;
        public string CodigoAutorizacionSustancia = "";
        public string NitSustan = "";
        public string RazonSocialSustan = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist before anything else
        /// touches them. Then each repository is created over the shared Principal.HttpClient, and
        /// the lists are initialized so they start empty rather than null.
        /// </summary>
        public FacturarSustanciaControlada()
        {
            InitializeComponent();

            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _CatalogosRepositorio = new CatalogosRepositorio(Principal.HttpClient);
            _ClientesRepositorio = new ClientesRepositorio(Principal.HttpClient);
            _HomologacionProductosServiciosRepositorio =
                new Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient);
            _CajerosRepositorio = new CajerosRepositorio(Principal.HttpClient);
            _AutorizacionVentaRepositorio = new AutorizacionVentaRepositorio(Principal.HttpClient);
            _ClienteSustaConRepositorio = new ClienteSustaConRepositorio(Principal.HttpClient);

            _ApiSincronizacionRepositorio = new ApiSincronizacionRepositorio(Principal.HttpClient);
            _ApiOperacionesRepositorio = new ApiOperacionesRepositorio(Principal.HttpClient);
            _ApiCufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient,
                Principal.FMain.TokenSfe);
            _ApiFacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient,
                Principal.TokenSistemasDto.Token);


            // These lists start empty so that code reading them before any load, or on a path that
            // never replaces them, gets an empty collection.
            _Sfe_FacturaDetalleDtos = new List<Sfe_FacturaDetalleDto>();
            _FacturaStandardDetalleDtos = new List<FacturaStandardDetalleDto>();
            
            _CufResponseDto = new CufResponseDto();
            _AutorizacionSustaConProductoDto = new List<AutorizacionClaseProductoDto>();
            _ProductoVendidoPorNitDto = new List<AutorizacionClaseProductoDto>();
            _AutorizacionSustaConClaseFacturadoDto = new List<AutorizacionSustaConClaseDto>();
            _NitNoUsadosSustanciaDto = new List<ClienteSustaConDto>();
            _Sfe_FacturaDetalleGralDiv5Dtos = new List<Sfe_FacturaDetalleDto>();
        }

        /// <summary>
        /// The base load logic runs before DarFormatoControlUsuario, so the control formatting is
        /// applied after whatever FormBase sets up.
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            DarFormatoControlUsuario();
        }

        /// <summary>
        /// This is an async void event handler, so no caller can observe its exceptions; the
        /// surrounding try/catch is the only place failures are reported. The form stays visible
        /// and responsive while each await is pending.
        /// </summary>
        private async void Facturar_Shown(object sender, EventArgs e)
        {
            try
            {
                // With a prior sale authorization, the products and classes already billed under
                // CodigoAutorizacionSustancia are loaded first, because AsignarValoresInicales
                // narrows the price list to the authorized products.
                if (ConAutorizacionSustancia)
                {
                    // Both queries use the same authorization code with the same true/false
                    // arguments, and their results replace the empty lists created in the
                    // constructor.
                    _AutorizacionSustaConProductoDto = await _AutorizacionVentaRepositorio.ObtenerAutorizacionProductoAsync(CodigoAutorizacionSustancia, true, false);
                    _AutorizacionSustaConClaseFacturadoDto = await _AutorizacionVentaRepositorio.ObtenerAutorizacionClaseFacturadoAsync(CodigoAutorizacionSustancia, true, false);
                }
                // The initial values are loaded before the title, date and customer fields set
                // below, so they are not overwritten by them.
                await AsignarValoresInicales();
                #region gbxFechaCotizacion

                // The date and exchange-rate group is disabled after loading, so the user cannot
                // edit dtpFecha or the quotation directly. In contingency mode the date is still
                // set in code just below.
                gbxFechaCotizacion.Enabled = false;

                #endregion

                #region Facturas de Contingencia
                //En caso de ser una factura en contingencia se cambiara el titulo a Factura Contigencia
                if (EsFacContingencia)
                {
                    mLblTitulo.Text = "Factura de Contingencia";
                    // Convert.ToDateTime parses with the current culture. A string it cannot parse
                    // throws into the catch below, after the title has already been changed.
                    dtpFecha.Value = Convert.ToDateTime(FechaEmisionContingencia);
                }
                #endregion

                // With a prior sale authorization, the customer is fixed to NitSustan and
                // RazonSocialSustan, and both boxes are locked so the invoice cannot be issued to
                // anyone else.
                if (ConAutorizacionSustancia)
                {
                    txtNroDocumento.Text = NitSustan;
                    txtRazonSocial.Text = RazonSocialSustan;
                    txtNroDocumento.Enabled = false;
                    txtRazonSocial.Enabled = false;
                }
                else
                {
                    // The result decides whether the form can be used at all. A null or empty list
                    // shows the notice with type 3 and closes the form.
                    _NitNoUsadosSustanciaDto = await _ClienteSustaConRepositorio.NitNoUsadosParaSustanciasAsync("", true, false);
                    if (_NitNoUsadosSustanciaDto != null && _NitNoUsadosSustanciaDto.Any())
                    {
                        ClienteSustaConDto DatoInicial = _NitNoUsadosSustanciaDto.First();
                    }
                    else
                    {
                        MostrarMensajes("No existe CI para emitir la Factura!!", 3);
                        // Close is called from inside the Shown handler and execution continues
                        // after it, so the two lines after this block still run on the closing
                        // form.
                        Close();
                    }

                    // The radio button and _TipoDocumentoIdentidad are set together so that the
                    // selected control and the stored document type agree.
                    rbtCi.Checked = true;
                    _TipoDocumentoIdentidad = 1;
                }
            }
            catch (Exception error)
            {
                // Any exception from an awaited call skips every remaining step. For example, a
                // failure in AsignarValoresInicales means the date group is never disabled and the
                // customer fields are left as they were.
                MostrarMensajes(error.Message, 1);
            }
        }
    }
}
