/*
 * Builds and emits one electronic sales invoice at a time from a form that collects the buyer's
 * identity, the payment method and the product lines in dgwDatos. Facturar_Shown loads defaults,
 * the cached price list and the cashier, CUFD and signature checks; grid events then fill lines
 * from that list or the picker dialog, recompute each line and keep txtTotal equal to the sum of
 * line totals. fbtnGrabar_Click validates the form, chooses the emission type from the online time
 * service or the local server clock, takes the invoice number from a CUFD update, gets a CUF and
 * fills two DTO sets in a fixed order through shared private fields. It then generates XML, stores
 * the invoice, sends it under a WaitWindow, records the result, and prints and e-mails it.
 * Contingency mode is driven by the public fields, which the opener sets before the form is shown.
 */
using SollaNix.FormInterfaces;
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using Herramientas;
using Microsoft.Win32;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class Facturar : FormBase, IFormInterface<StockProductosPrecioDto>, IFormAyudaBusqueda
    {
        private ISincronizacionRepositorio _ApiSincronizacionRepositorio;
        private IApiOperacionesRepositorio _ApiOperacionesRepositorio;
        /// <summary>
        /// _ApiCufdRepositorio and _Sfe_CufdRepositorio share one interface but are built
        /// differently: the first gets Principal.FMain.TokenSfe and requests new CUFDs in
        /// ObtieneCufd, the second has no token and reads, updates and inserts the stored CUFD.
        /// </summary>
        private ISfe_CufdRepositorio _ApiCufdRepositorio;
        /// <summary>
        /// Same split for invoices: this instance, built without a token, stores the commercial
        /// record and the emitted invoice, while _ApiFacturaStandardRepositorio carries
        /// Principal.TokenSistemasDto.Token and is used for ObtenerCufAsync, GenerarXmlAsync and
        /// RecepcionApiAsync.
        /// </summary>
        private ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;
        private ISfe_FacturaStandardRepositorio _ApiFacturaStandardRepositorio;
        private ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        private IConfigRepositorio _ConfigRepositorio;
        private ICatalogosRepositorio _CatalogosRepositorio;
        private IClientesRepositorio _ClientesRepositorio;
        private ISfe_HomologacionProductosServiciosRepositorio _HomologacionProductosServiciosRepositorio;
        private ICajerosRepositorio _CajerosRepositorio;
        /// <summary>
        /// Identity document code written into both invoice headers: 1 CI, 2 CEX, 3 Pasaporte, 4
        /// Od, 5 NIT, set in EventoChechedChanged. It starts at 5 in AsignarValoresInicales,
        /// matching rbtNit being checked by default in the designer, and VerificaDocumentoIdentidad
        /// also sets it.
        /// </summary>
        private int _TipoDocumentoIdentidad;
        /// <summary>
        /// Payment code set by rbtEfectivo_Click: 1 cash, 2 card, 27 gift card, 6 credit, 8 QR, 7
        /// bank transfer. It starts at 1 to match rbtEfectivo being checked by default, and the
        /// header builders decide card number, gift card amount and receivable amount from it.
        /// </summary>
        private int _TipoMetodoPago;
        private int _CurrentRowIndice;
        private int _NroFactura;
        /// <summary>
        /// 1 when the online time service answered with transaccion true, 2 for a CAFC contingency
        /// invoice or an offline fallback. It decides whether the CUF is requested for online or
        /// offline emission and whether EnviadoSin is stored as true; _CodigoExcepcion is set
        /// alongside it.
        /// </summary>
        private byte _TipoEmision;
        private int _CodigoExcepcion;
        /// <summary>
        /// Raised only by rbtNit_Click and cleared at the start of EventoChechedChanged, so the
        /// radio-button side effects there run once per click.
        /// </summary>
        private bool _CambioEstadoRadioButton;
        private CufResponseDto _CufResponseDto;
        /// <summary>
        /// Nullable because it is only known after fbtnGrabar_Click has asked the time service or
        /// fallen back to the SQL clock; later code reads .Value, so it must be assigned first.
        /// </summary>
        private DateTime? _FechaHoraServidor;
        private Bitmap _LogoEmpresa;
        private decimal _TipoCambio;
        private byte _CodigoMoneda;
        private bool _ClienteConsorcioSytatia;
        /// <summary>
        /// Per-line scratch values, together with the fields below down to _UnidadMedida.
        /// AsignarValoresFacturaDetalle overwrites all of them for each grid row, and the caller
        /// copies them into a detail DTO right away, so they never hold more than one row.
        /// </summary>
        private decimal _Cantidad;
        private decimal _Precio;
        private decimal _SubTotal;
        private decimal _Descuento;
        private int _CodigoSin;
        private string _Codigo;
        private string _Descripcion;
        private string _ActividadEconomica;
        private int _UnidadMedida;
        /// <summary>
        /// Built by LLenarDatosFacturaRequest and passed to GenerarXmlAsync and RecepcionApiAsync.
        /// </summary>
        private FacturaCompraVentaRequestDto _FacturaCompraVentaRequestDto;
        private FacturaStandardDto _FacturaStandardDto;
        private FacturaStandardComercialDto _FacturaStandardComercialDto;
        private FacturaStandardCabeceraDto _FacturaStandardCabeceraDto;
        private List<FacturaStandardDetalleDto> _FacturaStandardDetalleDtos;
        /// <summary>
        /// Local invoice header built by LLenarDatosComercialSql; printing, the QR string and
        /// ObtenerDatosRegistroVenta read fechaEmision, cuf and nitEmisor from it after the invoice
        /// is stored.
        /// </summary>
        private Sfe_FacturaCabeceraDto _Sfe_FacturaCabeceraDto;
        private List<Sfe_FacturaDetalleDto> _Sfe_FacturaDetalleDtos;
        private FacturaDto _FacturaDto;
        private CufRequestDto _CufRequestDto;
        private FacturaResponseDto _FacturaResponseDto;
        private Sfe_FacturaEmitidaDto _Sfe_FacturaEmitidaDto;
        private ClientesNroDocumentoDto _ClientesNroDocumentoDto;
        private StockProductosPrecioDto _StockProductosPrecioDto;
        /// <summary>
        /// Header returned by InsertComercialAsync; its facturaCabeceraId links the emitted invoice
        /// record, and its cuf and fechaEmision fill the placeholder response when no reply
        /// arrives.
        /// </summary>
        private Sfe_FacturaCabeceraDto _GuardadoSfe_FacturaCabeceraDto;
        private VentaDto _VentaDto;
        private ClienteDto _ClienteDto;
        private List<StockProductosPrecioDto> _StockProductosPrecioDtos;


        //VARIABLES GLOBALES FACTURA CONTIGENCIAS
        public string CodigoCafc = "";
        /// <summary>
        /// The contingency fields are set by the code that opens the form. A non-empty CodigoCafc
        /// makes fbtnGrabar_Click use emission type 2, NrofacturaContigencia and
        /// FechaEmisionContingencia. EsFacContingencia switches the title, the CUF and request
        /// builders, the printing path, and closes the form after one attempt.
        /// </summary>
        public string CodigoCUFDContingencia = "";
        public string CodigoControlCUFDContingencia = "";
        public int NrofacturaContigencia = 0;
        public string FechaEmisionContingencia = "";
        public bool EsFacContingencia = false;
        private DatosCopiaDigitalDto _DatosCopiaDigitalDto;
        private List<ClienteSytatiaDto> _ClienteSytatiaDtos;
        private VentaConsorcioSytatiaDto _VentaConsorcioSytatiaDto;

        /// <summary>
        /// Every repository shares Principal.HttpClient. Two constructors read tokens from
        /// Principal (FMain.TokenSfe and TokenSistemasDto.Token), so these must exist before the
        /// form is created. The detail lists made here are cleared and refilled for each invoice
        /// instead of being recreated.
        /// </summary>
        public Facturar()
        {
            InitializeComponent();
            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _CatalogosRepositorio = new CatalogosRepositorio(Principal.HttpClient);
            _ClientesRepositorio = new ClientesRepositorio(Principal.HttpClient);
            _HomologacionProductosServiciosRepositorio = new Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient);
            _CajerosRepositorio = new CajerosRepositorio(Principal.HttpClient);
            _ApiSincronizacionRepositorio = new ApiSincronizacionRepositorio(Principal.HttpClient);
            _ApiOperacionesRepositorio = new ApiOperacionesRepositorio(Principal.HttpClient);
            _ApiCufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);
            _ApiFacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient, Principal.TokenSistemasDto.Token);
            _Sfe_FacturaDetalleDtos = new List<Sfe_FacturaDetalleDto>();
            _FacturaStandardDetalleDtos = new List<FacturaStandardDetalleDto>();
            _CufResponseDto = new CufResponseDto();
        }

        /// <summary>
        /// Runs before Shown, so the fixed quote text and the optional QR and bank-transfer buttons
        /// are in place before the async setup in Facturar_Shown starts.
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            DarFormatoControlUsuario();
        }

        /// <summary>
        /// Async setup is kept here rather than in Load so the window is already visible while the
        /// server calls run; any exception from them or from parsing the contingency date ends up
        /// in one error message.
        /// </summary>
        private async void Facturar_Shown(object sender, EventArgs e)
        {
            try
            {
                await AsignarValoresInicales();
                gbxFechaCotizacion.Enabled = false;
                // For this company code the card and gift-card options and the card-number box are
                // disabled, leaving the other payment methods.
                if (Principal.WCOI == 155)
                {
                    rbtGiftCard.Enabled = false;
                    rbtTarjeta.Enabled = false;
                    rbtNroTarjeta.Enabled = false;
                }
                // Convert.ToDateTime throws when FechaEmisionContingencia cannot be parsed as a
                // date; that exception is caught below and shown as a message.
                if(EsFacContingencia)
                {
                    mLblTitulo.Text = "Factura de Contingencia";
                    dtpFecha.Value = Convert.ToDateTime(FechaEmisionContingencia);
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Emits one invoice. Steps in order: cashier recheck, form validation, choice of emission
        /// type and time, same-day check, CUFD update for the number, CUF, both DTO sets, XML,
        /// local insert, send, result handling, print, e-mail. fbtnGrabar is disabled during the
        /// awaits to block a second click and is re-enabled on every exit, including the finally
        /// block.
        /// </summary>
        private async void fbtnGrabar_Click(object sender, EventArgs e)
        {
            // Clearing the cached cashier makes CajeroHabilitado query the server again, so a
            // cashier who lost the habilitation since the form opened is caught here and the form
            // closes.
            Principal.CajeroHabilitadoDto = null;
            var habilitado = await CajeroHabilitado(Principal.UsuarioLogueadoDto.UsuarioId);
            if (!habilitado)
            {
                MostrarMensajes("Usted no esta habilitado como Cajero, por favor revise.", 3);
                this.Close();
                return;
            }
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                if (item.Cells[1].Value is null)
                    continue;
                if (item.Cells[1].Value.ToString() == "")
                {
                    var cod = item.Cells["Codigo"].Value.ToString();
                }
            }
            // Checks run left to right and stop at the first failure, each showing its own
            // message; nothing has been sent or stored yet, so returning here has no side effects.
            if (!ValidarNroTarjeta() || !ValidarCamposParaFactura() || !ValidarArticulosDuplicados())
                return;
            try
            {
                #region VERIFICAR_FECHA_CUFD
                // The SQL server clock is read first because it is the fallback emission time in
                // the offline paths and the reference day for the date check that follows.
                var fechaServidorSql = await _ConfigRepositorio.GetFechaServidorAsync(true);
                try
                {
                    fbtnGrabar.Enabled = false;
                    // VerificaNit also stores the buyer's document record; a false result means it
                    // already showed an error, so the button is re-enabled and nothing else runs.
                    var verificaNit = await VerificaNit();
                    if (!verificaNit)
                    {
                        fbtnGrabar.Enabled = true;
                        return;
                    }
                    // A CAFC code means a contingency invoice: emission type 2 with exception code
                    // 0, and the emission time taken from FechaEmisionContingencia instead of any
                    // clock.
                    if (!string.IsNullOrEmpty(CodigoCafc))
                    {
                        _TipoEmision = 2;
                        _CodigoExcepcion = 0;
                        _FechaHoraServidor = Convert.ToDateTime(FechaEmisionContingencia);
                    }
                    else
                    {
                        // Online case: a successful reply gives emission type 1 and uses the
                        // service's time. A reply with transaccion false either falls back to
                        // offline emission when WL_FACTURA_OFFILINE is set, or shows the first
                        // message of mensajesList and stops.
                        FechaHoraResponseDto responsefecha = await _ApiSincronizacionRepositorio.ObtenerFechaHora(Principal.ListaRequestDto, true);
                        if (responsefecha != null && responsefecha.transaccion)
                        {
                            _TipoEmision = 1;
                            _CodigoExcepcion = 0;
                            _FechaHoraServidor = responsefecha.fechaHora;
                        }
                        else
                        {
                            if (Principal.WL_FACTURA_OFFILINE)
                            {
                                if (responsefecha != null && !(responsefecha.transaccion))
                                {
                                    _TipoEmision = 2;
                                    _CodigoExcepcion = 1;
                                    _FechaHoraServidor = fechaServidorSql.FechaHora;
                                }
                            }
                            else
                            {
                                if (responsefecha != null && !(responsefecha.transaccion))
                                {
                                    MostrarMensajes(responsefecha.mensajesList[0].descripcion, 1);
                                    fbtnGrabar.Enabled = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // When the time service call throws, emission type 2 with exception code 1 is
                    // chosen; if offline invoicing is off the error is rethrown to the outer
                    // catch, otherwise the SQL server time is used.
                    _TipoEmision = 2;
                    _CodigoExcepcion = 1;
                    if (!Principal.WL_FACTURA_OFFILINE)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                    _FechaHoraServidor = fechaServidorSql.FechaHora;
                }
                // For contingency emission the SQL reference time is replaced by the contingency
                // time, so the same-day check below compares the contingency date with itself and
                // passes.
                if(EsFacContingencia && _TipoEmision == 2) 
                    fechaServidorSql.FechaHora = _FechaHoraServidor.Value;
                // Refuses to emit when the chosen emission day is earlier than the SQL server's
                // day, e.g. when the time service reports the previous day while the database is
                // already on the next.
                if (_FechaHoraServidor.Value.Date >= fechaServidorSql.FechaHora.Date)
                {
                    #endregion VERIFICAR_FECHA_CUFD
                    // Whatever the update returns supplies NroFacturaActual, the invoice number
                    // for non-CAFC invoices; when no CUFD is active an empty Sfe_CufdDto is sent
                    // instead.
                    var cufd = Principal.CufdActivoDto == null
                        ? await _Sfe_CufdRepositorio.UpdateAsync(new Sfe_CufdDto(), 5, true)
                        : await _Sfe_CufdRepositorio.UpdateAsync(Principal.CufdActivoDto, 5, true);

                    if (!string.IsNullOrEmpty(CodigoCafc))
                    {
                        _NroFactura = NrofacturaContigencia;
                    }
                    else
                    {
                        _NroFactura = cufd.NroFacturaActual;
                    }
                    // Contingency invoices build the CUF request from the contingency date and
                    // CodigoControlCUFDContingencia; normal ones use _FechaHoraServidor.
                    // _CufRequestDto.FechaEnvio later becomes fechaEmision in both headers.
                    if (EsFacContingencia)
                        _CufRequestDto = Principal.ObtenerCufContingenciaRequest(FechaEmisionContingencia, _NroFactura, _TipoEmision, CodigoControlCUFDContingencia);
                    else
                        _CufRequestDto = Principal.ObtenerCufRequest(_FechaHoraServidor, _NroFactura, _TipoEmision);
                    // Must come before the two fill methods, which read _CufResponseDto.codigoCuf
                    // and _CufRequestDto. LLenarDatosComercialSql runs first because
                    // LLenarDatosFacturaRequest only builds the request sent to GenerarXmlAsync.
                    _CufResponseDto = await _ApiFacturaStandardRepositorio.ObtenerCufAsync(_CufRequestDto, true);
                    LLenarDatosComercialSql();
                    LLenarDatosFacturaRequest();
                    var xml = await _ApiFacturaStandardRepositorio.GenerarXmlAsync(_FacturaCompraVentaRequestDto, true);
                    // When XML generation reports transaction false, an empty string is stored and
                    // the invoice is still saved and sent.
                    _FacturaStandardComercialDto.Sfe_FacturaEmitidaDto.xml = xml.transaction ? xml.xml : "";
                    // The invoice is stored locally before sending, so a local record and its
                    // facturaCabeceraId exist even when the send fails or times out.
                    _GuardadoSfe_FacturaCabeceraDto = await _Sfe_FacturaStandardRepositorio.InsertComercialAsync(_FacturaStandardComercialDto, true);
                    // EnviarFacturaSin is run by the WaitWindow dialog, with MaxSegundos taken
                    // from WN_TIMEOUTHILO; the send result is read from _FacturaResponseDto once
                    // the dialog closes.
                    using (var frm = new WaitWindow(EnviarFacturaSin))
                    {
                        frm.MaxSegundos = Principal.WN_TIMEOUTHILO;
                        frm.ShowDialog(this);
                        // For online emission with no reply, a placeholder response marked
                        // correcto with codigoResultado -3 is built from the stored header's cuf
                        // and fechaEmision. The invoice is then printed and recorded as if
                        // accepted, and the warning at the end tells the user to check it.
                        if (_FacturaResponseDto == null && _TipoEmision == 1)
                        {
                            var datoAdicional = new DatoAdicionalCorrectoDto
                            {
                                codigoRecepcion = "",
                                cuf = _GuardadoSfe_FacturaCabeceraDto.cuf,
                                fechaEnviada = _GuardadoSfe_FacturaCabeceraDto.fechaEmision,
                                xml = ""
                            };
                            _FacturaResponseDto = new FacturaResponseDto { datoAdicional = JsonConvert.SerializeObject(datoAdicional), codigoResultado = -3, correcto = true, notificacion = "El servidor de Impuestos Nacionales no respondio \n Verifique que la factura este en Impuestos Nacionales", tipoNotificacion = "Advertencia" };
                        }
                    }
                    if (_FacturaResponseDto != null && _FacturaResponseDto.correcto)
                    {
                        // datoAdicional holds JSON for DatoAdicionalCorrectoDto; its
                        // codigoRecepcion goes to the emitted-invoice record, which is empty in
                        // the placeholder case.
                        var dato = _FacturaResponseDto.datoAdicional.ToString();
                        var datos = JsonConvert.DeserializeObject<DatoAdicionalCorrectoDto>(dato);
                        _Sfe_FacturaEmitidaDto.CodigoRecepcion = datos.codigoRecepcion;
                        _Sfe_FacturaEmitidaDto.FacturaCabeceraId = _GuardadoSfe_FacturaCabeceraDto.facturaCabeceraId;
                        // Only emission type 1 is marked as sent; offline and contingency invoices
                        // are stored with EnviadoSin false.
                        _Sfe_FacturaEmitidaDto.EnviadoSin = _TipoEmision == 1 ? true : false;
                        ObtenerDatosRegistroVenta();
                        // ObtenerDatosRegistroVenta has just wrapped _Sfe_FacturaEmitidaDto, now
                        // carrying the reception code and the stored header id, into _VentaDto for
                        // this insert.
                        var resultado = await _Sfe_FacturaStandardRepositorio.InsertFacturasEmitidasAsync(_VentaDto, true);
                        #region IMPRIMIR-FACTURA
                        //PARA LAS FACTURAS DE CONTIGENCIA
                        
                        if (EsFacContingencia)
                        {
                            // Contingency invoices get an empty file path, QR path and QR string,
                            // and are printed through the manual POS layout instead of the PDF or
                            // POS copy flow below.
                            _DatosCopiaDigitalDto = new DatosCopiaDigitalDto()
                            {
                                pathArchivo = "",
                                rutaArchivoQR = "",
                                fechaEmision = _Sfe_FacturaCabeceraDto.fechaEmision,
                                nitEmisor = Principal.WNIT_EMPRESA,
                                tipoEmision = _TipoEmision,
                                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                                HomologacionMostrarDatosDtos = Principal.HomologacionMostrarDatosDtos,
                                cadenaQr = "",
                                ciudadSucursal = Principal.WMUNICIPIO_SUCURSAL,
                                codigoSucursal = Principal.WSUCURSALID_SIN,
                                DireccionSucursal = Principal.WDIRECCION_SUCURSAL,
                                numeroFactura = _FacturaDto.cabecera.numeroFactura,
                                telefonoSucursal = Principal.WTELEFONO_SUCURSAL
                            };
                            FuncionesImpresionPos.ImprimirFacturaManualSfePos(_FacturaDto, _DatosCopiaDigitalDto);
                        }
                        else
                        {
                            #region FACTURA

                            // The QR target depends on WCOD_AMBIENTE: 1 uses WURL_QR, any other
                            // value uses WURL_QR_PRUEBA; the string carries the emitter NIT, the
                            // trimmed CUF, the number and t=2.
                            var urlQr = Principal.WCOD_AMBIENTE == 1 ? Principal.WURL_QR : Principal.WURL_QR_PRUEBA;
                            var cadenaQr = urlQr + "?nit=" + _Sfe_FacturaCabeceraDto.nitEmisor + "&cuf=" + _Sfe_FacturaCabeceraDto.cuf.Trim() + "&numero=" + _Sfe_FacturaEmitidaDto.NumeroFactura + "&t=2";
                            var rutaQr = "";
                            // A QR image file is made only for the PDF path; the POS path gets an
                            // empty rutaQr and receives cadenaQr through _DatosCopiaDigitalDto.
                            if (!(Principal.WL_IMPRESORA_POS))
                            {
                                rutaQr = Sfe_Funciones.GenerarQR(cadenaQr, 2, 15, @"c:\xmlpos");
                            }
                            string fecha = Funciones.FechaToStringIso(Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision));
                            // Digital copies go into one folder per emission day under
                            // WDIR_COPIA_DIGITAL, named by FechaToStringIso of fechaEmision, and
                            // the folder is created on first use.
                            string pathArchivo = Principal.WDIR_COPIA_DIGITAL + "\\" + fecha + "\\";
                            if (!Directory.Exists(pathArchivo))
                            {
                                Directory.CreateDirectory(pathArchivo);
                            }
                            _DatosCopiaDigitalDto = new DatosCopiaDigitalDto()
                            {
                                pathArchivo = pathArchivo,
                                rutaArchivoQR = rutaQr,
                                fechaEmision = _Sfe_FacturaCabeceraDto.fechaEmision,
                                nitEmisor = Principal.WNIT_EMPRESA,
                                tipoEmision = _TipoEmision,
                                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                                HomologacionMostrarDatosDtos = Principal.HomologacionMostrarDatosDtos,
                                cadenaQr = cadenaQr,
                                ciudadSucursal = Principal.WMUNICIPIO_SUCURSAL,
                                codigoSucursal = Principal.WSUCURSALID_SIN,
                                DireccionSucursal = Principal.WDIRECCION_SUCURSAL,
                                numeroFactura = _FacturaDto.cabecera.numeroFactura,
                                telefonoSucursal = Principal.WTELEFONO_SUCURSAL
                            };



                            string archivoPdf;
                            // POS path: builds the digital copy data, saves the copy, prints the
                            // receipt and optionally the remission note, with fixed pauses of one
                            // and two seconds between steps; archivoPdf stays empty here.
                            if ((Principal.WL_IMPRESORA_POS))
                            {
                                var facImp = await FuncionesImpresionPos.GenerarDatosCopiaDigitalPos(_FacturaDto, _DatosCopiaDigitalDto);
                                archivoPdf = "";
                                Thread.Sleep(1000);
                                await FuncionesImpresionPos.generaCopiaDigitalPos(facImp, true);
                                Thread.Sleep(2000);
                                await FuncionesImpresionPos.ImprimirFacturaSfePos(_FacturaDto, _DatosCopiaDigitalDto);
                                if (Principal.WIMP_NOTA_REMISION)
                                {
                                    FuncionesImpresionPos.ImprimirNotaRemision(_FacturaDto, _DatosCopiaDigitalDto);
                                }
                            }
                            else
                            {
                                // PDF path: one PDF is generated and printed nudNumeroCopias
                                // times, which allows 0 to 5 copies in the designer; 0 prints
                                // nothing, and the remission note is printed once when
                                // WIMP_NOTA_REMISION is set.
                                archivoPdf = Sfe_Funciones.GenerarCopiaDigital(_FacturaDto, _DatosCopiaDigitalDto, _LogoEmpresa);
                                string nrArchivoPdf = "";
                                var nombreIMpresora = Sfe_Funciones.ObtenerImpresoraPredeterminada();
                                int numeroCopias = Convert.ToInt32(nudNumeroCopias.Value);
                                for (int i = 0; i < numeroCopias; i++)
                                {
                                    Sfe_Funciones.ImprimirPDF(archivoPdf);
                                }
                                if (Principal.WIMP_NOTA_REMISION)
                                {
                                    nrArchivoPdf = Sfe_Funciones.GenerarNotaRemision(_FacturaDto, _DatosCopiaDigitalDto, _LogoEmpresa);
                                    Sfe_Funciones.ImprimirPDF(nrArchivoPdf);
                                }
                            }
                            // E-mail is attempted only when the buyer has an address; failures are
                            // shown as a warning and do not undo the stored invoice.
                            string email = txtEmail.Text.Trim();
                            if (!string.IsNullOrEmpty(email))
                            {
                                #region ENVIO_CORREO
                                string fechayyyyMMddHHmmss = Funciones.FechaToStringIso4(Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision));
                                var nombreArchivo = fechayyyyMMddHHmmss + "_" + _FacturaDto.cabecera.numeroFactura;
                                // Attachments are named from the emission timestamp in
                                // FechaToStringIso4 format plus the invoice number, in the same
                                // day folder; the XML file is written just before sending from
                                // _Sfe_FacturaEmitidaDto.xml.
                                var fileXml = Principal.WDIR_COPIA_DIGITAL + "\\" + fecha + "\\" + nombreArchivo + ".xml";
                                archivoPdf = Principal.WDIR_COPIA_DIGITAL + "\\" + fecha + "\\" + nombreArchivo + ".pdf";
                                // Unlike the printed QR string, the link in the mail body is fixed
                                // and uses t=1.
                                var urlFac = "https://siat.impuestos.gob.bo/consulta/QR?nit=" + Principal.WNIT_EMPRESA + "&cuf=" + _FacturaDto.cabecera.cuf + "&numero=" + _FacturaDto.cabecera.numeroFactura + "&t=1";
                                Sfe_Funciones.CrearArchivoxmlParaEmailFactura(fileXml, _Sfe_FacturaEmitidaDto.xml);
                                try
                                {
                                    var resEmail = Sfe_Funciones.EnviaMailSfe(new DatosEnvioEmailDto
                                    {
                                        ArchivoAdjunto1 = archivoPdf,
                                        ArchivoAdjunto2 = fileXml,
                                        Asunto = "Envio Factura Electronica",
                                        DeEmail = Principal.WMAIL_DE,
                                        Empresa = Principal.WRAZON_SOCIAL_EMPRESA,
                                        FechaEnvio = Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision),
                                        HostSmtp = Principal.WHOST_SMPT,
                                        MensajeCorreo = "      " + _FacturaDto.cabecera.nombreRazonSocial + "  <br>La empresa " + Principal.WRAZON_SOCIAL_EMPRESA + " ha generado su factura <br> Razonsocial: " + _FacturaDto.cabecera.nombreRazonSocial + " emitida en fecha " + fecha + " Nro. Factura: " + _FacturaDto.cabecera.numeroFactura,
                                        ParaEmail = email,
                                        Password = Principal.WPASSWROD_MAIL,
                                        Puerto = Principal.WMAIL_PUERTO,
                                        urlFac = urlFac
                                    });
                                }
                                catch (Exception ex)
                                {
                                    MostrarMensajes(ex.Message, 3);
                                }
                                #endregion ENVIO_CORREO
                            }
                            #endregion FACTURA
                        }


                        #endregion IMPRIMIR-FACTURA
                        // The -3 warning is shown after printing so the user still gets the paper
                        // copy and the invoice number to check by hand.
                        if (_FacturaResponseDto.codigoResultado == -3)
                        {
                            MostrarMensajes(_FacturaResponseDto.notificacion + "\nNro. de Factura " + _NroFactura, 3);
                        }
                        LimpiarControles();
                    }
                    else
                    {
                        // With no response at all, reached for non-online emission types, only a
                        // warning with the invoice number is shown and the form keeps its data.
                        if (_FacturaResponseDto == null)
                        {
                            MostrarMensajes("El servidor de Impuestos Nacionales no respondio \n Verifique que la factura este en Impuestos Nacionales\nNro. de Factura " + _NroFactura, 3);
                        }
                        else if (!_FacturaResponseDto.correcto)
                        {
                            // datoAdicional is shown as is, and its first three characters are
                            // taken as the error code; a value shorter than three characters makes
                            // Substring throw, which the outer catch shows. For 914 or 953 a new
                            // CUFD is requested and the user must record the invoice again.
                            MostrarMensajes(_FacturaResponseDto.datoAdicional.ToString(), 1);
                            if (_FacturaResponseDto.datoAdicional != null)
                            {
                                var dato = _FacturaResponseDto.datoAdicional.ToString();
                                var codigo = dato.Substring(0, 3);
                                if (codigo == "914" || codigo == "953")
                                {
                                    await ObtieneCufd();
                                    MostrarMensajes("Obteniendo Nuevo Codigo CUFD. Vuelva a registrar la factura.", 3);
                                }
                            }
                        }
                    }
                }
                else
                {
                    MostrarMensajes("Verifique la fecha del servidor, No esta sincronizado correctamente.", 3);
                }
                // A contingency form handles a single invoice and closes after any completed
                // attempt, successful or not.
                if(EsFacContingencia)
                    this.Close();
                fbtnGrabar.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any unexpected error clears the whole form, including the grid, before the
                // message is shown.
                fbtnGrabar.Enabled = true;
                LimpiarControles();
                MostrarMensajes(ex.Message, 1);
            }
            finally
            {
                fbtnGrabar.Enabled = true;
                // The consortium flag set by LlenaConboClienteSytatia is reset after each attempt,
                // so the next invoice must load its client again.
                _ClienteConsorcioSytatia = false;
            }
        }

        private async void fbtnBusquedaCliente_Click(object sender, EventArgs e)
        {
            await AbrirFormAyudaBusqueda();
        }
        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region DGWDATOS

        #region EVENTOS_KEYPRESS
        /// <summary>
        /// DataGridView reuses one editing TextBox for many cells, so all three handlers are
        /// detached first; otherwise a handler added for one column would keep filtering keys in
        /// another and handlers would pile up on each edit. Casing is set per column for the same
        /// reason.
        /// </summary>
        private void dgwDatos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= ColumnsCodigo_KeyPress;
            e.Control.KeyPress -= ColumnsDescripcion_KeyPress;
            e.Control.KeyPress -= Columns_KeyPress;

            if (dgwDatos.CurrentCell.ColumnIndex == (int)ColumnsEnum.Codigo)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.CharacterCasing = CharacterCasing.Upper;
                    textBox.KeyPress += ColumnsCodigo_KeyPress;
                }
            }
            if (dgwDatos.CurrentCell.ColumnIndex == (int)ColumnsEnum.Nombre)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.CharacterCasing = CharacterCasing.Normal;
                    textBox.KeyPress += ColumnsDescripcion_KeyPress;
                }
            }
            if (dgwDatos.CurrentCell.ColumnIndex == (int)ColumnsEnum.Cantidad ||
                dgwDatos.CurrentCell.ColumnIndex == (int)ColumnsEnum.Precio ||
                dgwDatos.CurrentCell.ColumnIndex == (int)ColumnsEnum.Descuento ||
                dgwDatos.CurrentCell.ColumnIndex == (int)ColumnsEnum.Total)
            {
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.CharacterCasing = CharacterCasing.Normal;
                    textBox.KeyPress += Columns_KeyPress;
                }
            }
        }
        #endregion EVENTOS_KEYPRESS
        /// <summary>
        /// Clicking the frozen button column opens the product picker; the picked product arrives
        /// through IFormInterface.ObternerDatos.
        /// </summary>
        private async void dgwDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)ColumnsEnum.Button)
            {
                await AbrirFormObtenerListaProductos();
            }
        }
        /// <summary>
        /// When RepetirAlTerminarEdicion returns true the handler returns at once and hands it a
        /// callback that runs this handler again. Otherwise a typed code is looked up only when no
        /// product is pending and the Codigo cell was the one validated.
        /// </summary>
        private void dgwDatos_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (UtilFunciones.RepetirAlTerminarEdicion(dgwDatos, e, () => dgwDatos_CellValidated(sender, e)))
                return;
            if (dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Codigo].Value != null && !string.IsNullOrWhiteSpace(dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Codigo].Value.ToString()))
            {
                // The lookup uses the price list cached in AsignarValoresInicales and requires an
                // exact code match; with no match _StockProductosPrecioDto stays null and
                // LLenaDatosProducto reports the code as unknown.
                if (_StockProductosPrecioDto == null && e.ColumnIndex == (int)ColumnsEnum.Codigo)
                {
                    var codigo = dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Codigo].Value.ToString();
                    var t = _StockProductosPrecioDtos.Where(x => x.Codigo == codigo).ToList();
                    if (t != null && t.Count > 0)
                    {
                        _StockProductosPrecioDto = t.First();
                    }
                    // With WL_VERIF_ITMSRV on, VerificaItemServicio rejects a product that mixes
                    // services and goods with the first row; it clears the pending product, and
                    // the typed code is removed from the cell.
                    if (Principal.WL_VERIF_ITMSRV)
                    {
                        if (VerificaItemServicio())
                            LLenaDatosProducto();
                        else
                        {
                            dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Codigo].Value = null;
                        }
                    }
                    else
                    {
                        LLenaDatosProducto();
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes a line after any of the four numeric columns is edited. Values are rounded to
        /// 2 decimals, subtotal = round(cantidad × precio) − descuento, and Total is rewritten,
        /// then txtTotal is summed again. Example: 3 × 10.50 − 2 gives Total 29.50.
        /// </summary>
        private void dgwDatos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)ColumnsEnum.Cantidad ||
                e.ColumnIndex == (int)ColumnsEnum.Precio ||
                e.ColumnIndex == (int)ColumnsEnum.Descuento ||
                e.ColumnIndex == (int)ColumnsEnum.Total)
            {
                var caantidad = Math.Round(Convert.ToDecimal(dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Cantidad].Value), 2, MidpointRounding.AwayFromZero);
                var precio = Math.Round(Convert.ToDecimal(dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Precio].Value), 2, MidpointRounding.AwayFromZero);
                var descuento = Math.Round(Convert.ToDecimal(dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Descuento].Value), 2, MidpointRounding.AwayFromZero);
                var subtotal = Math.Round(caantidad * precio, 2, MidpointRounding.AwayFromZero) - descuento;

                if (e.ColumnIndex == (int)ColumnsEnum.Cantidad)
                {
                    dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Cantidad].Value = caantidad;
                }
                if (e.ColumnIndex == (int)ColumnsEnum.Precio)
                {
                    var total = Math.Round(Convert.ToDecimal(dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Total].Value), 2, MidpointRounding.AwayFromZero);
                    if (subtotal < 0)
                    {
                        // A price that would make the line negative is replaced by one derived
                        // from the old total. Example: cantidad 2, old Total 10, descuento 5,
                        // price typed 1 gives subtotal −3, so the price becomes (10 + 5) / 2 =
                        // 7.50 and Total stays 10. With cantidad 0 the typed price is kept.
                        precio = caantidad != 0 ? Math.Round((total + descuento) / caantidad, 2) : precio;
                        MostrarMensajes("El precio no es el correcto, por favor revise.", 3);
                    }
                    dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Precio].Value = precio;
                }
                if (e.ColumnIndex == (int)ColumnsEnum.Descuento)
                {
                    var total = Math.Round(Convert.ToDecimal(dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Total].Value), 2, MidpointRounding.AwayFromZero);
                    if (subtotal < 0)
                    {
                        // A discount above the gross amount is replaced by gross minus the old
                        // total. Example: 2 × 10 with old Total 20 and descuento 25 typed gives
                        // subtotal −5, so descuento becomes 20 − 20 = 0.
                        descuento = Math.Round(caantidad * precio, 2, MidpointRounding.AwayFromZero) - total;
                        MostrarMensajes("El descuento no es el correcto, por favor revise.", 3);
                    }
                    dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Descuento].Value = descuento;
                }
                if (e.ColumnIndex == (int)ColumnsEnum.Total)
                {
                    var total = Math.Round(Convert.ToDecimal(dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Total].Value), 2, MidpointRounding.AwayFromZero);
                    // Lowering Total below the subtotal turns the difference into a discount.
                    // Example: 3 × 10.50 = 31.50 with Total set to 25 gives descuento 6.50, and
                    // the recompute below yields 25 again. A Total above the subtotal is
                    // overwritten by the recompute.
                    if (total < subtotal)
                    {
                        var calcularDescuento = Math.Round(caantidad * precio, 2) - total;
                        dgwDatos.CurrentRow.Cells["descuento"].Value = calcularDescuento;
                        descuento = calcularDescuento;
                    }
                }
                // Total is always rewritten from cantidad, precio and descuento, so an edited
                // Total only survives as the discount it produced.
                dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Total].Value = Math.Round(caantidad * precio, 2, MidpointRounding.AwayFromZero) - descuento;
                SumaMontoTotal();
                dgwDatos.Refresh();
            }
        }

        /// <summary>
        /// Keeps txtTotal equal to the grid sum when rows are deleted.
        /// </summary>
        private void dgwDatos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            SumaMontoTotal();
        }

        #endregion DGWDATOS
        /// <summary>
        /// All five document-type radio buttons share this handler; the flag tells
        /// EventoChechedChanged that the change came from a click.
        /// </summary>
        private void rbtNit_Click(object sender, EventArgs e)
        {
            _CambioEstadoRadioButton = true;
            EventoChechedChanged();
        }

        /// <summary>
        /// Each checked button overwrites the code in turn, and only one button in the group can be
        /// checked at a time, so the last match decides. Leaving card payment clears both
        /// card-number boxes so they cannot reach ValidarNroTarjeta or numeroTarjeta.
        /// </summary>
        private void rbtEfectivo_Click(object sender, EventArgs e)
        {
            if (rbtEfectivo.Checked)
                _TipoMetodoPago = 1;
            if (rbtTarjeta.Checked)
                _TipoMetodoPago = 2;
            if (rbtGiftCard.Checked)
                _TipoMetodoPago = 27;
            if (!rbtTarjeta.Checked)
            {
                mtxtNroInicial.Text = string.Empty;
                mtxtNroFinal.Text = string.Empty;
            }
            if (rbtCredito.Checked)
            {
                _TipoMetodoPago = 6;
            }
            if (rbtPagoQR.Checked)
            {
                _TipoMetodoPago = 8;
            }
            if (rbtTransacionBancaria.Checked)
            {
                _TipoMetodoPago = 7;
            }
        }

        /// <summary>
        /// Turns Enter into Tab for every text box wired to it; marking the key as handled stops
        /// the character from reaching the box.
        /// </summary>
        private void txtNroDocumento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Razon social is re-enabled first, so leaving any other number undoes the lock placed by
        /// the two fixed numbers below.
        /// </summary>
        private async void txtNroDocumento_Leave(object sender, EventArgs e)
        {
            txtRazonSocial.Enabled = true;
            // These two document numbers get a fixed razon social that cannot be edited, and the
            // Od button is checked.
            if (txtNroDocumento.Text == "99002")
            {
                txtRazonSocial.Text = "CONTROL TRIBUTARIO";
                txtRazonSocial.Enabled = false;
                RbtOd.Checked = true;
            }
            else if (txtNroDocumento.Text == "99003")
            {
                txtRazonSocial.Text = "VENTAS MENORES DEL DIA";
                txtRazonSocial.Enabled = false;
                RbtOd.Checked = true;
            }

            // Any stored record for the typed number then overwrites the razon social and e-mail,
            // and can switch the form to NIT.
            await VerificaDocumentoIdentidad();
        }
        /// <summary>
        /// A non-empty client code loads the client, which also fills the document fields; clearing
        /// the code only clears the displayed name and keeps the last loaded client.
        /// </summary>
        private async void txtCodigoCliente_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCodigoCliente.Text))
            {
                await LlenarDatosCliente(txtCodigoCliente.Text);
            }
            else
            {
                txtNombreCliente.Text = "";
            }
        }

        #region METODOS

        /// <summary>
        /// Runs after InsertComercialAsync and after the emitted-invoice DTO got its reception code
        /// and header id, because it reads _GuardadoSfe_FacturaCabeceraDto and
        /// Principal.CajeroHabilitadoDto. Only _Sfe_FacturaEmitidaDto is put into _VentaDto for
        /// InsertFacturasEmitidasAsync.
        /// </summary>
        private void ObtenerDatosRegistroVenta()
        {
            decimal DescuentoAdicional = 0;
            var detalle = new List<VentaDetalleDto>();
            foreach (var item in _Sfe_FacturaDetalleDtos)
            {
                var detalleDescuento = item.montoDescuento.HasValue ? Convert.ToDecimal(item.montoDescuento.ToString()) : 0;
                var fact = new VentaDetalleDto
                {
                    Anotado = item.cantidad * item.precioUnitario,
                    Cantidad = item.cantidad,
                    Cobrado = (item.cantidad * item.precioUnitario) - detalleDescuento,
                    Descuento = detalleDescuento,
                    StockProductoId = item.codigoProducto,
                    SucursalId = Principal.WSUCURSALID,
                    VentaId = _GuardadoSfe_FacturaCabeceraDto.facturaCabeceraId
                };
                DescuentoAdicional += detalleDescuento;
                detalle.Add(fact);
            }
            var cabecera = new VentaCabeceraDto
            {
                Anotado = _Sfe_FacturaCabeceraDto.montoTotal + DescuentoAdicional,
                Anulado = false,
                DescuentoAdicional = _Sfe_FacturaCabeceraDto.descuentoAdicional,
                ClienteId = _Sfe_FacturaCabeceraDto.codigoCliente,
                Cobrado = _Sfe_FacturaCabeceraDto.montoTotal,
                CuentasXCobrar = _TipoMetodoPago == 6 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Descuento = DescuentoAdicional,
                Facturado = true,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaHoraRegistro = _Sfe_FacturaCabeceraDto.fechaEmision,
                GiftCard = _TipoMetodoPago == 27 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Moneda = _CodigoMoneda,
                NroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                SucursalId = Principal.WSUCURSALID,
                Tarjeta = _TipoMetodoPago == 2 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                UsuarioId = _Sfe_FacturaCabeceraDto.usuario.Trim(),
                VentaId = _GuardadoSfe_FacturaCabeceraDto.facturaCabeceraId
            };
            _VentaDto = new VentaDto
            {
                Sfe_FacturaEmitida = _Sfe_FacturaEmitidaDto
            };
        }

        /// <summary>
        /// Builds the locally stored invoice: header, detail lines, emitted-invoice record, sale
        /// header and lines, and consortium data, then packs them into
        /// _FacturaStandardComercialDto. It must run after the CUF call, since it reads
        /// _CufResponseDto, _CufRequestDto and _FechaHoraServidor.
        /// </summary>
        private void LLenarDatosComercialSql()
        {
            // The invoice amount comes from txtTotal, which SumaMontoTotal formats with N2, so it
            // is parsed back with the same current culture; an empty box makes Convert.ToDecimal
            // throw.
            var monto = Convert.ToDecimal(txtTotal.Text);
            _Sfe_FacturaCabeceraDto = new Sfe_FacturaCabeceraDto
            {
                descuentoAdicional = 0,
                cafc = EsFacContingencia ? CodigoCafc : null,
                codigoCliente = txtNroDocumento.Text.Trim(),
                codigoExcepcion = _CodigoExcepcion,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = _CodigoMoneda,
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 && !String.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : null,
                cuf = _CufResponseDto.codigoCuf,
                cufd = EsFacContingencia ? CodigoCUFDContingencia : Principal.CufdActivoDto.CodigoCufd,
                direccion = Principal.WDIRECCION_SUCURSAL,
                fechaEmision = _CufRequestDto.FechaEnvio,
                leyenda = "",
                montoGiftCard = _TipoMetodoPago == 27 ? monto : 0,
                montoTotal = monto,
                montoTotalMoneda = monto,
                montoTotalSujetoIva = monto,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nitEmisor = Convert.ToInt64(Principal.WNIT_EMPRESA),
                nombreRazonSocial = txtRazonSocial.Text.Trim(),
                numeroDocumento = txtNroDocumento.Text.Trim(),
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago == 2 ? Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()) : (long?)null,
                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = _TipoCambio,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim(),
                anulado = false,
                facturaCabeceraId = 0,
                fecha = Funciones.FechaToStringIso2(_FechaHoraServidor),
                nroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                sucursalId = Principal.WSUCURSALID,
                validadoSin = false
            };
            // Lines are rebuilt from the grid on every call, so a retried save never keeps lines
            // from an earlier attempt.
            _Sfe_FacturaDetalleDtos.Clear();
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                // A row becomes a detail line only with a non-empty code and a quantity above
                // zero; this filter does not look at Total, while the one in
                // LLenarDatosFacturaRequest also requires Total > 0.
                if (item.Cells[(int)ColumnsEnum.Codigo].Value != null &&
                    item.Cells[(int)ColumnsEnum.Cantidad].Value != null &&
                    !string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Codigo].Value.ToString()) &&
                    Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Cantidad].Value) > 0
                    )
                {
                    // Fills the scratch fields that the initializer below reads, so the two
                    // statements must stay in this order.
                    AsignarValoresFacturaDetalle(item);
                    var dto = new Sfe_FacturaDetalleDto
                    {
                        actividadEconomica = _ActividadEconomica,
                        cantidad = _Cantidad,
                        codigoProducto = _Codigo,
                        codigoProductoSin = _CodigoSin,
                        descripcion = _Descripcion,
                        montoDescuento = _Descuento,
                        numeroImei = null,
                        numeroSerie = null,
                        precioUnitario = _Precio,
                        subTotal = _SubTotal,
                        unidadMedida = _UnidadMedida,
                        facturaCabeceraId = 0,
                        sucursalId = Principal.WSUCURSALID
                    };
                    _Sfe_FacturaDetalleDtos.Add(dto);
                }
            }

            //Datos Sfe_FacturaEmitida
            _Sfe_FacturaEmitidaDto = new Sfe_FacturaEmitidaDto
            {
                FacturaPorContingencia = EsFacContingencia ? true : false,
                CodigoRecepcion = "",
                Cuf = _Sfe_FacturaCabeceraDto.cuf,
                EnviadoSin = false,
                FacturaCabeceraId = 0,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaEmision = _CufRequestDto.FechaEnvio,
                NumeroFactura = _NroFactura,
                SucursalId = Principal.WSUCURSALID,
                TipoEmision = _TipoEmision,
                xml = ""
            };
            //Datos Ventas
            decimal DescuentoAdicional = 0;
            // Sale lines derive from the detail lines just built. Cobrado = decimal.Round(cantidad
            // × precio, 2) − descuento, with banker's rounding: 1.5 × 3.45 = 5.175 rounds to 5.18.
            // The discounts are summed for the sale header.
            var detalle = new List<VentaDetalleDto>();
            foreach (var item in _Sfe_FacturaDetalleDtos)
            {
                var detalleDescuento = item.montoDescuento.HasValue ? Convert.ToDecimal(item.montoDescuento.ToString()) : 0;
                var fact = new VentaDetalleDto
                {
                    Anotado = item.cantidad * item.precioUnitario,
                    Cantidad = item.cantidad,
                    Cobrado = decimal.Round(item.cantidad * item.precioUnitario, 2) - detalleDescuento,
                    Descuento = detalleDescuento,
                    StockProductoId = item.codigoProducto,
                    SucursalId = Principal.WSUCURSALID,
                    VentaId = 0
                };
                DescuentoAdicional += detalleDescuento;
                detalle.Add(fact);
            }
            // CuentasXCobrar, GiftCard and Tarjeta each get the full total only for their own
            // payment code (6, 27 and 2). With no client loaded, the sale goes to
            // WCLIENTE_CONTADO. LlenarVentaConsorcioSytatiaDto parses that value as an integer,
            // so it must be numeric.
            var cabecera = new VentaCabeceraDto
            {
                Anotado = _Sfe_FacturaCabeceraDto.montoTotal + DescuentoAdicional,
                Anulado = false,
                DescuentoAdicional = _Sfe_FacturaCabeceraDto.descuentoAdicional,
                ClienteId = _ClienteDto != null ? _ClienteDto.ClienteId.ToString() : Principal.WCLIENTE_CONTADO,
                Cobrado = _Sfe_FacturaCabeceraDto.montoTotal,
                CuentasXCobrar = _TipoMetodoPago == 6 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Descuento = DescuentoAdicional,
                Facturado = true,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaHoraRegistro = _Sfe_FacturaCabeceraDto.fechaEmision,
                GiftCard = _TipoMetodoPago == 27 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Moneda = _CodigoMoneda,
                NroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                SucursalId = Principal.WSUCURSALID,
                Tarjeta = _TipoMetodoPago == 2 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                UsuarioId = Principal.UsuarioLogueadoDto.UsuarioId.Trim(),
                VentaId = 0
            };
            // Must run after _Sfe_FacturaCabeceraDto is assigned above, since it reads its fecha,
            // sucursalId and facturaCabeceraId, the last being 0 at this point.
            LlenarVentaConsorcioSytatiaDto(cabecera.ClienteId);
            _FacturaStandardComercialDto = new FacturaStandardComercialDto
            {
                FacturaStandardCabeceraDto = _Sfe_FacturaCabeceraDto,
                FacturaStandardDetalleDto = _Sfe_FacturaDetalleDtos,
                Sfe_FacturaEmitidaDto = _Sfe_FacturaEmitidaDto,
                VentaCabecera = cabecera,
                VentaDetalle = detalle,
                VentaConsorcioSytatiaDto = _VentaConsorcioSytatiaDto
            };
        }

        /// <summary>
        /// Builds the request sent for XML generation and reception: a header with a randomly
        /// chosen legend, the detail lines and, in contingency mode, the CAFC and the contingency
        /// CUFD data. _FacturaDto, built here, is also what printing and e-mail read.
        /// </summary>
        private void LLenarDatosFacturaRequest()
        {
            var monto = Convert.ToDecimal(txtTotal.Text);
            //LEYENDA ALEATORIA
            var random = new Random();
            // Random.Next(1, Count) returns an id from 1 up to Count − 1; First() throws when no
            // legend carries that id.
            byte leyendaId = Convert.ToByte(random.Next(1, Principal.CatalogoLeyendaDtos.Count));
            var catalogoLeyendaDto = Principal.CatalogoLeyendaDtos.Where(x => x.LeyendaId == leyendaId).ToList().First();
            _FacturaStandardCabeceraDto = new FacturaStandardCabeceraDto
            {
                descuentoAdicional = 0,
                cafc = EsFacContingencia ? CodigoCafc : null,
                codigoCliente = txtNroDocumento.Text.Trim(),
                codigoExcepcion = 0,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = _CodigoMoneda,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 && !String.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : "",
                cuf = _CufResponseDto.codigoCuf,
                direccion = Principal.WDIRECCION_SUCURSAL,
                leyenda = catalogoLeyendaDto.DescripcionLeyenda,
                montoGiftCard = _TipoMetodoPago == 27 ? monto : 0,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nombreRazonSocial = txtRazonSocial.Text.Trim(),
                numeroDocumento = txtNroDocumento.Text.Trim(),
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago == 2 ? Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()) : (long?)null,
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = _TipoCambio,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim(),
            };

            _FacturaStandardDetalleDtos.Clear();
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                // Stricter than the local filter: rows with Total zero or missing are also left
                // out of the request.
                if (item.Cells[(int)ColumnsEnum.Codigo].Value != null &&
                    item.Cells[(int)ColumnsEnum.Cantidad].Value != null &&
                    item.Cells[(int)ColumnsEnum.Total].Value != null &&
                    !string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Codigo].Value.ToString()) &&
                    Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Cantidad].Value) > 0 &&
                    Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Total].Value) > 0
                    )
                {
                    AsignarValoresFacturaDetalle(item);
                    var dto = new FacturaStandardDetalleDto
                    {
                        actividadEconomica = _ActividadEconomica,
                        cantidad = _Cantidad,
                        codigoProducto = _Codigo,
                        codigoProductoSin = _CodigoSin,
                        descripcion = _Descripcion,
                        montoDescuento = _Descuento,
                        numeroImei = null,
                        numeroSerie = null,
                        precioUnitario = _Precio,
                        subTotal = _SubTotal,
                        unidadMedida = _UnidadMedida,
                    };
                    _FacturaStandardDetalleDtos.Add(dto);
                }
            }
            _FacturaDto = new FacturaDto
            {
                cabecera = _FacturaStandardCabeceraDto,
                detalle = _FacturaStandardDetalleDtos
            };
            // Contingency requests carry the contingency date, control code and CUFD; normal ones
            // carry _FechaHoraServidor. Both use _TipoEmision as set earlier.
            if (EsFacContingencia)
                _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaContingenciaRequest(_FacturaDto, _TipoEmision, FechaEmisionContingencia, CodigoControlCUFDContingencia, CodigoCUFDContingencia);
            else
                _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaRequest(_FacturaDto, _TipoEmision, _FechaHoraServidor);
        }

        /// <summary>
        /// Copies one grid row into the scratch fields. Precio is rounded to 2 decimals with
        /// banker's rounding. The SIN product code, activity and unit come from
        /// Principal.HomologacionMostrarDatosDtos by matching the row code, and First() throws when
        /// the code is not listed there.
        /// </summary>
        private void AsignarValoresFacturaDetalle(DataGridViewRow item)
        {
            _Cantidad = Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Cantidad].Value);
            _Precio = decimal.Round(Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Precio].Value), 2);
            _SubTotal = Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Total].Value.ToString());
            _Descuento = Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Descuento].Value.ToString());
            _CodigoSin = Convert.ToInt32(Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells[(int)ColumnsEnum.Codigo].Value.ToString()).First().CodigoIdSin);
            _Codigo = item.Cells[(int)ColumnsEnum.Codigo].Value.ToString();
            _Descripcion = item.Cells[(int)ColumnsEnum.Nombre].Value.ToString();
            _ActividadEconomica = Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells[(int)ColumnsEnum.Codigo].Value.ToString()).First().CodigoActividad;
            _UnidadMedida = Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells[(int)ColumnsEnum.Codigo].Value.ToString()).First().UnidadIdSin;
        }

        /// <summary>
        /// Requests a new CUFD and stores it as active for this branch. The active CUFD is reloaded
        /// into Principal.CufdActivoDto even when the request was rejected. Errors are swallowed,
        /// and true means only that a new CUFD was received and the insert did not throw. The API
        /// repository is rebuilt so the current TokenSfe is used.
        /// </summary>
        private async Task<bool> ObtieneCufd()
        {
            var DatoCufd = false;
            _ApiCufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);
            try
            {
                var _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
                CufdRequestDto request = Principal.ObtenerCufdRequest();
                var response = await _ApiCufdRepositorio.ApiObtenerCufdAsync(request, true);
                if (response.transaccion)
                {
                    var cufdNew = new Sfe_CufdDto
                    {
                        SucursalId = Principal.WSUCURSALID,
                        CufdId = 0,
                        CodigoSucursal = Principal.WSUCURSALID_SIN,
                        PuntoVentaId = Principal.CuisDto.PuntoVentaId,
                        CuisId = Principal.CuisDto.CuisId,
                        CodigoCufd = response.codigo,
                        CodigoControl = response.codigoControl,
                        Direccion = response.direccion,
                        FechaVigencia = Convert.ToDateTime(Funciones.FechaToStringIso3(response.fechaVigencia)),
                        Activo = true,
                        Fecha = _FechaServidorDto.Fecha,
                        FechaRegistro = Convert.ToDateTime(Funciones.FechaToStringIso3(_FechaServidorDto.FechaHora)),
                    };
                    var resultado = await _Sfe_CufdRepositorio.InsertAsync(cufdNew, true);
                    DatoCufd = true;
                }
                Principal.CufdActivoDto = await _Sfe_CufdRepositorio.GetCufdActivoAsync(Principal.WSUCURSALID, false);
            }
            catch (Exception)
            {


            }
            return DatoCufd;
        }

        /// <summary>
        /// Blocks on .Result because it runs as a plain delegate inside WaitWindow. The field is
        /// nulled first, so if the call throws it stays null, which fbtnGrabar_Click treats as no
        /// reply.
        /// </summary>
        private void EnviarFacturaSin()
        {
            _FacturaResponseDto = null;
            _FacturaResponseDto = _ApiFacturaStandardRepositorio.RecepcionApiAsync(_FacturaCompraVentaRequestDto, true).Result;
        }

        /// <summary>
        /// Fills the quote box with a fixed text value and shows the QR and bank-transfer payment
        /// options only for this company code.
        /// </summary>
        private void DarFormatoControlUsuario()
        {
            txtCotizacionOficial.Text = "6.96";
            if (Principal.WCOI == 112)
            {
                rbtTransacionBancaria.Visible = true;
                rbtPagoQR.Visible = true;
            }
        }

        /// <summary>
        /// Applies the side effects of a document-type click. Od fills the generic buyer (SIN
        /// NOMBRE with WCLIENTE_CONTADO), CEX fixes the number 99001 and locks it, and any other
        /// type clears the generic buyer if it was left filled. The type code is then set, and
        /// complemento is only editable for CI.
        /// </summary>
        private void EventoChechedChanged()
        {
            txtNroDocumento.Enabled = true;
            if (_CambioEstadoRadioButton)
            {
                _CambioEstadoRadioButton = false;
                if (RbtOd.Checked)
                {
                    txtRazonSocial.Text = "SIN NOMBRE";
                    txtNroDocumento.Text = Principal.WCLIENTE_CONTADO;
                }
                else if (rbtCex.Checked)
                {
                    txtNroDocumento.Text = "99001";
                    txtNroDocumento.Enabled = false;
                }
                else
                {
                    if (txtNroDocumento.Text == Principal.WCLIENTE_CONTADO)
                    {
                        txtRazonSocial.Text = String.Empty;
                        txtNroDocumento.Text = String.Empty;
                    }
                }
                if (rbtCi.Checked)
                    _TipoDocumentoIdentidad = 1;
                if (rbtCex.Checked)
                    _TipoDocumentoIdentidad = 2;
                if (rbtPasaporte.Checked)
                    _TipoDocumentoIdentidad = 3;
                if (RbtOd.Checked)
                    _TipoDocumentoIdentidad = 4;
                if (rbtNit.Checked)
                    _TipoDocumentoIdentidad = 5;
                // Complemento is cleared whenever CI is not selected, matching the headers, which
                // send it only for type 1.
                if (!rbtCi.Checked)
                {
                    txtComplemento.Enabled = false;
                    txtComplemento.Text = String.Empty;
                }
                else
                {
                    txtComplemento.Enabled = true;
                }
            }
        }
        /// <summary>
        /// The 9999 mask allows fewer than four digits, so lengths are checked explicitly, e.g.
        /// "45" is rejected. When both boxes are filled, neither may start with zero; when either
        /// is empty, the card payment method is refused. Boxes filled under another method are
        /// cleared in rbtEfectivo_Click.
        /// </summary>
        private bool ValidarNroTarjeta()
        {
            if (!string.IsNullOrEmpty(mtxtNroInicial.Text) && !string.IsNullOrEmpty(mtxtNroFinal.Text))
            {
                if (!(mtxtNroInicial.Text.Trim().Length == 4))
                {
                    MostrarMensajes("El formato de número Inicial de tarjeta no es valido debe ser del tipo 9999", 1);
                    return false;
                }
                if (!(mtxtNroFinal.Text.Trim().Length == 4))
                {
                    MostrarMensajes("El formato de número Final de tarjeta no es valido debe ser del tipo 9999", 1);
                    return false;
                }
                if (!UtilFunciones.SoloNumerosSinCeroAlInicio(mtxtNroInicial.Text, 4))
                {
                    MostrarMensajes("El numero Inical de Tarjeta no es valido no debe contener ceros al inicio", 1);
                    return false;
                }
                if (!UtilFunciones.SoloNumerosSinCeroAlInicio(mtxtNroFinal.Text, 4))
                {
                    MostrarMensajes("El numero Final de Tarjeta no es valido no debe contener ceros al inicio", 1);
                    return false;
                }
            }
            else
            {
                if (_TipoMetodoPago == 2 && string.IsNullOrEmpty(mtxtNroFinal.Text))
                {
                    MostrarMensajes("El número de Tarjeta Final no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", 1);
                    return false;
                }
                if (_TipoMetodoPago == 2 && string.IsNullOrEmpty(mtxtNroInicial.Text))
                {
                    MostrarMensajes("El número de Tarjeta Inicial no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", 1);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Sums Total for rows whose Cantidad and Precio cells are filled, so the empty new row
        /// adds nothing. Example: 29.50 and 10 give "39.50" in N2, which LLenarDatosComercialSql
        /// parses back.
        /// </summary>
        private void SumaMontoTotal()
        {
            var total = (decimal)0;
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                if (item.Cells[(int)ColumnsEnum.Cantidad].Value != null && !string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Cantidad].Value.ToString()) &&
                    item.Cells[(int)ColumnsEnum.Precio].Value != null && !string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Precio].Value.ToString()))
                    total += Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Total].Value.ToString());
            }
            txtTotal.Text = total.ToString("N2");
        }

        /// <summary>
        /// Resets the per-form defaults, loads the logo and the price list (per client when
        /// WL_CLIE_PRECIO), and disables the editing controls when the cashier is not enabled, no
        /// CUFD is active or the digital signature has expired. It also applies the column edit
        /// permissions and the branch list for the consortium company code.
        /// </summary>
        private async Task<bool> AsignarValoresInicales()
        {
            _ClienteConsorcioSytatia = false;
            _TipoDocumentoIdentidad = 5;
            _TipoMetodoPago = 1;
            _TipoCambio = 1;
            _CodigoMoneda = 1;
            _CodigoExcepcion = 0;
            _LogoEmpresa = Sfe_Funciones.AsignarLogoEmpresa(Principal.WCOI);
            //INICIO VERIFICAR CAJERO Y CUFD
            FechaServidorDto fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
            // The date picker starts on the database server date, or on the contingency date that
            // Facturar_Shown sets afterwards.
            dtpFecha.Value = fecha.Fecha;
            var habilitado = await CajeroHabilitado(Principal.UsuarioLogueadoDto.UsuarioId);
            var FirmaActiva = true;
            if (Principal.FirmaDigitalDto != null)
            {
                var fechaServidorSql = await _ConfigRepositorio.GetFechaServidorAsync(true);
                DateTime _FechaHoraServidor = fechaServidorSql.FechaHora, _FechaHoraFirma = Principal.FirmaDigitalDto.FechaExpiracion;
                // The signature counts as expired on its expiration day itself, since the check is
                // server date on or after the expiration date.
                if (_FechaHoraServidor.Date >= _FechaHoraFirma.Date)
                {
                    MostrarMensajes("Su Firma Digital ya vencio. Revise. \n\n Fecha de Vencimiento: " + Principal.FirmaDigitalDto.FechaExpiracion.Date.ToString(), 3);
                    FirmaActiva = false;
                }
            }
            // This list feeds the typed-code lookup in dgwDatos_CellValidated; LimpiarControles
            // and LlenarDatosCliente reload it when client pricing is on.
            if (Principal.WL_CLIE_PRECIO)
            {
                _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProductosConPreciosClienteAsync(true, "", "", true, false);
            }
            else
            {
                _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProductosConPreciosAsync(true, "", true, false);
            }
            // The form stays open but read-only; the message names the CUFD problem before the
            // cashier one, and the expired signature was already reported above.
            if (!(habilitado && Principal.CufdActivoDto != null) || !FirmaActiva)
            {
                dgwDatos.Enabled = false;
                fbtnGrabar.Enabled = false;
                txtNroDocumento.Enabled = false;
                txtRazonSocial.Enabled = false;
                gbxTipoDocumento.Enabled = false;
                gbxTipoPago.Enabled = false;
                if (Principal.CufdActivoDto == null)
                    MostrarMensajes("No existe Cufd activo active el mismo en la opcion Obtener Cufd.", 3);
                else if (!habilitado)
                    MostrarMensajes("Usted no esta habilitado como Cajero, por favor revise.", 3);
            }
            //FIN VERIFICAR CAJERO Y CUFD
            //INICIO PERMISO DE CAMPOS EN EL DATAGRIDVIEW
            dgwDatos.Columns[(int)ColumnsEnum.Nombre].ReadOnly = !Principal.WEDIT_NOMBRE_PROD;
            // Whether the name, price and total columns are editable comes from the Principal
            // settings.
            dgwDatos.Columns[(int)ColumnsEnum.Precio].ReadOnly = !Principal.WEDIT_PRECIO;
            dgwDatos.Columns[(int)ColumnsEnum.Total].ReadOnly = !Principal.WEDIT_TOTAL;
            //FIN PERMISO DE CAMPOS EN EL DATAGRIDVIEW
            #region FACTURAR_CLIENTE_SYTATIA
            if (Principal.WCOI == 143)
            {
                // For this company code the branch combo is shown, the consortium client list is
                // loaded for LlenaConboClienteSytatia, and three copies are printed by default;
                // otherwise an empty list keeps the consortium flag off.
                cmbSucursalesSytatia.Visible = true;
                lblSucursales.Visible = true;
                _ClienteSytatiaDtos = await _ClientesRepositorio.GetClientesSytatiaAsync(true, false);
                nudNumeroCopias.Value = 3;
            }
            else
                _ClienteSytatiaDtos = new List<ClienteSytatiaDto>();
            #endregion FACTURAR_CLIENTE_SYTATIA
            return true;
        }

        /// <summary>
        /// Caches the enabled cashier in Principal.CajeroHabilitadoDto and only queries the server
        /// when that cache is empty; the header builders read NroHabilitacionCajero from it, so a
        /// false result must stop invoicing.
        /// </summary>
        private async Task<bool> CajeroHabilitado(string pUsuarioId)
        {
            if (Principal.CajeroHabilitadoDto == null)
            {
                var cajero = await _CajerosRepositorio.ObtenerCajeroHabilitadoUsuarioIdAsync(pUsuarioId, false);
                if (cajero != null)
                {
                    Principal.CajeroHabilitadoDto = cajero;
                }
                else
                {
                    Principal.CajeroHabilitadoDto = null;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// For each filled row, every row with the same code is counted, the row itself included,
        /// so a count of 2 means a second row has that code. Example: two rows with code P100 stop
        /// the save with a message naming P100.
        /// </summary>
        private bool ValidarArticulosDuplicados()
        {
            foreach (DataGridViewRow fila in dgwDatos.Rows)
            {
                if (fila.Cells[(int)ColumnsEnum.Codigo].Value != null &&
                    fila.Cells[(int)ColumnsEnum.Cantidad].Value != null &&
                    !string.IsNullOrEmpty(fila.Cells[(int)ColumnsEnum.Codigo].Value.ToString()) &&
                    Convert.ToDecimal(fila.Cells[(int)ColumnsEnum.Cantidad].Value) > 0)
                {
                    var C1 = fila.Cells["Codigo"].Value.ToString();
                    var checkCod = 0;
                    foreach (DataGridViewRow check in dgwDatos.Rows)
                    {
                        if (check.Cells[(int)ColumnsEnum.Codigo].Value != null)
                        {
                            var C2 = check.Cells["Codigo"].Value.ToString();
                            var R2 = check.Cells["Nombre"].Value.ToString();
                            if (C1 == C2)
                                checkCod += 1;
                            if (checkCod >= 2)
                            {
                                MostrarMensajes("el codigo de producto esta duplicado \n" + C2 + "-" + R2 + ", \n por favor revise.", 3);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Requires a document number and razon social, then checks rows in order and stops at the
        /// first failure: a code with an empty or zero quantity, a quantity without a code, or a
        /// Total cell whose quantity is zero or less. Convert.ToDecimal of a null cell gives 0.
        /// </summary>
        private bool ValidarCamposParaFactura()
        {
            if (string.IsNullOrEmpty(txtNroDocumento.Text))
            {
                MostrarMensajes("El campo Número de Documento no puede estar vacio, por favor revise.", 1);
                return false;
            }
            if (string.IsNullOrEmpty(txtRazonSocial.Text))
            {
                MostrarMensajes("El campo Razon social no puede estar vacio, por favor revise.", 1);
                return false;
            }

            var detalle = true;
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                if (item.Cells[(int)ColumnsEnum.Codigo].Value != null && !string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Codigo].Value.ToString()) &&
                    (item.Cells[(int)ColumnsEnum.Cantidad].Value == null || string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Cantidad].Value.ToString()) ||
                    Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Cantidad].Value) == 0)
                    )
                {
                    MostrarMensajes("Debe colocar el precio de venta, por favor revise.", 1);
                    detalle = false;
                    break;
                }
                if (item.Cells[(int)ColumnsEnum.Cantidad].Value != null && !string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Cantidad].Value.ToString()) &&
                    (item.Cells[(int)ColumnsEnum.Codigo].Value == null || string.IsNullOrEmpty(item.Cells[(int)ColumnsEnum.Codigo].Value.ToString()))
                    )
                {
                    MostrarMensajes("Debe colocar el codigo de servicio, por favor revise.", 1);
                    detalle = false;
                    break;
                }
                if (item.Cells[(int)ColumnsEnum.Total].Value != null && Convert.ToDecimal(item.Cells[(int)ColumnsEnum.Cantidad].Value) <= 0)
                {
                    MostrarMensajes("El Total no puede ser menor o igual a cero, por favor revise el registro.", 1);
                    detalle = false;
                    break;
                }
            }
            return detalle;
        }

        /// <summary>
        /// Only a click on the button cell opens the picker; it gets the search list and this form
        /// as FormInterface, through which the chosen code reaches IFormInterface.ObternerDatos.
        /// </summary>
        private async Task<bool> AbrirFormObtenerListaProductos()
        {
            try
            {
                DataGridViewCell celda = dgwDatos.CurrentCell;
                if (celda is DataGridViewButtonCell)
                {
                    var hijo = new FormObtenerListaProductos
                    {
                        AyudaBusquedaDtos = await _HomologacionProductosServiciosRepositorio.GetAyudaBusquedaAsync(true, true),
                        FormInterface = this
                    };
                    hijo.ShowDialog();
                }
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 3);
                return false;
            }
        }

        /// <summary>
        /// With only the grid's new row present any product is accepted. Otherwise codes starting
        /// with S are treated as services, and the pending product must share that prefix with the
        /// code in row 0. Example: row 0 S001 and product P100 is rejected, the pending product is
        /// cleared and a message is shown.
        /// </summary>
        private bool VerificaItemServicio()
        {
            var z = 0;
            var primerCodigo = "";
            var segundoCodigo = "";
            var prefijoPrimerCodigo = "";
            var prefijoSegundoCodigo = "";
            var EsServ = false;
            var EsValido = false;
            if (_StockProductosPrecioDto != null)
            {
                if (dgwDatos.Rows.Count == 1)
                {
                    EsValido = true;
                }
                else if (dgwDatos.Rows.Count > 1)
                {
                    primerCodigo = dgwDatos.Rows[0].Cells["Codigo"].Value.ToString();
                    prefijoPrimerCodigo = primerCodigo.Substring(0, 1);
                    EsServ = prefijoPrimerCodigo == "S" ? true : false;
                    EsValido = dgwDatos.Rows.Count == 1 ? true : false;
                    segundoCodigo = _StockProductosPrecioDto.Codigo;
                    prefijoSegundoCodigo = segundoCodigo.Substring(0, 1);
                    if (EsServ)
                    {
                        EsValido = prefijoSegundoCodigo == "S" ? true : false;
                    }
                    else
                    {
                        EsValido = prefijoSegundoCodigo != "S" ? true : false;
                    }
                }
                z++;
            }
            if (!EsValido)
            {
                _StockProductosPrecioDto = null;
                MostrarMensajes("No se permiten ventas de Servicios y Productos en la misma Factura, por favor revise.", 3);
            }
            return EsValido;
        }
        /// <summary>
        /// Writes the pending product into the current row: quantity and discount 0, price from
        /// PrecioEspecial unless it is 0, in which case PrecioStandard is used. It moves the cursor
        /// to Cantidad and clears the pending product so the next typed code is looked up again.
        /// With no pending product the row is blanked and the code is reported unknown.
        /// </summary>
        private void LLenaDatosProducto()
        {
            try
            {
                if (_StockProductosPrecioDto != null)
                {
                    // The product picker fills the grid's new row.
                    UtilFunciones.FilaRealEnLugarDeNueva(dgwDatos);
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Codigo"].Value = _StockProductosPrecioDto.Codigo;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Nombre"].Value = _StockProductosPrecioDto.Nombre;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Cantidad"].Value = 0m;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Precio"].Value = _StockProductosPrecioDto.PrecioEspecial == 0 ? _StockProductosPrecioDto.PrecioStandard : this._StockProductosPrecioDto.PrecioEspecial;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Descuento"].Value = 0m;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Total"].Value = 0;
                    dgwDatos.CurrentRow.Cells[(int)ColumnsEnum.Cantidad].Selected = true;
                    dgwDatos.CurrentCell = dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells[(int)ColumnsEnum.Cantidad];
                    _StockProductosPrecioDto = null;
                }
                else
                {
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Codigo"].Value = "";
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Nombre"].Value = "";
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Precio"].Value = "";
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Descuento"].Value = 0;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Total"].Value = 0;
                    MostrarMensajes("El Codigo digitado no existe, por favor revise.", 3);
                }
                SumaMontoTotal();
                _CurrentRowIndice = dgwDatos.CurrentCell.RowIndex;
            }
            catch (Exception e)
            {
                MostrarMensajes($"{e.Message}", 3);
            }
        }
        /// <summary>
        /// Clears the buyer, total, card and client boxes and all grid rows for the next invoice;
        /// document type and payment method are left as they were. The price list is reloaded
        /// without a client when client pricing is on.
        /// </summary>
        private async void LimpiarControles()
        {
            txtComplemento.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtNroDocumento.Text = string.Empty;
            txtRazonSocial.Text = string.Empty;
            txtTotal.Text = string.Empty;
            mtxtNroFinal.Text = string.Empty;
            mtxtNroInicial.Text = string.Empty;
            txtCodigoCliente.Text = string.Empty;
            txtNombreCliente.Text = string.Empty;
            _ClienteConsorcioSytatia = false;
            if (Principal.WL_CLIE_PRECIO)
            {
                _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProductosConPreciosClienteAsync(true, "", "", true, false);
            }
            dgwDatos.Rows.Clear();
        }
        /// <summary>
        /// Saves the buyer's document record before the invoice is emitted. For NIT it first asks
        /// the service to verify the number, unless a record already marked validated was loaded,
        /// and then stores the record as validated; other types are stored as not validated. Any
        /// exception, including a non-numeric NIT in Convert.ToInt64, gives false.
        /// </summary>
        private async Task<bool> VerificaNit()
        {
            var res = true;
            try
            {
                #region VERIFICA_NIT
                if (rbtNit.Checked)
                {
                    if (_ClientesNroDocumentoDto == null || (_ClientesNroDocumentoDto != null && !_ClientesNroDocumentoDto.ValidadoSin))
                    {
                        VerificaNitRequestDto verificaNitRequestDto = new VerificaNitRequestDto
                        {
                            codigoSucursal = Principal.WSUCURSALID_SIN,
                            cuis = Principal.CuisDto.CodigoCuis,
                            nitParaVerificacion = Convert.ToInt64(txtNroDocumento.Text.Trim())
                        };
                        var verifica = await _ApiOperacionesRepositorio.VerificarNitAsync(verificaNitRequestDto, true);
                    }
                    await _ClientesRepositorio.InsertClientesNroDocumentoAsync(new ClientesNroDocumentoDto
                    {
                        NroDocumento = txtNroDocumento.Text,
                        RazonSocial = txtRazonSocial.Text,
                        TipoDocumentoId = _TipoDocumentoIdentidad,
                        ValidadoSin = true,
                        Email = string.IsNullOrEmpty(txtEmail.Text) ? null : txtEmail.Text.Trim()
                    }, true);
                }
                #endregion VERIFICA_NIT
                else
                {
                    await _ClientesRepositorio.InsertClientesNroDocumentoAsync(new ClientesNroDocumentoDto
                    {
                        NroDocumento = txtNroDocumento.Text,
                        RazonSocial = txtRazonSocial.Text,
                        TipoDocumentoId = _TipoDocumentoIdentidad,
                        ValidadoSin = false,
                        Email = string.IsNullOrEmpty(txtEmail.Text) ? null : txtEmail.Text.Trim()
                    }, true);
                }

            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 3);
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Looks up a stored record for the typed number; when found it replaces number, razon
        /// social and e-mail. Only a validated NIT record switches the form to NIT, and the type
        /// code is set directly as well, since checking the button here does not go through
        /// rbtNit_Click.
        /// </summary>
        private async Task<bool> VerificaDocumentoIdentidad()
        {
            try
            {
                _ClientesNroDocumentoDto = await _ClientesRepositorio.GetClientesNroDocumentoIdAsync(txtNroDocumento.Text.Trim(), false);
                if (_ClientesNroDocumentoDto != null)
                {
                    txtNroDocumento.Text = _ClientesNroDocumentoDto.NroDocumento;
                    txtRazonSocial.Text = _ClientesNroDocumentoDto.RazonSocial;
                    txtEmail.Text = _ClientesNroDocumentoDto.Email;
                    if (_ClientesNroDocumentoDto.TipoDocumentoId == 5 && _ClientesNroDocumentoDto.ValidadoSin)
                    {
                        _TipoDocumentoIdentidad = _ClientesNroDocumentoDto.TipoDocumentoId;
                        rbtNit.Checked = true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }
        /// <summary>
        /// Binds the branch combo to the consortium rows with this ClienteId and sets the
        /// consortium flag when there is at least one. With no consortium list loaded the flag is
        /// left as it was, and a non-numeric code makes Convert.ToInt32 throw.
        /// </summary>
        private bool LlenaConboClienteSytatia(string pCodigo)
        {
            if (_ClienteSytatiaDtos != null && _ClienteSytatiaDtos.Count > 0)
            {
                if (!string.IsNullOrEmpty(pCodigo))
                {
                    var codigo = Convert.ToInt32(pCodigo);
                    var lista = _ClienteSytatiaDtos.Where(x => x.ClienteId == codigo).ToList();
                    cmbSucursalesSytatia.DataSource = lista;
                    cmbSucursalesSytatia.ValueMember = "SucursalId";
                    cmbSucursalesSytatia.DisplayMember = "Nombre";
                    if (lista != null && lista.Count > 0)
                    {
                        _ClienteConsorcioSytatia = true;
                    }
                    else
                        _ClienteConsorcioSytatia = false;
                }
                else
                    _ClienteConsorcioSytatia = false;
            }
            return true;
        }

        /// <summary>
        /// SucursalVentaId is the selected branch or 0 when none is selected. ClienteId is parsed
        /// from the sale's client, either the loaded client id or WCLIENTE_CONTADO.
        /// </summary>
        private void LlenarVentaConsorcioSytatiaDto(string cliente)
        {
            var vale = cmbSucursalesSytatia.SelectedValue == null ? 0 : Convert.ToInt32(cmbSucursalesSytatia.SelectedValue);
            _VentaConsorcioSytatiaDto = new VentaConsorcioSytatiaDto
            {
                ClienteId = Convert.ToInt32(cliente),
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                SucursalId = _Sfe_FacturaCabeceraDto.sucursalId,
                SucursalVentaId = vale,
                VentaIdId = _Sfe_FacturaCabeceraDto.facturaCabeceraId,
                EsClienteSytatia = _ClienteConsorcioSytatia
            };
        }
        #endregion METODOS

        #region EVENTOS_KEYPRESS
        /// <summary>
        /// Filters typed characters in the Codigo editor; attached in
        /// dgwDatos_EditingControlShowing.
        /// </summary>
        private void ColumnsCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumeros(e);
        }
        private void ColumnsDescripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumerosPuntuacion(e);
        }
        /// <summary>
        /// Used for the four numeric columns, so Convert.ToDecimal in dgwDatos_CellEndEdit receives
        /// decimal text.
        /// </summary>
        private void Columns_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
        }
        #endregion EVENTOS_KEYPRESS

        #region INTERFASES

        /// <summary>
        /// Called with the code chosen in the product picker. It fetches that product with client
        /// pricing when enabled, using client "0" when no client code is entered, and fills the
        /// current row. null is returned when the item/service check rejects it or an error occurs.
        /// An unknown code leaves the pending product null, so LLenaDatosProducto reports it.
        /// </summary>
        async Task<List<StockProductosPrecioDto>> IFormInterface<StockProductosPrecioDto>.ObternerDatos(string pCodigo)
        {
            try
            {
                List<StockProductosPrecioDto> datos;
                if (Principal.WL_CLIE_PRECIO)
                {
                    var CodigoCliente = txtCodigoCliente.Text.Trim() == "" ? "0" : txtCodigoCliente.Text.Trim();
                    datos = await _HomologacionProductosServiciosRepositorio.GetProductosConPreciosClienteAsync(false, pCodigo, CodigoCliente, false, true);
                    _StockProductosPrecioDto = datos.FirstOrDefault();
                }
                else
                {
                    datos = await _HomologacionProductosServiciosRepositorio.GetProductosConPreciosAsync(false, pCodigo, false, true);
                    _StockProductosPrecioDto = datos.FirstOrDefault();
                }
                if (Principal.WL_VERIF_ITMSRV)
                {
                    if (VerificaItemServicio())
                        LLenaDatosProducto();
                    else
                        return null;
                }
                else
                {
                    LLenaDatosProducto();
                }
                return datos;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return null;
            }
        }

        /// <summary>
        /// Entry point for the client search dialog; errors are shown here because an async void
        /// method cannot pass them back to the dialog.
        /// </summary>
        async void IFormAyudaBusqueda.ObternerDatos(string pCodigo)
        {
            try
            {
                await LlenarDatosCliente(pCodigo);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Loads a client by numeric id and fills the client, document, razon social and e-mail
        /// boxes. It takes the NIT when the document type is 5 and the identity document otherwise.
        /// When client pricing is on, the price list is reloaded for this client, or for client 0
        /// when the code was not found.
        /// </summary>
        private async Task<bool> LlenarDatosCliente(string pCodigo)
        {
            _ClienteDto = await _ClientesRepositorio.GetClienteIdAsync(Convert.ToInt32(pCodigo), false);
            if (_ClienteDto != null)
            {
                LlenaConboClienteSytatia(pCodigo);
                txtCodigoCliente.Text = _ClienteDto.ClienteId.ToString();
                txtNombreCliente.Text = _ClienteDto.Nombre.Trim();
                txtNroDocumento.Text = _TipoDocumentoIdentidad == 5 ? _ClienteDto.Nit : _ClienteDto.DocumentoIdentidad;
                txtRazonSocial.Text = _ClienteDto.RazonSocial;
                txtEmail.Text = _ClienteDto.Email;
            }
            else
            {
                txtCodigoCliente.Text = "";
                txtNombreCliente.Text = "";
                MostrarMensajes("El Codigo digitado no existe, por favor revise.", 3);
            }
            if (Principal.WL_CLIE_PRECIO)
            {
                var CodigoCliente = txtCodigoCliente.Text.Trim() == "" ? "0" : txtCodigoCliente.Text.Trim();
                _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProductosConPreciosClienteAsync(true, "", CodigoCliente, true, false);
            }
            return true;
        }

        /// <summary>
        /// Clears the current client before opening the dialog, so closing it without a choice
        /// leaves no client and the sale falls back to WCLIENTE_CONTADO.
        /// </summary>
        private async Task<bool> AbrirFormAyudaBusqueda()
        {
            try
            {
                txtCodigoCliente.Text = "";
                txtNombreCliente.Text = "";
                _ClienteDto = null;
                var hijo = new AyudaBusqueda
                {
                    AyudaBusquedaDtos = await _ClientesRepositorio.GetAyudaBusquedaAsync(true, false),
                    FormInterface = this
                };
                hijo.ShowDialog();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 3);
            }
            return true;
        }
        #endregion INTERFASES
    }
}
