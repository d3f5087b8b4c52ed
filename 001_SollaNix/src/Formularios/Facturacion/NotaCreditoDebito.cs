/*
 * Issues a credit/debit note against an invoice that was already emitted. The user searches
 * invoices by date and number, double-clicks one to load its lines into dgwDatos, then
 * double-clicks lines to move units into dgwNota, where quantity and price can be edited. Saving
 * gets a date-time from the tax service, or from the SQL server when offline emission is allowed,
 * and takes the next number from the active CUFD. It then requests a CUF, builds the commercial
 * and tax-request DTOs, stores the note and submits it inside a WaitWindow. On a correct response
 * it records the emission and prints a PDF with a QR code. The form's fields carry state between
 * these steps, so an invoice must be loaded before Grabar and the builders must run in the order
 * fbtnGrabar_Click calls them.
 */
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using Herramientas;
using Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Color = System.Drawing.Color;

namespace SollaNix.Formularios.Facturacion
{
    public partial class NotaCreditoDebito : FormBase
    {
        #region Declaracion de Repositorios

        /// <summary>
        /// Used only for the tax-service date-time query at the start of fbtnGrabar_Click.
        /// </summary>
        private ISincronizacionRepositorio _ApiSincronizacionRepositorio;
        private IApiOperacionesRepositorio _ApiOperacionesRepositorio;
        /// <summary>
        /// Instance built without a token; it stores the commercial note (InsertComercialAsync) and
        /// the emission record (InsertNotaCredDebEmitidasAsync).
        /// </summary>
        private ISfe_NotaCreditoDebitoRepositorio _Sfe_NotaCreditoDebitoRepositorio;
        /// <summary>
        /// Same repository type built with Principal.TokenSistemasDto.Token; the CUF request, XML
        /// generation and submission (ObtenerCufAsync, GenerarXmlAsync, RecepcionApiAsync) all go
        /// through this instance.
        /// </summary>
        private ISfe_NotaCreditoDebitoRepositorio _ApiNotaCreditoDebitoRepositorio;

        /// <summary>
        /// Updated in fbtnGrabar_Click to obtain NroFacturaActual, which becomes the number of the
        /// new note.
        /// </summary>
        private ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        /// <summary>
        /// Queried only while Principal.CajeroHabilitadoDto has not been cached yet.
        /// </summary>
        private ICajerosRepositorio _CajerosRepositorio;
        private IConfigRepositorio _ConfigRepositorio;
        /// <summary>
        /// Reads the invoices found by the search and the header and lines of the chosen invoice.
        /// </summary>
        private ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;
        private ISfe_FacturaStandardRepositorio _ApiFacturaStandardRepositorio;

        #endregion Declaracion de Repositorios

        #region Declaracion de DTOs

        private AnulaFacturaRequestDto _AnulaFacturaRequestDto;
        private AnulaFacturaResponseDto _AnulaFacturaResponseDto;
        private List<Sfe_FacturaEmitidaAnulacionDto> _Sfe_FacturaEmitidaAnulacionDtos;
        private Sfe_FacturaEmitidaDto _Sfe_FacturaEmitidaDto;
        /// <summary>
        /// Header of the invoice picked in dgwCabecera. LlenarDatosGridViewDatos sets it and the
        /// request builders read it, so Grabar needs an invoice loaded first.
        /// </summary>
        private Sfe_FacturaCabeceraDto _Sfe_FacturaCabeceraDtos;
        /// <summary>
        /// Lines of that same invoice. Each dgwNota row is matched against these by product code
        /// when the note is built.
        /// </summary>
        private List<Sfe_FacturaDetalleDto> _Sfe_FacturaDetalleDtos;
        private List<VentaDetalleDto> _VentaDetalleDtos;
        private AnularFacturaDto _AnularFacturaDto;
        /// <summary>
        /// Note number taken from the CUFD's NroFacturaActual in fbtnGrabar_Click and reused in the
        /// CUF request, both headers and the emission record.
        /// </summary>
        private int _NroNotaCredDeb;
        /// <summary>
        /// Set to 1 when the tax service answered the date query with transaccion true and to 2 on
        /// the offline path. It also decides whether a missing submission response is replaced with
        /// a warning response.
        /// </summary>
        private Byte _TipoEmision;
        /// <summary>
        /// Set to 0 on the online path and 1 on the offline path; the request header built in
        /// LLenarDatosNotaRequest sends 0 either way.
        /// </summary>
        private int _CodigoExcepcion;
        private CufResponseDto _CufResponseDto;
        private CufRequestDto _CufRequestDto;
        private FacturaCompraVentaRequestDto _FacturaCompraVentaRequestDto;
        private NotaCreditoDebitoResponseDto _NotaCreditoDebitoResponseDto;

        private DatosCopiaDigitalDto _DatosCopiaDigitalDto;
        private Sfe_NotaCredDebEmitidaDtos _Sfe_NotaCredDebEmitidaDtos;
        /// <summary>
        /// Tax-service date-time, or the SQL server's when falling back. It feeds the CUF request,
        /// the note's fecha text and Principal.ObtenerNotaCreditoDebitoRequest.
        /// </summary>
        private DateTime? _FechaHoraServidor;
        /// <summary>
        /// Logo drawn on the printed note; loaded once in AsignarValoresInicales.
        /// </summary>
        private Bitmap _LogoEmpresa;
        /// <summary>
        /// _TipoCambio and _CodigoMoneda are both fixed at 1 in AsignarValoresInicales. The
        /// currency code is copied into the sales headers as Moneda.
        /// </summary>
        private decimal _TipoCambio;
        private Byte _CodigoMoneda;
        private NotaCreditoDebitoRequestDto _NotaCreditoDebitoRequestDto;
        private NotaCreditoDebitoStandardDto _NotaCreditoDebitoStandardDto;
        private NotaCredDebStandardComercialDto _NotaCreditoDebitoComercialDto;
        private NotaCreditoDebitoCabeceraDto _NotaCreditoDebitoCabeceraDto;
        private List<NotaCreditoDebitoDetalleDto> _NotaCreditoDebitoDetalleDtos;

        /// <summary>
        /// Commercial note header built by LLenarDatosComercialSql. Its nitEmisor, cuf and
        /// fechaEmision are reused for the QR text and the PDF after submission.
        /// </summary>
        private Sfe_NotaCredDebCabeceraDto _Sfe_NotaCredDebCabeceraDto;
        /// <summary>
        /// Note lines: a copy of every original invoice line, followed by the lines moved into
        /// dgwNota.
        /// </summary>
        private List<Sfe_NotaCredDebDetalleDto> _Sfe_NotaCredDebDetalleDtos;
        /// <summary>
        /// Header plus lines as used for the tax request; it is also handed to the PDF generator.
        /// </summary>
        private NotaCredDebDto _NotaCredDebDto;
        /// <summary>
        /// Header returned by InsertComercialAsync. Its notaCabeceraId links the emission and sales
        /// records that are stored afterwards.
        /// </summary>
        private Sfe_NotaCredDebCabeceraDto _GuardadoSfe_NotaCredDebCabeceraDto;
        /// <summary>
        /// Sales-side record built by ObtenerDatosRegistroVenta just before
        /// InsertNotaCredDebEmitidasAsync.
        /// </summary>
        private VentaNotaCredDebDto _VentaNotaCredDebDto;

        #endregion Declaracion de DTOs

        /// <summary>
        /// Every repository shares Principal.HttpClient. The two token-bearing instances
        /// dereference Principal.TokenSistemasDto, so it must be non-null before the form is
        /// created.
        /// </summary>
        public NotaCreditoDebito()
        {
            InitializeComponent();
            _Sfe_NotaCreditoDebitoRepositorio = new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _CajerosRepositorio = new CajerosRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            _ApiFacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient,
                Principal.TokenSistemasDto.Token);
            _ApiSincronizacionRepositorio = new ApiSincronizacionRepositorio(Principal.HttpClient);
            _ApiOperacionesRepositorio = new ApiOperacionesRepositorio(Principal.HttpClient);
            _ApiNotaCreditoDebitoRepositorio = new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient,
                Principal.TokenSistemasDto.Token);
            // The list fields are created once here and cleared in place by the builders, so they
            // only ever hold the latest note.
            _Sfe_NotaCredDebDetalleDtos = new List<Sfe_NotaCredDebDetalleDto>();
            _NotaCreditoDebitoDetalleDtos = new List<NotaCreditoDebitoDetalleDto>();
            _CufResponseDto = new CufResponseDto();
        }

        #region Inicializar Formulario

        /// <summary>
        /// Only defers to FormBase; the setup that needs awaited calls runs in the Shown handler.
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// AsignarValoresInicales checks the cashier and the CUFD first. The date picker is then
        /// moved to the server's FechaHora, replacing the Fecha that AsignarValoresInicales set.
        /// </summary>
        private async void NotaCreditoDebito_Shown(object sender, EventArgs e)
        {
            try
            {
                await AsignarValoresInicales();
                var fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
                // A null result leaves the date set by AsignarValoresInicales in place.
                if (fecha != null) dtmFecha.Value = fecha.FechaHora;
                _AnulaFacturaResponseDto = new AnulaFacturaResponseDto();
                _VentaDetalleDtos = new List<VentaDetalleDto>();
            }
            catch (Exception ex)
            {
                // On any failure both grids are disabled so no invoice can be picked, and the
                // error text is shown.
                dgwCabecera.Enabled = false;
                dgwDatos.Enabled = false;
                MostrarMensajes(ex.Message, 1);
            }
        }

        #endregion Inicializar Formulario

        #region Eventos

        /// <summary>
        /// Runs the search; its errors are caught and reported inside LlenardatosGridViewCabecera.
        /// </summary>
        private async void fbtnBuscar_Click(object sender, EventArgs e)
        {
            await LlenardatosGridViewCabecera();
        }

        private void fbtnCancelar_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the whole save pipeline. Nothing happens when ValidarCamposParaFactura fails;
        /// otherwise fbtnGrabar stays disabled during the work, and the finally block turns it back
        /// on whichever path ends the method.
        /// </summary>
        private async void fbtnGrabar_Click(object sender, EventArgs e)
        {
            if (ValidarCamposParaFactura())
            {
                try
                {
                    // The SQL server date is read first because it is both the fallback emission
                    // time and the lower bound for the date check below.
                    var fechaServidorSql = await _ConfigRepositorio.GetFechaServidorAsync(true);
                    try
                    {
                        // Consltar FechaHora de Server de Impuestos Nacionales
                        fbtnGrabar.Enabled = false;

                        // Asks the tax service for its date-time. With transaccion true, the note
                        // is emitted online (type 1) with that time.
                        var responsefecha = await _ApiSincronizacionRepositorio.ObtenerFechaHora(Principal.ListaRequestDto, true);
                        if (responsefecha != null && responsefecha.transaccion)
                        {
                            _TipoEmision = 1;
                            _CodigoExcepcion = 0;
                            _FechaHoraServidor = responsefecha.fechaHora;
                        }
                        else
                        {
                            // WL_FACTURA_OFFILINE decides what a refused date query means. When it
                            // is set, emission switches to type 2 with the SQL server time; when
                            // it is not, the service's first message is shown and the save stops.
                            if (Principal.WL_FACTURA_OFFILINE)
                            {
                                if (responsefecha != null && !responsefecha.transaccion)
                                {
                                    _TipoEmision = 2;
                                    _CodigoExcepcion = 1;
                                    _FechaHoraServidor = fechaServidorSql.FechaHora;
                                }
                            }
                            else
                            {
                                if (responsefecha != null && !responsefecha.transaccion)
                                {
                                    // Shows the service's first message and re-enables the button
                                    // before returning; the finally block also runs on this
                                    // return.
                                    MostrarMensajes(responsefecha.mensajesList[0].descripcion, 1);
                                    fbtnGrabar.Enabled = true;
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A date query that throws is treated as offline, so type 2 is set before
                        // deciding. When offline emission is not allowed, the exception is
                        // rethrown to the outer catch, which clears the grids and shows the error.
                        _TipoEmision = 2;
                        _CodigoExcepcion = 1;
                        if (!Principal.WL_FACTURA_OFFILINE)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                        _FechaHoraServidor = fechaServidorSql.FechaHora;
                    }

                    // Emission goes ahead only when the chosen date's day is not earlier than the
                    // SQL server's day. For example, a tax-service date one day behind the SQL
                    // server ends in the synchronisation warning below.
                    if (_FechaHoraServidor.Value.Date >= fechaServidorSql.FechaHora.Date)
                    {
                        Sfe_CufdDto cufd;
                        // UpdateAsync receives an empty CUFD when none is active and the active
                        // one otherwise. The returned NroFacturaActual becomes the note number.
                        if (Principal.CufdActivoDto == null)
                            cufd = await _Sfe_CufdRepositorio.UpdateAsync(new Sfe_CufdDto(), 5,
                                true);
                        else
                            cufd = await _Sfe_CufdRepositorio.UpdateAsync(Principal.CufdActivoDto, 5,
                                true);

                        _NroNotaCredDeb = cufd.NroFacturaActual;
                        // The CUF request is built from the chosen time, the note number and the
                        // emission type, then sent through the token-bearing repository.
                        _CufRequestDto = Principal.ObtenerCufRequest(_FechaHoraServidor, _NroNotaCredDeb, _TipoEmision);

                        _CufResponseDto = await _ApiNotaCreditoDebitoRepositorio.ObtenerCufAsync(_CufRequestDto, true);

                        //Se llena los datos de comercial desde FacturaCabecera, FacturaDetalle
                        //Se trae el FacturaCabecera con la factura seleccionada
                        LLenarDatosComercialSql();
                        // LLenarDatosNotaRequest reads _Sfe_NotaCredDebCabeceraDto and
                        // _Sfe_NotaCredDebDetalleDtos, so it has to run after
                        // LLenarDatosComercialSql, which fills them just above.
                        LLenarDatosNotaRequest();

                        // The XML is generated from the request. When transaction is false, an
                        // empty string is stored on the emission DTO instead.
                        var xml = await _ApiNotaCreditoDebitoRepositorio.GenerarXmlAsync(_NotaCreditoDebitoRequestDto, true);
                        _NotaCreditoDebitoComercialDto.Sfe_NotaCredDebEmitidaDto.xml = xml.transaction ? xml.xml : "";

                        // The note is stored before it is submitted, so the returned
                        // notaCabeceraId is known whatever the submission outcome.
                        _GuardadoSfe_NotaCredDebCabeceraDto =
                            await _Sfe_NotaCreditoDebitoRepositorio.InsertComercialAsync(_NotaCreditoDebitoComercialDto, true);

                        // WaitWindow runs EnviarNotaCredDebSin while it is shown modally, with
                        // MaxSegundos taken from Principal.WN_TIMEOUTHILO. The result comes back
                        // through _NotaCreditoDebitoResponseDto, not as a return value.
                        using (WaitWindow frm = new(EnviarNotaCredDebSin))
                        {
                            frm.MaxSegundos = Principal.WN_TIMEOUTHILO;
                            frm.ShowDialog(this);

                            var fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);

                            // For an online emission, a missing response is replaced with a
                            // correct one: codigoResultado -3, the stored CUF and emission date,
                            // an empty codigoRecepcion and a warning notification. The note is
                            // then still recorded and printed. With type 2, a missing response
                            // reaches the error message below instead.
                            if (_NotaCreditoDebitoResponseDto == null && _TipoEmision == 1)
                            {
                                var datoAdicional = new DatoAdicionalCorrectoDto
                                {
                                    codigoRecepcion = "",
                                    cuf = _GuardadoSfe_NotaCredDebCabeceraDto.cuf,
                                    fechaEnviada = _GuardadoSfe_NotaCredDebCabeceraDto.fechaEmision,
                                    xml = ""
                                };

                                _NotaCreditoDebitoResponseDto = new NotaCreditoDebitoResponseDto
                                {
                                    datoAdicional = JsonConvert.SerializeObject(datoAdicional),
                                    codigoResultado = -3,
                                    correcto = true,
                                    notificacion = "El servidor de Impuestos Nacionales no respondio \n Verifique que la factura este en Impuestos Nacionales",
                                    tipoNotificacion = "Advertencia"
                                };
                            }
                        }

                        // For a correct response, datoAdicional is read as JSON of
                        // DatoAdicionalCorrectoDto. Its codigoRecepcion and the stored note id
                        // complete the emission record, and EnviadoSin is true only for type 1.
                        if (_NotaCreditoDebitoResponseDto != null && _NotaCreditoDebitoResponseDto.correcto)
                        {
                            string dato = _NotaCreditoDebitoResponseDto.datoAdicional.ToString();
                            var datos = JsonConvert.DeserializeObject<DatoAdicionalCorrectoDto>(dato);

                            _Sfe_NotaCredDebEmitidaDtos.CodigoRecepcion = datos.codigoRecepcion;
                            _Sfe_NotaCredDebEmitidaDtos.NotaCabeceraId = _GuardadoSfe_NotaCredDebCabeceraDto.notaCabeceraId;
                            _Sfe_NotaCredDebEmitidaDtos.EnviadoSin = _TipoEmision == 1;

                            // Builds _VentaNotaCredDebDto, which depends on
                            // _GuardadoSfe_NotaCredDebCabeceraDto from the insert above.
                            ObtenerDatosRegistroVenta();
                            var resultado = await _Sfe_NotaCreditoDebitoRepositorio
                                .InsertNotaCredDebEmitidasAsync(_VentaNotaCredDebDto, true);

                            //Se Envia a la URL QR
                            string urlQr = (Principal.WCOD_AMBIENTE == 1) ? Principal.WURL_QR : Principal.WURL_QR_PRUEBA;
                            // The QR text uses WURL_QR as the base URL when WCOD_AMBIENTE is 1 and
                            // WURL_QR_PRUEBA otherwise. The query then adds nitEmisor, the trimmed
                            // cuf, the note number and t=2.
                            string cadenaQr = urlQr + "?nit=" + _Sfe_NotaCredDebCabeceraDto.nitEmisor.ToString() + "&cuf="
                                + _Sfe_NotaCredDebCabeceraDto.cuf.Trim() + "&numero=" +
                                _Sfe_NotaCredDebEmitidaDtos.NumeroNotaCreditoDebito.ToString() + "&t=2";

                            //Se genera el QR y se imprime el Codigo QR
                            string rutaQr = "";
                            // The returned path is kept as rutaArchivoQR so the PDF can include
                            // the code.
                            rutaQr = Sfe_Funciones.GenerarQR(cadenaQr, 2, 15, "c:\\xmlpos");

                            // Digital copies are grouped in one folder per emission date under
                            // WDIR_COPIA_DIGITAL, created on first use. Convert.ToDateTime throws
                            // if fechaEmision cannot be parsed as a date.
                            var fecha2 = Funciones.FechaToStringIso(Convert.ToDateTime(_Sfe_NotaCredDebCabeceraDto.fechaEmision));
                            var pathArchivo = Principal.WDIR_COPIA_DIGITAL + "\\" + fecha2 + "\\";
                            if (!Directory.Exists(pathArchivo))
                            {
                                Directory.CreateDirectory(pathArchivo);
                            }

                            // Issuer and branch data for the printed copy come from Principal; the
                            // dates, QR text and number come from the note just built.
                            _DatosCopiaDigitalDto = new DatosCopiaDigitalDto
                            {
                                pathArchivo = pathArchivo,
                                rutaArchivoQR = rutaQr,
                                fechaEmision = _Sfe_NotaCredDebCabeceraDto.fechaEmision,
                                nitEmisor = Principal.WNIT_EMPRESA,
                                tipoEmision = _TipoEmision,
                                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                                HomologacionMostrarDatosDtos = Principal.HomologacionMostrarDatosDtos,
                                cadenaQr = cadenaQr,
                                ciudadSucursal = Principal.WMUNICIPIO_SUCURSAL,
                                codigoSucursal = Principal.WSUCURSALID_SIN,
                                DireccionSucursal = Principal.WDIRECCION_SUCURSAL,
                                numeroFactura = _NotaCredDebDto.cabecera.numeroNotaCreditoDebito,
                                telefonoSucursal = Principal.WTELEFONO_SUCURSAL
                            };

                            string nrArchivoPdf = "";
                            // The PDF is built from _NotaCredDebDto and the logo, and the returned
                            // path is printed right away.
                            nrArchivoPdf = Sfe_Funciones.GenerarNotaCreditoDebito(_NotaCredDebDto,
                                _DatosCopiaDigitalDto, _LogoEmpresa);

                            Sfe_Funciones.ImprimirPDF(nrArchivoPdf);
                        }
                        else
                        {
                            // A response with correcto false shows its datoAdicional text; a
                            // missing response shows a fixed message.
                            MostrarMensajes(_NotaCreditoDebitoResponseDto != null ? _NotaCreditoDebitoResponseDto.datoAdicional.ToString() : "El servidor de Impuestos Nacionales no respondio", 1);
                        }
                    }
                    else
                    {
                        MostrarMensajes("Verifique la fecha del servidor no esta sincronizado correctamente.", 3);
                    }

                    // After any path that completes, both totals and all three grids are reset for
                    // the next note.
                    fbtnGrabar.Enabled = true;
                    LimpiarGrillaControl();
                }
                catch (Exception ex)
                {
                    fbtnGrabar.Enabled = true;
                    // On an exception only the three grids are cleared; the total boxes keep their
                    // text.
                    LimpiarControles();
                    MostrarMensajes(ex.Message, 1);
                }
                finally
                {
                    fbtnGrabar.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Loads the header and lines of the invoice in dgwCabecera.CurrentRow; e.RowIndex is not
        /// used.
        /// </summary>
        private async void dgwCabecera_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            await LlenarDatosGridViewDatos();
        }

        /// <summary>
        /// Each double-click on an invoice line moves one unit of it into the note.
        /// </summary>
        private async void dgwDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            await LlenarDatosGridViewNota();
        }

        #endregion Eventos

        /// <summary>
        /// Rejects the save at the first note row whose SubTotal2 is zero or negative. Rows with a
        /// null subtotal are skipped, and an empty note grid passes.
        /// </summary>
        private bool ValidarCamposParaFactura()
        {
            bool validado = true;

            foreach (DataGridViewRow item in dgwNota.Rows)
            {
                if (item.Cells["Subtotal2"].Value != null && Convert.ToDecimal(item.Cells["Subtotal2"].Value) <= 0)
                {
                    MostrarMensajes("El Total no puede ser menor o igual a cero, por favor revise el registro.", 1);
                    validado = false;
                    break;
                }
            }
            return validado;
        }

        /// <summary>
        /// Clears the three grids without touching txtTotalOriginal or txtMontoDevuelto.
        /// </summary>
        private async void LimpiarControles()
        {
            dgwCabecera.Rows.Clear();
            dgwNota.Rows.Clear();
            dgwDatos.Rows.Clear();
        }

        #region Llenar datos del request

        /// <summary>
        /// Builds the commercial bundle that InsertComercialAsync stores. It needs _CufResponseDto,
        /// _CufRequestDto, _NroNotaCredDeb and _FechaHoraServidor from fbtnGrabar_Click, plus the
        /// invoice loaded by LlenarDatosGridViewDatos. The header's customer and original-invoice
        /// fields come from that invoice; the returned amount comes from txtMontoDevuelto.
        /// </summary>
        private void LLenarDatosComercialSql()
        {
            // montoEfectivoCreditoDebito is 0.13 of the returned amount, rounded half away from
            // zero: 100.00 gives 13.00, and 10.05 gives 1.3065, which rounds to 1.31.
            // montoDescuentoCreditoDebito is fixed at 0, and cufd requires Principal.CufdActivoDto
            // to be set.
            _Sfe_NotaCredDebCabeceraDto = new Sfe_NotaCredDebCabeceraDto
            {
                nitEmisor = Convert.ToInt64(Principal.WNIT_EMPRESA),
                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                telefono = Principal.WTELEFONO_SUCURSAL,
                numeroNotaCreditoDebito = _NroNotaCredDeb,
                cuf = _CufResponseDto.codigoCuf,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                direccion = Principal.WDIRECCION_SUCURSAL,
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                fechaEmision = _CufRequestDto.FechaEnvio,
                nombreRazonSocial = _Sfe_FacturaCabeceraDtos.nombreRazonSocial,
                codigoTipoDocumentoIdentidad = _Sfe_FacturaCabeceraDtos.codigoTipoDocumentoIdentidad,
                numeroDocumento = _Sfe_FacturaCabeceraDtos.numeroDocumento,
                complemento = _Sfe_FacturaCabeceraDtos.complemento,
                codigoCliente = _Sfe_FacturaCabeceraDtos.codigoCliente,
                numeroFactura = _Sfe_FacturaCabeceraDtos.numeroFactura,
                numeroAutorizacionCuf = _Sfe_FacturaCabeceraDtos.cuf,
                fechaEmisionFactura = _Sfe_FacturaCabeceraDtos.fechaEmision,
                montoTotalOriginal = _Sfe_FacturaCabeceraDtos.montoTotal,
                montoTotalDevuelto = Convert.ToDecimal(txtMontoDevuelto.Text),
                montoDescuentoCreditoDebito = 0m,
                montoEfectivoCreditoDebito = Math.Round(Convert.ToDecimal(txtMontoDevuelto.Text) * 0.13m, 2, MidpointRounding.AwayFromZero),
                codigoExcepcion = _Sfe_FacturaCabeceraDtos.codigoExcepcion,
                leyenda = _Sfe_FacturaCabeceraDtos.leyenda,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim(),
                anulado = false,
                notaCabeceraId = 0,
                fecha = Funciones.FechaToStringIso2(_FechaHoraServidor),
                nroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                sucursalId = Principal.WSUCURSALID,
                validadoSin = false,
                facturaCabeceraId = _Sfe_FacturaCabeceraDtos.facturaCabeceraId,
                codigoMetodoPago = _Sfe_FacturaCabeceraDtos.codigoMetodoPago
            };

            // Clearing first keeps a second save from appending to the previous note's lines.
            // Every original invoice line is then copied with codigoDetalleTransaccion 1.
            _Sfe_NotaCredDebDetalleDtos.Clear();
            foreach (var det in _Sfe_FacturaDetalleDtos)
            {
                Sfe_NotaCredDebDetalleDto item = new Sfe_NotaCredDebDetalleDto
                {
                    actividadEconomica = det.actividadEconomica,
                    cantidad = det.cantidad,
                    codigoProducto = det.codigoProducto,
                    codigoProductoSin = det.codigoProductoSin,
                    descripcion = det.descripcion,
                    montoDescuento = det.montoDescuento,
                    precioUnitario = det.precioUnitario,
                    subTotal = det.subTotal,
                    unidadMedida = det.unidadMedida,
                    codigoDetalleTransaccion = 1, //Origen 1: Salida, 2: Devolucion
                    notaCabeceraId = 0,
                    sucursalId = Principal.WSUCURSALID
                };
                _Sfe_NotaCredDebDetalleDtos.Add(item);
            }

            // Each dgwNota row is then added with codigoDetalleTransaccion 2. Quantity, price,
            // discount and subtotal come from the grid; the catalog fields come from the first
            // invoice line with the same product code. First throws when none matches, which
            // aborts the save.
            foreach (DataGridViewRow item in dgwNota.Rows)
            {
                var items = _Sfe_FacturaDetalleDtos
                    .Where(x => x.codigoProducto == item.Cells["Codigo2"].Value.ToString()).First();
                Sfe_NotaCredDebDetalleDto item4 = new Sfe_NotaCredDebDetalleDto
                {
                    actividadEconomica = items.actividadEconomica,
                    cantidad = Convert.ToDecimal(item.Cells["Cantidad2"].Value),
                    codigoProducto = item.Cells["Codigo2"].Value.ToString(),
                    codigoProductoSin = items.codigoProductoSin,
                    descripcion = items.descripcion,
                    montoDescuento = Convert.ToDecimal(item.Cells["Descuento2"].Value.ToString()),
                    precioUnitario = Convert.ToDecimal(item.Cells["Precio2"].Value.ToString()),
                    subTotal = Convert.ToDecimal(item.Cells["SubTotal2"].Value.ToString()),
                    unidadMedida = items.unidadMedida,
                    codigoDetalleTransaccion = 2, //Origen 1: Salida, 2: Devolucion
                    notaCabeceraId = 0,
                    sucursalId = Principal.WSUCURSALID
                };
                _Sfe_NotaCredDebDetalleDtos.Add(item4);
            }

            // The emission record starts with an empty reception code, empty XML and note id 0.
            // fbtnGrabar_Click fills in the XML, the reception code and the id later.
            _Sfe_NotaCredDebEmitidaDtos = new Sfe_NotaCredDebEmitidaDtos
            {
                CodigoRecepcion = "",
                Cuf = _Sfe_NotaCredDebCabeceraDto.cuf,
                EnviadoSin = false,
                NotaCabeceraId = 0,
                Fecha = _Sfe_NotaCredDebCabeceraDto.fecha,
                FechaEmision = _Sfe_NotaCredDebCabeceraDto.fechaEmision,
                NumeroNotaCreditoDebito = _NroNotaCredDeb,
                SucursalId = Principal.WSUCURSALID,
                TipoEmision = _TipoEmision,
                xml = ""
            };
            decimal montoDescuento = 0;
            List<NotasCredDebDetalleDto> dets = new List<NotasCredDebDetalleDto>();
            // Sales lines: Anotado is quantity × price without rounding, and Cobrado is that
            // product rounded to 2 decimals minus the discount. For example, 3 × 3.335 = 10.005
            // gives Cobrado 10.01 − 0.50 = 9.51 with a 0.50 discount. A null montoDescuento counts
            // as 0.
            foreach (var item in _Sfe_NotaCredDebDetalleDtos)
            {
                decimal montodescuento = item.montoDescuento.HasValue ? Convert.ToDecimal(item.montoDescuento.ToString()) : 0m;
                NotasCredDebDetalleDto det = new()
                {
                    Anotado = item.cantidad * item.precioUnitario,
                    Cantidad = item.cantidad,
                    Cobrado = Math.Round(item.cantidad * item.precioUnitario, 2, MidpointRounding.AwayFromZero) - montodescuento,
                    Descuento = montodescuento,
                    StockProductoId = item.codigoProducto,
                    SucursalId = Principal.WSUCURSALID,
                    NotaId = 0,
                    CodigoDetalleTransaccion = item.codigoDetalleTransaccion
                };
                montoDescuento += montodescuento;
                dets.Add(det);
            }

            // The sales header mirrors the commercial header's amounts and invoice reference.
            // NotaId is 0 here because the id only exists after InsertComercialAsync.
            NotasCredDebCabeceraDto cab = new NotasCredDebCabeceraDto
            {
                SucursalId = Principal.WSUCURSALID,
                NotaId = 0,
                Fecha = _Sfe_NotaCredDebCabeceraDto.fecha,
                Anotado = _Sfe_NotaCredDebCabeceraDto.montoTotalOriginal,
                MontoDevuelto = _Sfe_NotaCredDebCabeceraDto.montoTotalDevuelto,
                DescuentoCredDeb = _Sfe_NotaCredDebCabeceraDto.montoDescuentoCreditoDebito,
                EfectivoCredDeb = _Sfe_NotaCredDebCabeceraDto.montoEfectivoCreditoDebito,
                ClienteId = _Sfe_NotaCredDebCabeceraDto.codigoCliente,
                NumeroFactura = _Sfe_NotaCredDebCabeceraDto.numeroFactura,
                FechaFactura = _Sfe_NotaCredDebCabeceraDto.fechaEmisionFactura,
                NroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                Moneda = _CodigoMoneda,
                Facturado = true,
                Anulado = false,
                FechaHoraRegistro = _Sfe_NotaCredDebCabeceraDto.fechaEmision,
                UsuarioId = Principal.UsuarioLogueadoDto.UsuarioId.Trim()
            };

            // All five parts go to InsertComercialAsync together; the emission XML is set on this
            // bundle after GenerarXmlAsync.
            _NotaCreditoDebitoComercialDto = new NotaCredDebStandardComercialDto
            {
                Sfe_NotaCredDebCabeceraDto = _Sfe_NotaCredDebCabeceraDto,
                Sfe_NotaCredDebDetalleDto = _Sfe_NotaCredDebDetalleDtos,
                Sfe_NotaCredDebEmitidaDto = _Sfe_NotaCredDebEmitidaDtos,
                NotasCredDebCabecera = cab,
                NotasCredDebDetalle = dets
            };
        }

        /// <summary>
        /// Builds the tax request from the commercial header and lines just built. It picks a
        /// random legend and rounds the amounts to 2 decimals half away from zero.
        /// Principal.ObtenerNotaCreditoDebitoRequest then wraps the result with the emission type
        /// and time.
        /// </summary>
        private void LLenarDatosNotaRequest()
        {
            Random random = new Random();

            // Random.Next excludes its upper bound, so with 5 catalog legends the id drawn is 1 to
            // 4. First then needs a legend with that LeyendaId.
            byte leyendaId = Convert.ToByte(random.Next(1, Principal.CatalogoLeyendaDtos.Count));
            var itemLeyenda = Principal.CatalogoLeyendaDtos
                .Where(x => x.LeyendaId == leyendaId).ToList().First();

            _NotaCreditoDebitoCabeceraDto = new NotaCreditoDebitoCabeceraDto
            {
                municipio = _Sfe_NotaCredDebCabeceraDto.municipio,
                telefono = _Sfe_NotaCredDebCabeceraDto.telefono,
                numeroNotaCreditoDebito = _NroNotaCredDeb,
                cuf = _CufResponseDto.codigoCuf,
                direccion = _Sfe_NotaCredDebCabeceraDto.direccion,
                nombreRazonSocial = _Sfe_NotaCredDebCabeceraDto.nombreRazonSocial,
                codigoTipoDocumentoIdentidad = Convert.ToByte(_Sfe_NotaCredDebCabeceraDto.codigoTipoDocumentoIdentidad),
                numeroDocumento = _Sfe_NotaCredDebCabeceraDto.numeroDocumento,
                complemento = _Sfe_NotaCredDebCabeceraDto.complemento,
                codigoCliente = _Sfe_NotaCredDebCabeceraDto.codigoCliente,
                numeroFactura = _Sfe_NotaCredDebCabeceraDto.numeroFactura,
                numeroAutorizacionCuf = _Sfe_NotaCredDebCabeceraDto.numeroAutorizacionCuf,
                fechaEmisionFactura = _Sfe_NotaCredDebCabeceraDto.fechaEmisionFactura,
                montoTotalOriginal = Math.Round(_Sfe_NotaCredDebCabeceraDto.montoTotalOriginal, 2, MidpointRounding.AwayFromZero),
                montoTotalDevuelto = Math.Round(_Sfe_NotaCredDebCabeceraDto.montoTotalDevuelto, 2, MidpointRounding.AwayFromZero),
                montoDescuentoCreditoDebito = _Sfe_NotaCredDebCabeceraDto.montoDescuentoCreditoDebito,
                montoEfectivoCreditoDebito = Math.Round(_Sfe_NotaCredDebCabeceraDto.montoEfectivoCreditoDebito, 2, MidpointRounding.AwayFromZero),
                codigoExcepcion = 0,
                leyenda = itemLeyenda.DescripcionLeyenda,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim(),
            };

            // Clearing keeps only this note's lines. Each copy keeps its codigoDetalleTransaccion,
            // so original (1) and returned (2) lines travel together.
            _NotaCreditoDebitoDetalleDtos.Clear();
            foreach (var item in _Sfe_NotaCredDebDetalleDtos)
            {
                NotaCreditoDebitoDetalleDto item3 = new NotaCreditoDebitoDetalleDto
                {
                    actividadEconomica = item.actividadEconomica,
                    codigoProductoSin = item.codigoProductoSin,
                    codigoProducto = item.codigoProducto,
                    descripcion = item.descripcion,
                    cantidad = item.cantidad,
                    unidadMedida = item.unidadMedida,
                    precioUnitario = item.precioUnitario,
                    montoDescuento = item.montoDescuento,
                    subTotal = item.subTotal,
                    codigoDetalleTransaccion = item.codigoDetalleTransaccion
                };
                _NotaCreditoDebitoDetalleDtos.Add(item3);
            }

            // Kept in a field because the PDF is generated from it after submission.
            _NotaCredDebDto = new NotaCredDebDto
            {
                cabecera = _NotaCreditoDebitoCabeceraDto,
                detalle = _NotaCreditoDebitoDetalleDtos
            };

            _NotaCreditoDebitoRequestDto =
                Principal.ObtenerNotaCreditoDebitoRequest(_NotaCredDebDto, _TipoEmision, _FechaHoraServidor);
        }

        /// <summary>
        /// Builds a purchase-sale invoice request from the loaded invoice and its lines, with
        /// _NroNotaCredDeb as the invoice number. It uses the same random legend choice as
        /// LLenarDatosNotaRequest and stores the result in _FacturaCompraVentaRequestDto.
        /// </summary>
        private void LLenarDatosFacturaRequest()
        {
            Random random = new Random();

            byte leyendaId = Convert.ToByte(random.Next(1, Principal.CatalogoLeyendaDtos.Count));

            var itemLeyenda = Principal.CatalogoLeyendaDtos
                .Where(x => x.LeyendaId == leyendaId).ToList().First();

            FacturaStandardCabeceraDto facturaCabecera = new FacturaStandardCabeceraDto
            {
                descuentoAdicional = 0m,
                cafc = null,
                codigoCliente = _Sfe_FacturaCabeceraDtos.codigoCliente,
                codigoExcepcion = 0,
                codigoMoneda = _CodigoMoneda,
                codigoTipoDocumentoIdentidad = Convert.ToByte(_Sfe_FacturaCabeceraDtos.codigoTipoDocumentoIdentidad),
                complemento = _Sfe_FacturaCabeceraDtos.complemento,
                cuf = _CufResponseDto.codigoCuf,
                direccion = _Sfe_FacturaCabeceraDtos.direccion,
                leyenda = itemLeyenda.DescripcionLeyenda,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nombreRazonSocial = _Sfe_FacturaCabeceraDtos.nombreRazonSocial,
                numeroDocumento = _Sfe_FacturaCabeceraDtos.numeroDocumento,
                numeroFactura = _NroNotaCredDeb,
                telefono = _Sfe_FacturaCabeceraDtos.telefono,
                tipoCambio = _TipoCambio,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim()
            };

            List<FacturaStandardDetalleDto> facturaDetalleStandardDto = new List<FacturaStandardDetalleDto>();
            facturaDetalleStandardDto.Clear();
            foreach (var item in _Sfe_FacturaDetalleDtos)
            {
                FacturaStandardDetalleDto item2 = new FacturaStandardDetalleDto
                {
                    actividadEconomica = item.actividadEconomica,
                    codigoProductoSin = item.codigoProductoSin,
                    codigoProducto = item.codigoProducto,
                    descripcion = item.descripcion,
                    cantidad = item.cantidad,
                    unidadMedida = item.unidadMedida,
                    precioUnitario = item.precioUnitario,
                    montoDescuento = item.montoDescuento,
                    subTotal = item.subTotal
                };
                facturaDetalleStandardDto.Add(item2);
            }

            var factura = new FacturaDto { cabecera = facturaCabecera, detalle = facturaDetalleStandardDto };

            _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaRequest(factura, _TipoEmision, _FechaHoraServidor);
        }

        #endregion Llenar datos del request

        /// <summary>
        /// Sets the fixed currency values and the logo, then shows the server date. When the user
        /// is not an enabled cashier or no CUFD is active, it locks searching, both line grids and
        /// saving. A missing CUFD is reported in preference to the cashier message, and every
        /// completed path returns true.
        /// </summary>
        private async Task<bool> AsignarValoresInicales()
        {
            _TipoCambio = 1;
            _CodigoMoneda = 1;
            _CodigoExcepcion = 0;
            _LogoEmpresa = Sfe_Funciones.AsignarLogoEmpresa(Principal.WCOI);

            var fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
            dtmFecha.Value = fecha.Fecha;

            var habilitado = await CajeroHabilitado(Principal.UsuarioLogueadoDto.UsuarioId);
            if (!habilitado || Principal.CufdActivoDto == null)
            {
                fbtnBuscar.Enabled = false;
                dgwDatos.Enabled = false;
                dgwNota.Enabled = false;
                fbtnGrabar.Enabled = false;
                if (Principal.CufdActivoDto == null)
                    MostrarMensajes("No existe Cufd activo active el mismo en la opcion Obtener Cufd.", 3);
                else
                    MostrarMensajes("Usted no esta habilitado como Cajero, por favor revise.", 3);
            }

            return true;
        }

        /// <summary>
        /// Looks up the cashier only when Principal.CajeroHabilitadoDto is null and caches the
        /// result there. Once cached, it returns true without looking at pUsuarioId again.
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
        /// Runs under WaitWindow. The field is nulled first so a response left from an earlier save
        /// cannot be taken for this one. .Result blocks the calling thread until RecepcionApiAsync
        /// finishes; if that call throws, the assignment never happens and the field stays null.
        /// </summary>
        private void EnviarNotaCredDebSin()
        {
            _NotaCreditoDebitoResponseDto = null;
            _NotaCreditoDebitoResponseDto =
                _ApiNotaCreditoDebitoRepositorio.RecepcionApiAsync(_NotaCreditoDebitoRequestDto, true).Result;
        }

        /// <summary>
        /// Fills the cancellation request with the point of sale, the SIN branch code, the active
        /// CUFD and the CUIS from Principal; CufdActivoDto and CuisDto must both be non-null.
        /// </summary>
        private void LlenarRequestAnulacion()
        {
            _AnulaFacturaRequestDto = new AnulaFacturaRequestDto
            {
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                cuis = Principal.CuisDto.CodigoCuis
            };
        }

        /// <summary>
        /// Resets both totals to 0.00 and empties all three grids.
        /// </summary>
        private void LimpiarGrillaControl()
        {
            txtTotalOriginal.Text = "0.00";
            txtMontoDevuelto.Text = "0.00";
            dgwCabecera.Rows.Clear();
            dgwDatos.Rows.Clear();
            dgwNota.Rows.Clear();
            dgwCabecera.Refresh();
            dgwDatos.Refresh();
            dgwNota.Refresh();
        }

        /// <summary>
        /// Every search first clears the grids and totals, so a new search discards any note in
        /// progress. The date goes out as FechaToStringIso2 text along with the number typed in the
        /// mask of up to six digits. With no digits typed, the user is prompted and nothing is
        /// queried.
        /// </summary>
        private async Task<bool> LlenardatosGridViewCabecera()
        {
            try
            {
                fbtnBuscar.Enabled = false;

                LimpiarGrillaControl();
                var fecha = Funciones.FechaToStringIso2(dtmFecha.Value);

                if (string.IsNullOrEmpty(mtxtNroFactura.Text))
                    MostrarMensajes("Digite el Numero Factura a Buscar", 2);
                else
                {
                    // Each returned invoice becomes one dgwCabecera row. The hidden columns keep
                    // SucursalId and FacturaCabeceraId for the double-click load.
                    _Sfe_FacturaEmitidaAnulacionDtos = await _Sfe_FacturaStandardRepositorio
                        .GetFacturasEmitidasNroFacturaAnulacionAsync(fecha, Convert.ToInt32(mtxtNroFactura.Text), true);

                    foreach (Sfe_FacturaEmitidaAnulacionDto item in _Sfe_FacturaEmitidaAnulacionDtos)
                    {
                        int indice = dgwCabecera.Rows.Add();
                        var fila = dgwCabecera.Rows[indice];
                        fila.Cells["Fecha"].Value = item.Fecha;
                        fila.Cells["Cuf"].Value = item.Cuf;
                        fila.Cells["FacturaCabeceraId"].Value = item.FacturaCabeceraId.ToString();
                        fila.Cells["FechaEmision"].Value = item.FechaEmision;
                        fila.Cells["MontoTotal"].Value = item.MontoTotal.ToString();
                        fila.Cells["NombreRazonSocial"].Value = item.NombreRazonSocial;
                        fila.Cells["NumeroDocumento"].Value = item.NumeroDocumento;
                        fila.Cells["NumeroFactura"].Value = item.NumeroFactura.ToString();
                        fila.Cells["SucursalId"].Value = item.SucursalId.ToString();
                        fila.Cells["xml"].Value = item.Xml;
                    }
                    dgwCabecera.Refresh();
                }
                // fbtnBuscar is re-enabled both here and in the catch, which shows the error and
                // returns false.
                fbtnBuscar.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                dgwCabecera.Refresh();
                fbtnBuscar.Enabled = true;
                MostrarMensajes(ex.Message, 3);
                return false;
            }
        }

        /// <summary>
        /// Loads the header and lines of the invoice in dgwCabecera.CurrentRow through its hidden
        /// SucursalId and FacturaCabeceraId cells. It lists the lines in dgwDatos and sets
        /// txtTotalOriginal to the sum of their subtotals rounded to 2 decimals. dgwNota and
        /// txtMontoDevuelto are left as they are.
        /// </summary>
        private async Task<bool> LlenarDatosGridViewDatos()
        {
            try
            {
                dgwDatos.Rows.Clear();
                DataGridViewRow grid = dgwCabecera.CurrentRow;
                decimal total = 0;
                int sucursalId = Convert.ToInt32(grid.Cells["SucursalId"].Value);
                int facturaCabeceraId = Convert.ToInt32(grid.Cells["FacturaCabeceraId"].Value);

                _Sfe_FacturaCabeceraDtos = await _Sfe_FacturaStandardRepositorio.GetSfe_FacturaCabeceraAsync(sucursalId, facturaCabeceraId, true);
                // fechaEmision is cut to its first 23 characters before it is reused as the note's
                // fechaEmisionFactura. A shorter string makes Substring throw, and the catch
                // reports it.
                _Sfe_FacturaCabeceraDtos.fechaEmision = _Sfe_FacturaCabeceraDtos.fechaEmision.Substring(0, 23);

                _Sfe_FacturaDetalleDtos = await _Sfe_FacturaStandardRepositorio.GetSfe_FacturaDetalleAsync(sucursalId, facturaCabeceraId, true);

                foreach (Sfe_FacturaDetalleDto item in _Sfe_FacturaDetalleDtos)
                {
                    int indice = dgwDatos.Rows.Add();
                    var fila = dgwDatos.Rows[indice];
                    fila.Cells["Codigo"].Value = item.codigoProducto;
                    fila.Cells["Articulo"].Value = item.descripcion;
                    // Quantity, price and subtotal use the ##,##0.00 pattern, so 1234.5 becomes
                    // 1,234.50; the discount uses plain ToString.
                    fila.Cells["Cantidad"].Value = item.cantidad.ToString("##,##0.00");
                    fila.Cells["Precio"].Value = item.precioUnitario.ToString("##,##0.00");
                    fila.Cells["Descuento"].Value = item.montoDescuento.ToString();
                    fila.Cells["SubTotal"].Value = item.subTotal.ToString("##,##0.00");
                    // The total adds the raw subtotals, not the formatted cell text.
                    total += Convert.ToDecimal(item.subTotal.ToString());
                }
                total = Math.Round(total, 2, MidpointRounding.AwayFromZero);
                dgwDatos.Refresh();
                txtTotalOriginal.Text = total.ToString();
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// Builds the sales record stored with the emission once the note has an id. It repeats the
        /// mapping in LLenarDatosComercialSql with four differences. NotaId is the saved
        /// notaCabeceraId, and Cobrado is quantity × price minus the discount without rounding the
        /// product. Fecha uses fechaEmision, and UsuarioId is the trimmed user name from the
        /// header.
        /// </summary>
        private void ObtenerDatosRegistroVenta()
        {
            decimal montoDescuento = 0;
            List<NotasCredDebDetalleDto> dets = new List<NotasCredDebDetalleDto>();
            foreach (var item in _Sfe_NotaCredDebDetalleDtos)
            {
                decimal montodescuento = item.montoDescuento.HasValue ? Convert.ToDecimal(item.montoDescuento.ToString()) : 0m;
                NotasCredDebDetalleDto det = new NotasCredDebDetalleDto
                {
                    Anotado = item.cantidad * item.precioUnitario,
                    Cantidad = item.cantidad,
                    Cobrado = item.cantidad * item.precioUnitario - montodescuento,
                    Descuento = montodescuento,
                    StockProductoId = item.codigoProducto,
                    SucursalId = Principal.WSUCURSALID,
                    NotaId = _GuardadoSfe_NotaCredDebCabeceraDto.notaCabeceraId,
                    CodigoDetalleTransaccion = item.codigoDetalleTransaccion
                };
                montoDescuento += montodescuento;
                dets.Add(det);
            }

            NotasCredDebCabeceraDto cab = new NotasCredDebCabeceraDto
            {
                SucursalId = Principal.WSUCURSALID,
                NotaId = _GuardadoSfe_NotaCredDebCabeceraDto.notaCabeceraId,
                Fecha = _Sfe_NotaCredDebCabeceraDto.fechaEmision,
                Anotado = _Sfe_NotaCredDebCabeceraDto.montoTotalOriginal,
                MontoDevuelto = _Sfe_NotaCredDebCabeceraDto.montoTotalDevuelto,
                DescuentoCredDeb = _Sfe_NotaCredDebCabeceraDto.montoDescuentoCreditoDebito,
                EfectivoCredDeb = _Sfe_NotaCredDebCabeceraDto.montoEfectivoCreditoDebito,
                ClienteId = _Sfe_NotaCredDebCabeceraDto.codigoCliente,
                NumeroFactura = _Sfe_NotaCredDebCabeceraDto.numeroFactura,
                FechaFactura = _Sfe_NotaCredDebCabeceraDto.fechaEmisionFactura,
                NroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                Moneda = _CodigoMoneda,
                Facturado = true,
                Anulado = false,
                FechaHoraRegistro = _Sfe_NotaCredDebCabeceraDto.fechaEmision,
                UsuarioId = _Sfe_NotaCredDebCabeceraDto.usuario.Trim()
            };

            // Bundles the emission DTO already completed in fbtnGrabar_Click with this header and
            // these lines.
            _VentaNotaCredDebDto = new VentaNotaCredDebDto
            {
                Sfe_NotaCredDebEmitida = _Sfe_NotaCredDebEmitidaDtos,
                NotaCabecera = cab,
                NotaDetalle = dets
            };
        }

        /// <summary>
        /// Moves one unit of the double-clicked dgwDatos line into dgwNota and shifts its value
        /// from txtTotalOriginal to txtMontoDevuelto. A line whose quantity is below 1 moves whole
        /// with its own subtotal. Otherwise one unit moves, valued at Precio, with the discount
        /// copied but not subtracted.
        /// </summary>
        private async Task<bool> LlenarDatosGridViewNota()
        {
            //Definimos la fila actual
            var filaActual = dgwDatos.CurrentRow;

            try
            {
                decimal totalOriginal = Convert.ToDecimal(txtTotalOriginal.Text);
                decimal totalDevuelto = Convert.ToDecimal(txtMontoDevuelto.Text);
                var Cantidad = Convert.ToDecimal(filaActual.Cells["Cantidad"].Value.ToString());
                decimal Precio = Math.Round(Convert.ToDecimal(filaActual.Cells["Precio"].Value.ToString()), 2, MidpointRounding.AwayFromZero);
                decimal Subtotal = Math.Round(Convert.ToDecimal(filaActual.Cells["SubTotal"].Value.ToString()), 2, MidpointRounding.AwayFromZero);

                var CodProd = filaActual.Cells["Codigo"].Value.ToString();

                // Example: a line of 3.00 at 10.00 with totals 30.00 and 0.00. The first
                // double-click adds a note row of 1.00 / 10.00, leaves 2.00 / 20.00 in dgwDatos
                // and sets the totals to 20.00 and 10.00. The second raises the note row to 2.00 /
                // 20.00. The third removes the dgwDatos line, since its quantity is then 1.
                if (dgwNota.Rows.Count == 0)
                {
                    int indice = dgwNota.Rows.Add();
                    var fila = dgwNota.Rows[indice];
                    fila.Cells["Codigo2"].Value = filaActual.Cells["Codigo"].Value.ToString();
                    fila.Cells["Articulo2"].Value = filaActual.Cells["Articulo"].Value.ToString();

                    if (Cantidad < 1)
                    {
                        fila.Cells["Cantidad2"].Value = Cantidad.ToString("##,##0.00");
                        fila.Cells["SubTotal2"].Value = Subtotal.ToString("##,##0.00");
                    }
                    else
                    {
                        fila.Cells["Cantidad2"].Value = 1.00.ToString("##,##0.00");
                        Subtotal = Precio;
                        fila.Cells["SubTotal2"].Value = Subtotal.ToString("##,##0.00");
                    }

                    fila.Cells["Precio2"].Value = filaActual.Cells["Precio"].Value.ToString();
                    fila.Cells["Descuento2"].Value = filaActual.Cells["Descuento"].Value.ToString();

                    totalOriginal -= Subtotal;
                    totalDevuelto += Subtotal;
                }
                else
                {
                    // When the product already has a note row, that row grows by one unit instead
                    // of a new row being added. Its subtotal is recomputed as Precio × new
                    // quantity, for example 2.00 × 10.00 = 20.00, and the totals move by one
                    // Precio.
                    bool existeItem = ExisteItem(CodProd);
                    if (existeItem)
                    {
                        int indice = BuscaIndice(CodProd);
                        var fila = dgwNota.Rows[indice];
                        var CantNew = Math.Round(Convert.ToDecimal(fila.Cells["Cantidad2"].Value) + 1, 2, MidpointRounding.AwayFromZero);
                        var SubTot = Math.Round(Precio * CantNew, 2, MidpointRounding.AwayFromZero);

                        fila.Cells["Cantidad2"].Value = CantNew.ToString("##,##0.00");
                        fila.Cells["Descuento2"].Value = filaActual.Cells["Descuento"].Value.ToString();
                        fila.Cells["SubTotal2"].Value = SubTot.ToString("##,##0.00");
                        totalOriginal -= Precio;
                        totalDevuelto += Precio;
                    }
                    else
                    {
                        int indice = dgwNota.Rows.Add();
                        var fila = dgwNota.Rows[indice];
                        fila.Cells["Codigo2"].Value = filaActual.Cells["Codigo"].Value.ToString();
                        fila.Cells["Articulo2"].Value = filaActual.Cells["Articulo"].Value.ToString();

                        if (Cantidad < 1)
                        {
                            fila.Cells["Cantidad2"].Value = Cantidad.ToString("##,##0.00");
                            fila.Cells["SubTotal2"].Value = Subtotal.ToString("##,##0.00");
                        }
                        else
                        {
                            fila.Cells["Cantidad2"].Value = 1;
                            Subtotal = Precio;
                            fila.Cells["SubTotal2"].Value = Subtotal.ToString("##,##0.00");
                        }

                        fila.Cells["Precio2"].Value = filaActual.Cells["Precio"].Value.ToString();
                        fila.Cells["Descuento2"].Value = filaActual.Cells["Descuento"].Value.ToString();

                        totalOriginal -= Subtotal;
                        totalDevuelto += Subtotal;
                    }
                }

                dgwNota.Refresh();

                //Se quita cantidad
                if (Convert.ToDecimal(filaActual.Cells["Cantidad"].Value.ToString()) <= 1)
                {
                    // Lines with quantity 1 or less leave dgwDatos; this includes fractional lines
                    // that were moved whole.
                    dgwDatos.Rows.Remove(dgwDatos.CurrentRow);
                }
                else
                {
                    // Otherwise one unit is taken off and the subtotal becomes remaining quantity
                    // × price, so 3.00 × 10.00 turns into 2.00 and 20.00.
                    filaActual.Cells["Cantidad"].Value = (Cantidad - 1).ToString("##,##0.00");
                    filaActual.Cells["SubTotal"].Value = ((Cantidad - 1) * Precio).ToString("##,##0.00");
                }

                // Both totals are rounded half away from zero and written with thousands
                // separators.
                totalOriginal = Math.Round(totalOriginal, 2, MidpointRounding.AwayFromZero);
                totalDevuelto = Math.Round(totalDevuelto, 2, MidpointRounding.AwayFromZero);
                txtTotalOriginal.Text = totalOriginal.ToString("##,##0.00");
                txtMontoDevuelto.Text = totalDevuelto.ToString("##,##0.00");
                dgwDatos.Refresh();

                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// True when any dgwNota row has this Codigo2; every row is checked. Rows added by
        /// LlenarDatosGridViewNota always have Codigo2 set.
        /// </summary>
        private bool ExisteItem(string CodProd)
        {
            bool existe = false;

            foreach (DataGridViewRow item in dgwNota.Rows)
            {
                if (item.Cells["Codigo2"].Value.ToString() == CodProd)
                {
                    existe = true;
                }
            }
            return existe;
        }

        /// <summary>
        /// Returns the index of the last row whose Codigo2 matches, or 0 when none does; the only
        /// caller checks ExisteItem first.
        /// </summary>
        private int BuscaIndice(string CodProd)
        {
            int indice = 0;
            foreach (DataGridViewRow item in dgwNota.Rows)
            {
                if (item.Cells["Codigo2"].Value.ToString() == CodProd)
                {
                    indice = item.Cells["Codigo2"].RowIndex;
                }
            }
            return indice;
        }

        private void LlenaFacturaEmitida()
        {
        }

        /// <summary>
        /// Sets txtMontoDevuelto to the sum of the note subtotals, each rounded to 2 decimals;
        /// txtTotalOriginal is not recomputed here.
        /// </summary>
        private void CalculoTotalDevuelto()
        {
            decimal total = 0;
            foreach (DataGridViewRow row in dgwNota.Rows)
            {
                total += Math.Round(Convert.ToDecimal(row.Cells["SubTotal2"].Value), 2, MidpointRounding.AwayFromZero);
            }
            txtMontoDevuelto.Text = total.ToString("##,##0.00");
        }

        /// <summary>
        /// Columns 2 to 5 are Cantidad2, Precio2, Descuento2 and SubTotal2 in dgwNota's column
        /// order, and only the first two are editable. After an edit to any of them, the row's
        /// subtotal is recomputed. The returned total is recomputed after every edit.
        /// </summary>
        private void dgwNota_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5)
            {
                var cant = Math.Round(Convert.ToDecimal(dgwNota.CurrentRow.Cells["Cantidad2"].Value), 2, MidpointRounding.AwayFromZero);
                var prec = Math.Round(Convert.ToDecimal(dgwNota.CurrentRow.Cells["Precio2"].Value), 2, MidpointRounding.AwayFromZero);
                var descuento = Math.Round(Convert.ToDecimal(dgwNota.CurrentRow.Cells["Descuento2"].Value), 2, MidpointRounding.AwayFromZero);

                // Subtotal is quantity × price rounded to 2 decimals, minus the discount: 1.50 ×
                // 9.99 = 14.985 rounds to 14.99, and with a 1.00 discount that gives 13.99.
                var subt = Math.Round(cant * prec, 2, MidpointRounding.AwayFromZero) - descuento;

                if (e.ColumnIndex == 2)
                {
                    // Writes the quantity back rounded to 2 decimals, so 1.236 becomes 1.24.
                    dgwNota.CurrentRow.Cells["Cantidad2"].Value = cant;
                }
                // When a new price would make the subtotal negative, the price is rebuilt from the
                // old subtotal, which is read before it is overwritten below. Example: quantity 2,
                // discount 5.00, old subtotal 15.00 and an entered price of 1.00 give −3.00. The
                // price is reset to (15.00 + 5.00) / 2 = 10.00, and the subtotal stays 15.00.
                if (e.ColumnIndex == 3)
                {
                    var total = Math.Round(Convert.ToDecimal(dgwNota.CurrentRow.Cells["SubTotal2"].Value), 2, MidpointRounding.AwayFromZero);
                    if (subt < 0)
                    {
                        prec = Math.Round((total + descuento) / cant, 2, MidpointRounding.AwayFromZero);
                        MostrarMensajes("El precio no es el correcto, por favor revise.", 3);
                    }
                    dgwNota.CurrentRow.Cells["Precio2"].Value = prec;
                }
                // SubTotal2 is stored here as a decimal, while rows added by double-click hold
                // formatted strings.
                dgwNota.CurrentRow.Cells["SubTotal2"].Value = Math.Round(cant * prec, 2, MidpointRounding.AwayFromZero) - descuento;
                dgwNota.Refresh();
            }
            // Runs for every finished edit, even outside columns 2 to 5.
            CalculoTotalDevuelto();
        }

        /// <summary>
        /// The grid reuses its editing TextBox across cells. The key handler is therefore removed
        /// first so it neither stacks nor stays on other columns, and it is attached again only for
        /// columns 2 to 5.
        /// </summary>
        private void dgwNota_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Columns_KeyPress);

            if (dgwNota.CurrentCell.ColumnIndex == 2 || dgwNota.CurrentCell.ColumnIndex == 3 || dgwNota.CurrentCell.ColumnIndex == 4 ||
                dgwNota.CurrentCell.ColumnIndex == 5)
            {
                if (e.Control is TextBox tb)
                {
                    tb.CharacterCasing = CharacterCasing.Normal;
                    tb.KeyPress += new KeyPressEventHandler(Columns_KeyPress);
                }
            }
        }

        /// <summary>
        /// Passes every key typed in those cells to UtilFunciones.NumeroDecimal.
        /// </summary>
        private void Columns_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
        }
    }
}
