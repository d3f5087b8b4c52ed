/*
 * Main MDI window that hosts the other forms, keeps shared user, branch and invoicing settings in
 * static properties, and builds request objects from them. The constructor stores the instance in
 * FMain, which the static menu method uses to reach the side panel, and the Load handler then
 * opens Login as a child. Menu buttons collapse the side panel, close the other children and open
 * a SubMenu form after recording a parent code; logging out closes the children and reopens Login.
 * The request builders copy values from CuisDto, CufdActivoDto and the branch and sales-point
 * settings, so those must be filled in before any builder is called.
 */
using SollaNix.Herramientas;
using FontAwesome.Sharp;
using Herramientas;
using Microsoft.Win32;
using Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class Principal : Form
    {
        #region VACIABLES
        /// <summary>
        /// Side menu widths in pixels. OcultarMostrarMenuLateral switches between 35 and 200, and
        /// 200 matches the panel width set in the designer.
        /// </summary>
        public const int C_WithMenuMinimo = 35;
        public const int C_WithMenuMaximo = 200;
        /// <summary>
        /// Single shared reference to the main window, set in the constructor. The static menu
        /// method dereferences it, so that method must not run before a Principal exists.
        /// </summary>
        static Principal fMain;
        public static Principal FMain { get => fMain; set => fMain = value; }
        public static UsuarioLogueadoDto UsuarioLogueadoDto { get; set; }
        public SucursalBusquedaDto SucursalBusquedaDto { get; set; }
        public List<AccesosUsuarioDto> AccesosUsuarioDtos { get; set; }
        public List<ConfigListDto> ConfigListDtos { get; set; }
        public static List<HomologacionProductosDto> HomologacionProductosDtos { get; set; }
        public static List<HomologacionUnidadDto> HomologacionUnidadDtos { get; set; }
        /// <summary>
        /// Read by every request builder below for the CUIS code. Building a request while this is
        /// null throws a NullReferenceException.
        /// </summary>
        public static Sfe_CuisDto CuisDto { get; set; }
        public static List<Sfe_CufdDto> CufdDtos { get; set; }
        /// <summary>
        /// Source of the control code, CUFD code, branch and sales point for the regular builders.
        /// The contingency builders still take the sales point from it.
        /// </summary>
        public static Sfe_CufdDto CufdActivoDto { get; set; }
        public static List<ListaActividadesDto> ListaActividadesDtos { get; set; }
        public static SistemasImpuestosInternosDto SistemasImpuestosInternosDto { get; set; }
        public static Sfe_FirmaDigitalDto FirmaDigitalDto { get; set; }
        public static ListaRequestDto ListaRequestDto { get; set; }
        public static Sfe_TokenSistemaDto TokenSistemasDto { get; set; }
        public static Sfe_PuntoVentaDto PuntoVentaDto { get; set; }
        public static CajeroHabilitadoDto CajeroHabilitadoDto { get; set; }
        public static List<ObtenerUnidadesConProductoDto> ObtenerUnidadesConProductoDtos { get; set; }
        public static List<HomologacionUnidadDescripcionDto> HomologacionUnidadDescripcionDtos { get; set; }
        public static List<HomologacionMostrarDatosDto> HomologacionMostrarDatosDtos { get; set; }
        public static List<CatalogoLeyendaDto> CatalogoLeyendaDtos { get; set; }
        public string Token;
        public string TokenSfe;
        public string CodigoPadreMenu; //Sirve para Abrir Form SubMenu pero saber a que panel pertenecen
        public static byte WSISTEMAID { get; set; }
        public static int WCOD_AMBIENTE { get; set; }
        public static int WCOD_MODALIDAD { get; set; }
        public static string WTOKEN_SIN { get; set; }
        public static string WRAZON_SOCIAL_EMPRESA { get; set; }
        public static int WSUCURSALID { get; set; }
        public static string WNIT_EMPRESA { get; set; }
        public static string WMUNICIPIO_SUCURSAL { get; set; }
        public static string WDIRECCION_SUCURSAL { get; set; }
        public static bool WACTIVA_SFE { get; set; }
        public static string WVERSION { get; set; }
        public static int WCOD_PUNTO_VENTA { get; set; }
        public static int WSUCURSALID_SIN { get; set; }
        public static string WURL_QR { get; set; }
        public static string WDIR_COPIA_DIGITAL { get; set; }
        public static bool WFACTURA_TERCEROS_SFE { get; set; }
        public static int OpcionFacOffline = 0;
        public static int WMAIL_PUERTO { get; set; }
        public static string WURL_QR_PRUEBA { get; set; }
        public static bool WGIFCARD { get; set; }
        public static string WMAIL_DE { get; set; }
        public static string WPASSWROD_MAIL { get; set; }
        public static string WHOST_SMPT { get; set; }
        public static string WURL_WEBAPI_SFE { get; set; }
        public static string WTELEFONO_SUCURSAL { get; set; }
        public static int WCOI { get; set; }
        public static bool WCTRL_LICSUC { get; set; }
        public static bool WCTRL_LICCEN { get; set; }
        public static int WCOI_LICENCIA { get; set; }
        public static int WTIPO_EMPRESA { get; set; }
        public static bool WL_IMPRESORA_POS { get; set; }
        public static bool WL_FACTURA_OFFILINE { get; set; }
        public static int WN_TIMEOUTHILO { get; set; }
        public static bool WEDIT_PRECIO { get; set; }
        public static bool WEDIT_TOTAL { get; set; }
        public static bool WEDIT_NOMBRE_PROD { get; set; }
        public static bool WIMP_NOTA_REMISION { get; set; }
        public static string WCLIENTE_CONTADO { get; set; }
        public static bool WL_CLIE_PRECIO { get; set; }
        public static bool WL_VERIF_ITMSRV { get; set; }
        public static bool WSUSTAN_CONTROLADA { get; set; }
        public static int CodigoRegistroEvento { get; set; }
        public static string CodigoRecepcionPaquete { get; set; }
        /// <summary>
        /// Assigned in Principal_Load, all to (45, 60, 100), the same value the designer uses for
        /// fore colors.
        /// </summary>
        public Color ColorPrimario;
        public Color ColorSecundario;
        public Color ColorTerciario;
        public Color ColorCuarto;
        /// <summary>
        /// Win32 imports from user32 for releasing mouse capture and sending a window message to a
        /// handle.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hwnd, int wmsg, int wparam, int lparam);
        public static HttpClient HttpClient { get; set; }
        #endregion
        #region FORMS
        /// <summary>
        /// Reading Handle forces the window handle to exist, so Screen.FromHandle can find the
        /// monitor. MaximizedBounds is then limited to that monitor's working area, so the
        /// maximized window (the designer sets WindowState to Maximized) stops short of the
        /// taskbar.
        /// </summary>
        public Principal()
        {
            InitializeComponent();
            // Published only after InitializeComponent, so controls such as pnlMenu already exist
            // whenever static code reaches them through FMain.
            FMain = this;
            //Configurar tamaño al maximizar
            MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
        }
        /// <summary>
        /// Sets the three colors, recolors the MDI client area, then opens Login as an MDI child
        /// through UtilFunciones.
        /// </summary>
        private void Principal_Load(object sender, EventArgs e)
        {
            ColorPrimario = Color.FromArgb(45, 60, 100);
            ColorSecundario = Color.FromArgb(45, 60, 100);
            ColorTerciario = Color.FromArgb(45, 60, 100);
            ColorFondoMdi();
            Login frmLogin = new Login();
            UtilFunciones.EjecutarFormHijo(this, frmLogin);
        }
        private void fbtnMostrarOcultarMenu_Click(object sender, EventArgs e)
        {
            OcultarMostrarMenuLateral();
        }
        /// <summary>
        /// The logout order is: clear the status text, close every child except Login (empty
        /// filter), hide the side menu, then show a new Login child.
        /// </summary>
        private void fbtnCerrarSesion_Click(object sender, EventArgs e)
        {
            //Limpiar texto status-Strip
            Principal.FMain.toolStripStatusLabel.Text = "";
            CerrarFormulariosHijos();
            pnlMenu.Visible = false;
            Login frmLogin = new Login();
            UtilFunciones.EjecutarFormHijo(this, frmLogin);
        }
        /// <summary>
        /// The second argument becomes CodigoPadreMenu: Configuraciones passes "1" and Ventas
        /// passes "4".
        /// </summary>
        private void fbtnConfiguraciones_Click(object sender, EventArgs e)
        {
            AbrirFormularioSubMenu("Configuraciones", "1");
        }
        private void fbtnVentas_Click(object sender, EventArgs e)
        {
            AbrirFormularioSubMenu("Ventas", "4");
        }
        #endregion
        #region MÉTODOS
        /// <summary>
        /// Toggles only on an exact match with the maximum. For example, a width of 200 becomes 35,
        /// while 35 or any other width becomes 200.
        /// </summary>
        public static void OcultarMostrarMenuLateral()
        {
            if (FMain.pnlMenu.Width == C_WithMenuMaximo)
            {
                FMain.pnlMenu.Width = Principal.C_WithMenuMinimo;
            }
            else
                FMain.pnlMenu.Width = Principal.C_WithMenuMaximo;
        }
        /// <summary>
        /// Collapses the menu to 35 pixels, closes the children of other sections, records the
        /// parent code and opens a SubMenu tagged with the section name.
        /// </summary>
        private void AbrirFormularioSubMenu(string pFormulario, string pCodigoPadre)
        {
            //Minimizar Menu
            FMain.pnlMenu.Width = C_WithMenuMinimo;

            // Children whose Tag equals pFormulario survive, so reopening the same section keeps
            // its forms while the forms of other sections close.
            CerrarFormulariosHijos(pFormulario);
            // Set before OpenForm, so the value is already in place when the SubMenu form is
            // created.
            CodigoPadreMenu = pCodigoPadre;
            UtilFunciones.OpenForm(typeof(SubMenu), pFormulario);
        }
        /// <summary>
        /// Login is never closed. With the default empty filter every other child closes. With a
        /// filter such as "Ventas", a child tagged "Ventas" stays open, while children tagged
        /// "Configuraciones" or with a null Tag close.
        /// </summary>
        public void CerrarFormulariosHijos(string pFormulario = "")
        {
            foreach (var child in MdiChildren)
            {
                if (child.Name != "Login" && ((child.Tag == null || child.Tag.ToString() != pFormulario) || pFormulario == ""))
                    child.Close();
            }
        }
        /// <summary>
        /// Sends a request to a fixed HTTPS address and reports true if any response arrives.
        /// GetResponse blocks until it answers or fails, and any exception returns false, including
        /// a timeout, a failed name lookup or an HTTP error status that GetResponse raises as a
        /// WebException.
        /// </summary>
        public async static Task<bool> VerificarConexionInternet()
        {
            //Ejecuta el método de verificación de internet y retorn true o false
            Uri Url = new Uri("https://www.google.com/");
            WebRequest WebRequest;
            WebResponse objetoResp;
            WebRequest = WebRequest.Create(Url);
            try
            {
                objetoResp = WebRequest.GetResponse();
                // The response is closed at once because only its arrival matters, and closing it
                // releases the connection.
                objetoResp.Close();
                return true;
                //ejecuta proceso exitoso
            }
            catch (Exception)
            {
                //ejecuta proceso sin conexión
                return false;
            }
        }
        /// <summary>
        /// IsMdiContainer adds an MdiClient to Controls. Every other control, such as pnlMenu or
        /// statusStrip, fails the cast and is skipped by the empty catch, so only the MdiClient
        /// gets the window background color.
        /// </summary>
        private void ColorFondoMdi()
        {
            //Foreach para seleccione de manera individual diferentes controles
            foreach (Control control in Controls)
            {
                try//Excepción de casteo
                {
                    //Convierte control generico en MdiClient
                    MdiClient mdiClient = (MdiClient)(object)control;
                    mdiClient.BackColor = SystemColors.Window;
                }
                catch (InvalidCastException)
                {
                }
            }
        }
        /// <summary>
        /// Unlike the other builders, this stores its result in the static ListaRequestDto instead
        /// of returning it. The sales point comes from WCOD_PUNTO_VENTA and the CUIS from CuisDto,
        /// which must already be set.
        /// </summary>
        public static void ObtenerListaRequestDto()
        {
            ListaRequestDto = new ListaRequestDto
            {
                codigoPuntoVenta = WCOD_PUNTO_VENTA,
                codigoSucursal = WSUCURSALID_SIN,
                cuis = Principal.CuisDto.CodigoCuis,
            };
        }
        /// <summary>
        /// Here the sales point is taken from CuisDto.PuntoVentaId, while ObtenerCuisRequest and
        /// ObtenerListaRequestDto use WCOD_PUNTO_VENTA. The branch is WSUCURSALID_SIN rather than
        /// WSUCURSALID.
        /// </summary>
        public static CufdRequestDto ObtenerCufdRequest()
        {
            CufdRequestDto cufdRequestDto = new CufdRequestDto
            {
                cuis = Principal.CuisDto.CodigoCuis,
                codigoPuntoVenta = Principal.CuisDto.PuntoVentaId,
                codigoSucursal = Principal.WSUCURSALID_SIN
            };
            return cufdRequestDto;
        }
        /// <summary>
        /// Needs neither CuisDto nor CufdActivoDto, only the two static settings, so it can be
        /// built before a CUIS has been loaded.
        /// </summary>
        public static CuisRequestDto ObtenerCuisRequest()
        {
            CuisRequestDto cuisRequestDto = new CuisRequestDto
            {
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = Principal.WSUCURSALID_SIN
            };
            return cuisRequestDto;
        }
        /// <summary>
        /// Combines the caller's invoice number, emission type and date (formatted by
        /// FechaToStringIso3) with the branch, sales point and control code of the active CUFD, so
        /// CufdActivoDto must be non-null. The branch here is CufdActivoDto.CodigoSucursal, not
        /// WSUCURSALID_SIN.
        /// </summary>
        public static CufRequestDto ObtenerCufRequest(DateTime? pFecha, int pNroFactura, int pTipoEmision)
        {
            CufRequestDto cufRequestDto = new CufRequestDto
            {
                FechaEnvio = global::Herramientas.Funciones.FechaToStringIso3(pFecha),
                CodigoSucursal = Principal.CufdActivoDto.CodigoSucursal,
                CodigoPuntoVenta = Principal.CufdActivoDto.PuntoVentaId,
                NumeroFactura = pNroFactura,
                CodigoControl = Principal.CufdActivoDto.CodigoControl,
                CodigoEmision = pTipoEmision
            };
            return cufRequestDto;
        }
        /// <summary>
        /// Contingency variant: the date string is passed through without formatting and the
        /// control code comes from the caller, so it need not be the active CUFD's code. The branch
        /// and sales point are still read from CufdActivoDto.
        /// </summary>
        public static CufRequestDto ObtenerCufContingenciaRequest(string pFecha, int pNroFactura, int pTipoEmision, string pCodigoControl)
        {
            CufRequestDto cufRequestDto = new CufRequestDto
            {
                FechaEnvio = pFecha,
                CodigoSucursal = Principal.CufdActivoDto.CodigoSucursal,
                CodigoPuntoVenta = Principal.CufdActivoDto.PuntoVentaId,
                NumeroFactura = pNroFactura,
                CodigoControl = pCodigoControl,
                CodigoEmision = pTipoEmision
            };
            return cufRequestDto;
        }
        /// <summary>
        /// The branch comes from WSUCURSALID_SIN, while the sales point, control code and CUFD come
        /// from CufdActivoDto, so both the CUIS and the active CUFD must be loaded. pFecha is
        /// formatted the same way as in ObtenerCufRequest.
        /// </summary>
        public static FacturaCompraVentaRequestDto ObtenerFacturaCompraVentaRequest(FacturaDto pFacturaDto, int pTipoEmision, DateTime? pFecha)
        {
            FacturaCompraVentaRequestDto facturaCompraVentaRequestDto = new FacturaCompraVentaRequestDto
            {
                codigoControl = Principal.CufdActivoDto.CodigoControl,
                codigoEmision = pTipoEmision,
                codigoPuntoVenta = Principal.CufdActivoDto.PuntoVentaId,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                cuis = Principal.CuisDto.CodigoCuis,
                factura = pFacturaDto,
                fechaEnvio = global::Herramientas.Funciones.FechaToStringIso3(pFecha),
            };
            return facturaCompraVentaRequestDto;
        }
        /// <summary>
        /// Like ObtenerFacturaCompraVentaRequest, but the caller supplies the control code, the
        /// CUFD code and an already formatted date. Only the sales point is still read from
        /// CufdActivoDto.
        /// </summary>
        public static FacturaCompraVentaRequestDto ObtenerFacturaCompraVentaContingenciaRequest(FacturaDto pFacturaDto, int pTipoEmision, string pFecha, string pCodigoControl, string pCodigoCufd)
        {
            FacturaCompraVentaRequestDto facturaCompraVentaRequestDto = new FacturaCompraVentaRequestDto
            {
                codigoControl = pCodigoControl,
                codigoEmision = pTipoEmision,
                codigoPuntoVenta = Principal.CufdActivoDto.PuntoVentaId,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                cufd = pCodigoCufd,
                cuis = Principal.CuisDto.CodigoCuis,
                factura = pFacturaDto,
                fechaEnvio = pFecha,
            };
            return facturaCompraVentaRequestDto;
        }
        /// <summary>
        /// Same fields and sources as ObtenerFacturaCompraVentaRequest, with the note payload
        /// placed in notaCreditoDebito instead of factura.
        /// </summary>
        public static NotaCreditoDebitoRequestDto ObtenerNotaCreditoDebitoRequest(NotaCredDebDto pNotaCredDebDto, int pTipoEmision, DateTime? pFecha)
        {
            NotaCreditoDebitoRequestDto pNotaCreditoDebito = new NotaCreditoDebitoRequestDto
            {
                codigoControl = Principal.CufdActivoDto.CodigoControl,
                codigoEmision = pTipoEmision,
                codigoPuntoVenta = Principal.CufdActivoDto.PuntoVentaId,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                cuis = Principal.CuisDto.CodigoCuis,
                notaCreditoDebito = pNotaCredDebDto,
                fechaEnvio = global::Herramientas.Funciones.FechaToStringIso3(pFecha),
            };
            return pNotaCreditoDebito;
        }
        #endregion
    }

}
