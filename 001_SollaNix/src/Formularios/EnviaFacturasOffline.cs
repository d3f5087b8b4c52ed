/*
 * Sends a branch's pending offline or contingency invoices to SIAT one invoice at a time, and
 * records each send in the local database. When the form is shown, Principal.OpcionFacOffline
 * picks the mode, the branch and motive combos are filled, the branch's CUIS and active CUFD are
 * loaded, and the pending invoices for the picked date fill the grid. The send button runs
 * EnvioFacturaOFFLINE, which handles each invoice in turn: it registers a significant event (or
 * looks one up on code 981), inserts a package record, sends the XML with ProcesoEnvio and checks
 * it with ProcesoVerificacion. These steps share state through fields rather than parameters, so
 * they must run in that order: the one-invoice list _ListaFacturaOfflineDtos, the reception codes,
 * the package id, fechaServidorSQL and Principal.CodigoRegistroEvento. Verification results are
 * collected and shown once after the loop, and then the remaining pending dates are listed.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Repositorio.Interfaces.Configuraciones;
using Herramientas;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public class EnviaFacturasOffline : FormBase
    {
        private readonly ISucursalesRepositorio _SucursalesRepositorio;
        private readonly ICatalogosRepositorio _CatalogosRepositorio;
        private readonly ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        private readonly ISfe_CuisRepositorio _Sfe_CuisRepositorio;
        private readonly IConfigRepositorio _ConfigRepositorio;
        /// <summary>
        /// Used only for ObtenerFechaHora; its result, responsefechaSFE, sets each package's
        /// fechaEnvio when it is not null.
        /// </summary>
        private readonly ISincronizacionRepositorio _ApiSincronizacionRepositorio;
        /// <summary>
        /// Local calls go through this instance: pending lists, package inserts and updates. The
        /// field below has the same type but is built with Principal.FMain.TokenSfe and makes the
        /// SIAT calls: event registration, event lookup, package send and verification.
        /// </summary>
        private readonly ISfe_FacturaStandardOfflineRepositorio _Sfe_FacturaStandardOfflineRepositorio;
        private readonly ISfe_FacturaStandardOfflineRepositorio _ApiFacturaStandardOfflineRepositorio;
        private List<CatalogoDto> _CatalogoMotivoEventoDtos;
        private List<SucursalBusquedaDto> _SucursalDtos;
        private RegistroEventoResponseDto _RegistroEventoResponseDto;
        private ConsultaEventoResponseDto _ConsultaEventoResponseDto;
        private List<Sfe_CufdDto> _Sfe_CufdDtos;
        /// <summary>
        /// Every pending invoice for the picked date and branch. It is the grid's data source and
        /// the list EnvioFacturaOFFLINE walks.
        /// </summary>
        private List<ListaFacturaOfflineDto> _ListaFacturaOfflineGlobalDtos;
        /// <summary>
        /// Holds only the invoice being processed. EnvioFacturaOFFLINE replaces it on each
        /// iteration, and GrabaFacturasEnvioPaquete, ProcesoEnvio and LlenarRegistroEventoRequest
        /// all read it, so each invoice goes out as its own one-item package.
        /// </summary>
        private List<ListaFacturaOfflineDto> _ListaFacturaOfflineDtos;
        /// <summary>
        /// Pending dates returned by VerificarFacturaOffline or VerificarFacturaContingencia.
        /// </summary>
        private List<ListaFacturaOfflineDto> _ListaReporteFacturaOfflineDtos;
        /// <summary>
        /// Distinct (SucursalId, Cafc) pairs taken from the pending contingency invoices and bound
        /// to cmbCafc.
        /// </summary>
        private List<ListaPaqueteCafcDto> _DatoscafcDtos;

        /// <summary>
        /// Local server time. GrabaFacturasEnvioPaquete reads its FechaHora as FechaEnvio, so it
        /// must be loaded before any package is written; btnEnviaRegistro_Click and ProcesoEnvio
        /// both load it.
        /// </summary>
        private FechaServidorDto fechaServidorSQL;
        /// <summary>
        /// SIAT time; when present it replaces the local time as the package fechaEnvio.
        /// </summary>
        private FechaHoraResponseDto responsefechaSFE;

        /// <summary>
        /// True in contingency mode (OpcionFacOffline 2). It picks the motive filter, the invoice
        /// query, the pending-date query and the CAFC that is sent.
        /// </summary>
        private bool contingencia = false;
        private int _SucursalId;
        /// <summary>
        /// Set by LlenarGridDatos; ProcesoEnvio sends it as cafc only outside contingency mode.
        /// </summary>
        private string _CodigoCafc;
        /// <summary>
        /// Cleared when a package send starts and set only when it ends with code 901 and no messages.
        /// ProcesoVerificacion does nothing while this is null.
        /// </summary>
        private string _CodigoRecepcion;
        /// <summary>
        /// Reception code returned by the verification call; it is written into the package header
        /// on every later save.
        /// </summary>
        private string _CodigoRecepcionValidacion;
       private int _HoraValidacion = 48;
        /// <summary>
        /// Package id returned by the insert in GrabaFacturasEnvioPaquete(1). The update saves that
        /// follow reuse it for the header and the detail rows.
        /// </summary>
        private int _FacturasEnvioPaqueteId = 0;
        /// <summary>
        /// Verification results gathered across all invoices of one send. It is reset when
        /// EnvioFacturaOFFLINE starts and shown once when it ends.
        /// </summary>
        private string msgLErrorVerifica2 = "";
        private Loading _Loading;
        /// <summary>
        /// When true, the Shown handler selects SucursalVarifica in the branch combo instead of
        /// Principal.WSUCURSALID.
        /// </summary>
        public bool FacturaVerifica = false;
        public int SucursalVarifica = 0;

        /// <summary>
        /// Only builds the repositories; no data is loaded until the form is shown.
        /// </summary>
        public EnviaFacturasOffline()
        {
            InitializeComponent();

            _SucursalesRepositorio = new SucursalesRepositorio(Principal.HttpClient);
            _CatalogosRepositorio = new CatalogosRepositorio(Principal.HttpClient);
            _Sfe_CuisRepositorio = new Sfe_CuisRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardOfflineRepositorio = new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient);

            //Apis SIAT
            _ApiSincronizacionRepositorio = new ApiSincronizacionRepositorio(Principal.HttpClient);
            _ApiFacturaStandardOfflineRepositorio = new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);
        }

        private async void EnviaFacturasOffline_Shown(object sender, EventArgs e)
        {
            try
            {
                // Mode 1 is offline and mode 2 is contingency. Any other value leaves contingencia
                // false and keeps the designer title.
                if (Principal.OpcionFacOffline == 1)
                {
                    contingencia = false;
                    mLblTitulo.Text = "Envia Factura Offline";
                }
                if (Principal.OpcionFacOffline == 2)
                {
                    contingencia = true;
                    mLblTitulo.Text = "Envia Factura de Contingencia";
                }

                // The branch combo is filled first so the SelectedValue set below has items to
                // match. The motive combo reads contingencia, which is set just above.
                await LlenarComboSucursales();
                await LlenarComboMotivo();

                cmbSucursales.SelectedValue = FacturaVerifica ? SucursalVarifica : (Principal.WSUCURSALID);
                // The branch can be changed only by a user with no fixed branch, that is
                // WSUCURSALID 0.
                cmbSucursales.Enabled = Principal.WSUCURSALID == 0 ? true : false;

                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
                // Called directly so CUIS and CUFD load even when setting SelectedValue did not
                // change the index. The handler is async void and is not awaited, so those lookups
                // may still be running when the invoice search below starts.
                cmbSucursales_SelectedIndexChanged(sender, e);

                if (contingencia == true)
                {
                    // Loads the invoices for the current date. VerificarFacturaContingencia may
                    // then move the picker to the first pending date and search again through
                    // fbtnProcesar.
                    await VerFacturasOffline();
                    await VerificarFacturaContingencia();
                    _DatoscafcDtos = new List<ListaPaqueteCafcDto>();
                }
                else
                {
                    await VerFacturasOffline();
                    await VerificarFacturaOffline();
                }

            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Clears CUIS, CUFD and the description, then reloads the CUIS and active CUFD for the
        /// newly chosen branch.
        /// </summary>
        private async void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
            limpiaFormulario();
            if (cmbSucursales.SelectedValue != null)
            {
                // During binding SelectedValue can be a DataRowView instead of the branch id.
                // Converting that text to int would throw, so that case is skipped.
                if(cmbSucursales.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    int CodigoSucursal = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
                    await ObtenerCuis(CodigoSucursal);
                    await ObtenerCufd(CodigoSucursal);
                }
            }
        }
        /// <summary>
        /// Refreshes the local server time and reloads the pending invoices for the picker's date.
        /// </summary>
        private async void fbtnProcesar_Click(object sender, EventArgs e)
        {
            var fechaLimite = dtpFechaBusqueda.Value.AddHours(_HoraValidacion).Date;
            fechaServidorSQL = await _ConfigRepositorio.GetFechaServidorAsync(true);

            await VerFacturasOffline();
        }

        /// <summary>
        /// Checks the CUIS, the CUFD and the description the user must type. It then loads SIAT and
        /// local time and runs the whole send with the loading window open.
        /// </summary>
        private async void btnEnviaRegistro_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCuis.Text))
            {
                MostrarMensajes("No existe codigo CUIS", 1);
                return;
            }

            if (string.IsNullOrEmpty(txtCufd.Text))
            {
                MostrarMensajes("No Existe codigo CUFD, revise la Recepcion de Informacion de la sucursal", 1);
                return;
            }

            if (string.IsNullOrEmpty(txtDescripcion.Text))
            {
                MostrarMensajes("Introduce la Descripcion de envio offline", 1);
                return;
            }

            responsefechaSFE = await _ApiSincronizacionRepositorio.ObtenerFechaHora(Principal.ListaRequestDto, true);
            fechaServidorSQL = await _ConfigRepositorio.GetFechaServidorAsync(true);
            ShowLoading();
            // EnvioFacturaOFFLINE catches its own exceptions, so CloseLoading below is always
            // reached after it.
            await EnvioFacturaOFFLINE();
            CloseLoading();
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region "Metodosprivados"
        /// <summary>
        /// Clears only the codes and the description; the grid and the date range are left as they
        /// are.
        /// </summary>
        private void limpiaFormulario()
        {
            txtCuis.Text = "";
            txtCufd.Text = "";
            txtDescripcion.Text = "";
        }

        /// <summary>
        /// Puts the first CUIS found for the branch into txtCuis, or empty text when there is none.
        /// It returns true in every case.
        /// </summary>
        private async Task<bool> ObtenerCuis(int CodigoSucursal)
        {
            var datos = await _Sfe_CuisRepositorio.ObtenerPorSucursalIdAsync(CodigoSucursal, true);
            if (datos !=null)
            {
                Sfe_CuisDto dato = datos.FirstOrDefault();
                var valor = dato == null ? "" : dato.CodigoCuis;
                txtCuis.Text = valor;
            }
            else
            {
                txtCuis.Text = "";
            }
                return true;
        }
        /// <summary>
        /// Shows the branch's active CUFD, or empty text when the repository returns null.
        /// </summary>
        private async Task<bool> ObtenerCufd(int CodigoSucursal)
        {
            var datos = await _Sfe_CufdRepositorio.GetCufdActivoAsync(CodigoSucursal);
            if (datos != null)
            {
                var valor = datos == null ? "" : datos.CodigoCufd;
                txtCufd.Text = valor;
            }
            else
            {
                txtCufd.Text = "";
            }
            return true;
        }
        private async Task<bool> LlenarComboSucursales()
        {
            // The handler is detached while the data source is set, so binding does not start
            // CUIS/CUFD lookups with a half-bound value. It is attached again afterwards.
            cmbSucursales.SelectedIndexChanged -= new EventHandler(cmbSucursales_SelectedIndexChanged);
            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);
            if (_SucursalDtos != null)
            {
                cmbSucursales.DataSource = _SucursalDtos;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
            }
            cmbSucursales.SelectedIndexChanged += new EventHandler(cmbSucursales_SelectedIndexChanged);
            return true;
        }
        private async Task<bool> LlenarComboMotivo()
        {
            _CatalogoMotivoEventoDtos = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoDto>(2, true);
            if (_CatalogoMotivoEventoDtos != null)
            {
                if (contingencia == true)
                {
                    // Contingency mode lists motives with CatalogoId 5 and up and preselects 5.
                    // Offline mode lists the ids of 4 or less and preselects nothing.
                    var datos = _CatalogoMotivoEventoDtos.Where(x => x.CatalogoId >= 5).Select(x => new { x.CatalogoId, x.Descripcion }).ToList();
                    cmbMotivo.DataSource = datos;
                    cmbMotivo.ValueMember = "CatalogoId";
                    cmbMotivo.DisplayMember = "Descripcion";
                    // SelectedValue compares with Equals on boxed values, and a boxed int 5 does
                    // not equal a boxed byte 5, so the value's type has to match CatalogoId's
                    // type.
                    cmbMotivo.SelectedValue = (byte)5;
                }
                else
                {
                    var datos = _CatalogoMotivoEventoDtos.Where(x => x.CatalogoId <= 4).Select(x => new { x.CatalogoId, x.Descripcion }).ToList();
                    cmbMotivo.DataSource = datos;
                    cmbMotivo.ValueMember = "CatalogoId";
                    cmbMotivo.DisplayMember = "Descripcion";
                }
            }
            return true;
        }

        /// <summary>
        /// In contingency mode, binds cmbCafc to the active branches keyed by ImpuestosSucursalId.
        /// In offline mode it changes nothing.
        /// </summary>
        private async Task<bool> LlenarComboCAFC()
        {
            if (contingencia == true)
            {
                _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);
                if (_SucursalDtos != null)
                {
                    cmbCafc.DataSource = _SucursalDtos;
                    cmbCafc.ValueMember = "ImpuestosSucursalId";
                    cmbCafc.DisplayMember = "Nombre";
                }
            }
            return true;
        }

        /// <summary>
        /// Clears the description and the grid, loads the pending invoices for the picked date and
        /// selected branch, and sets the invoice count and event date range from them.
        /// </summary>
        private async Task<bool> VerFacturasOffline()
        {
            txtDescripcion.Text = "";
            dgwDatos.DataSource = null;
            dgwDatos.Refresh();

            if (contingencia == true)
            {
                _DatoscafcDtos = new List<ListaPaqueteCafcDto>();
                _ListaFacturaOfflineGlobalDtos = await _Sfe_FacturaStandardOfflineRepositorio.GetFacturasContingenciaNoEnviadaAsync(Funciones.FechaToStringIso(dtpFechaBusqueda.Value), Convert.ToInt32(cmbSucursales.SelectedValue.ToString()), false);
                if (_ListaFacturaOfflineGlobalDtos != null && _ListaFacturaOfflineGlobalDtos.Count > 0)
                {
                    // Distinct compares anonymous objects by value, so invoices sharing a branch
                    // and CAFC collapse to one entry. Rows (1, A), (1, A), (1, B) give two combo
                    // items.
                    var _datoscafcDtos = _ListaFacturaOfflineGlobalDtos.Select(x => new { x.SucursalId, x.Cafc }).Distinct().ToList();

                    foreach (var item in _datoscafcDtos)
                    {
                        ListaPaqueteCafcDto dato = new ListaPaqueteCafcDto()
                        {
                            Cafc = item.Cafc,
                            SucursalId = item.SucursalId,
                        };
                        _DatoscafcDtos.Add(dato);
                    }
                    cmbCafc.DataSource = _DatoscafcDtos;
                    cmbCafc.DisplayMember = "Cafc";
                    // The value member is the branch id, so the chosen CAFC is read from
                    // cmbCafc.Text, not from SelectedValue.
                    cmbCafc.ValueMember = "SucursalId";
                }
            }
            else
            {
                _ListaFacturaOfflineGlobalDtos = await _Sfe_FacturaStandardOfflineRepositorio.GetFacturasOfflineNoEnviadaAsync(Funciones.FechaToStringIso(dtpFechaBusqueda.Value), Convert.ToInt32(cmbSucursales.SelectedValue.ToString()), false);
            }

            if (_ListaFacturaOfflineGlobalDtos !=null && _ListaFacturaOfflineGlobalDtos.Count > 0)
            {
                lblCantFacturas.Text = _ListaFacturaOfflineGlobalDtos.Count.ToString();
                // FechaEmision is a string, parsed here to find the earliest and latest emission.
                // The end of the range gets two extra seconds, so a last invoice at 10:15:30.000
                // gives 10:15:32.000.
                txtFechaInicio.Text = _ListaFacturaOfflineGlobalDtos.Min(x => Convert.ToDateTime(x.FechaEmision)).ToString("yyyy-MM-ddTHH:mm:ss.fff");
                txtFechaFinal.Text = _ListaFacturaOfflineGlobalDtos.Max(x => Convert.ToDateTime(x.FechaEmision)).AddSeconds(2).ToString("yyyy-MM-ddTHH:mm:ss.fff");
                btnEnviaRegistro.Enabled = true;

                // The combo only lists the CAFCs; each contingency invoice is sent with its own.
                // Offline mode passes an empty string, which LlenarGridDatos turns into null.
                if (contingencia == true)
                    LlenarGridDatos(cmbCafc.Text);
                else
                    LlenarGridDatos("");
            }
            else
            {
                // Message type 3. The grid stays empty and the send button keeps its current
                // state.
                MostrarMensajes("No Existe Facturas fuera de linea a registrar de    fecha :  " + dtpFechaBusqueda.Value.Date.ToString("dd-MM-yyyy") + ". \n\n Revise si Tienes facturas pendientes de envio de fechas pasadas.", 3);
            }
            return true;
        }

        private void LlenarGridDatos(string pCafc)
        {
            dgwDatos.DataSource = null;
            // The grid shows every pending invoice whatever CAFC is passed. pCafc only sets
            // _CodigoCafc, which ProcesoEnvio sends in offline mode.
            List<ListaFacturaOfflineDto> _listaFacturaOfflineDtos = _ListaFacturaOfflineGlobalDtos;
            dgwDatos.DataSource = _listaFacturaOfflineDtos;
            dgwDatos.Refresh();

            if (pCafc == "")
                _CodigoCafc = null;
            else
                _CodigoCafc = pCafc;
        }

        /// <summary>
        /// Walks every pending invoice. For each one it builds a one-item list and registers an
        /// event over that invoice's time; when SIAT accepts the event, it saves, sends and
        /// verifies the package. Any exception ends the loop at once and skips both the summary and
        /// the pending-date refresh.
        /// </summary>
        private async Task<bool> EnvioFacturaOFFLINE()
        {
            try
            {
                msgLErrorVerifica2 = "";

                foreach (var item in _ListaFacturaOfflineGlobalDtos)
                {
                    var numfact = item.NumeroFactura.ToString();
                    // The invoice's own emission time replaces the range start. Both event request
                    // builders read their time from this box, and with one invoice the event end
                    // becomes the start plus two seconds: 14:05:10.000 gives 14:05:12.000.
                    txtFechaInicio.Text = item.FechaEmision;
                    _ListaFacturaOfflineDtos = new List<ListaFacturaOfflineDto>();

                    ListaFacturaOfflineDto _ListaFacIndividual = new ListaFacturaOfflineDto()
                    {
                        FechaEmision = item.FechaEmision,
                        NumeroFactura = item.NumeroFactura,
                        NumeroDocumento = item.NumeroDocumento,
                        NombreRazonSocial = item.NombreRazonSocial,
                        MontoTotal = item.MontoTotal,
                        SucursalId = item.SucursalId,
                        FacturaCabeceraId = item.FacturaCabeceraId,
                        xml = item.xml,
                        Cufd = item.Cufd,
                        Cafc = item.Cafc
                    };
                    _ListaFacturaOfflineDtos.Add(_ListaFacIndividual);

                    // The event CUFD is the invoice's own CUFD, and the branch is its
                    // CodigoSucursal. The CUIS and the current CUFD come from the text boxes.
                    RegistroEventoRequestDto datosRequest = LlenarRegistroEventoRequest(item.Cufd, item.CodigoSucursal);
                    RegistroEventoResponseDto response = await _ApiFacturaStandardOfflineRepositorio.RegistroEventoAsync(datosRequest, true);
                    _RegistroEventoResponseDto = response;
                    
                    if (_RegistroEventoResponseDto != null && _RegistroEventoResponseDto.transaccion == true)
                    {
                        // Once an event is accepted the button stays disabled. It is enabled again
                        // only when VerFacturasOffline finds invoices.
                        btnEnviaRegistro.Enabled = false;
                        lblCodigoevento.Text = _RegistroEventoResponseDto.codigoRecepcionEventoSignificativo.ToString();
                        // ProcesoEnvio and the package saves read the event code from
                        // Principal.CodigoRegistroEvento.
                        Principal.CodigoRegistroEvento = _RegistroEventoResponseDto.codigoRecepcionEventoSignificativo;

                        // Option 1 inserts the package and returns its id as JSON in Data. The
                        // later updates need that id: option 2 after the send and option 3 after
                        // the verification.
                        ResultadoDto resultado = await GrabaFacturasEnvioPaquete(1);
                        Sfe_FacturasEnvioPaqueteDto res = JsonConvert.DeserializeObject<Sfe_FacturasEnvioPaqueteDto>(resultado.Data);
                        _FacturasEnvioPaqueteId = res.FacturasEnvioPaqueteId;

                        // Thread.Sleep pauses the UI thread for one second before the send and
                        // three seconds before the verification. The form does not repaint
                        // meanwhile.
                        Thread.Sleep(1000);
                        await ProcesoEnvio(item.Cufd, item.CodigoSucursal);

                        Thread.Sleep(3000);
                        await ProcesoVerificacion(numfact, item.CodigoSucursal);
                    }
                    else
                    {
                        // Reached when the response is null or transaccion is false. With a null
                        // response, mensaje is null and nothing is shown for this invoice.
                        List<MensajesListDto> mensaje = _RegistroEventoResponseDto?.mensajesList;

                        string msgLError = "";
                        long numerror = 0;
                        if (mensaje != null)
                        {
                            foreach (var item2 in mensaje)
                            {
                                msgLError += item2.descripcion;
                                // Only the last message's code is kept. Codes [5, 981] lead to the
                                // event lookup with no message shown, while [981, 5] show the text
                                // and skip the lookup.
                                numerror = item2.codigo;
                            }
                            if (numerror != 981)
                            {
                                // A negative code adds advice to try again later.
                                if (numerror < 0)
                                    MostrarMensajes("Mensaje del Proceso: \n\n" + msgLError + "\n\n Error SIAT. Intente enviar mas Tarde.", 1);
                                else
                                    MostrarMensajes("Mensaje del Proceso: \n\n" + msgLError, 1);
                            }

                            if (numerror == 981)
                            {
                                // Looks up the events SIAT already holds for the invoice's time
                                // instead of registering a new one.
                                ConsultaEventoRequestDto datosConsultaRequest = LlenarConsultaEventoRequest(item.CodigoSucursal);
                                ConsultaEventoResponseDto responseConsulta = await _ApiFacturaStandardOfflineRepositorio.ConsultaEventoAsync(datosConsultaRequest, true);
                                _ConsultaEventoResponseDto = responseConsulta;

                                if (_ConsultaEventoResponseDto != null && _ConsultaEventoResponseDto.transaccion == true)
                                {
                                    int codEvento = 0;
                                    btnEnviaRegistro.Enabled = false;
                                    List <ConsultaEventoListaCodigosDto> listaCodigo = _ConsultaEventoResponseDto.listaCodigos;
                                    int i = 0;
                                    foreach (var item2 in listaCodigo)
                                    {
                                        DateTime fecha = Convert.ToDateTime(txtFechaInicio.Text);
                                        System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
                                        // Only the time of day is compared, as HHmmss integers,
                                        // and dates are ignored. An invoice at 14:05:10 gives
                                        // 140510, which falls inside an event from 14:00:00
                                        // (140000) to 14:30:00 (143000).
                                        var hora0 = fecha.ToString("HH:mm:ss.F", ci).Substring(0, 2) + fecha.ToString("HH:mm:ss.F", ci).Substring(3, 2) + fecha.ToString("HH:mm:ss.F", ci).Substring(6, 2);
                                        var hora1 = item2.fechaInicio.ToString("HH:mm:ss.F", ci).Substring(0, 2) + item2.fechaInicio.ToString("HH:mm:ss.F", ci).Substring(3, 2) + item2.fechaInicio.ToString("HH:mm:ss.F", ci).Substring(6, 2);
                                        var hora2 = item2.fechaFin.ToString("HH:mm:ss.F", ci).Substring(0, 2) + item2.fechaFin.ToString("HH:mm:ss.F", ci).Substring(3, 2) + item2.fechaFin.ToString("HH:mm:ss.F", ci).Substring(6, 2);
                                        if (Convert.ToInt32(hora0) >= Convert.ToInt32(hora1) && Convert.ToInt32(hora0) <= Convert.ToInt32(hora2))
                                        {
                                            codEvento = Convert.ToInt32(item2.codigoEvento);
                                            lblCodigoevento.Text = item2.codigoRecepcionEventoSignificativo.ToString();
                                            txtDescripcion.Text = item2.descripcion;
                                            Principal.CodigoRegistroEvento = item2.codigoRecepcionEventoSignificativo;

                                            // The save, send and verification run once for each
                                            // event in the list whose window contains the invoice
                                            // time.
                                            ResultadoDto resultado = await GrabaFacturasEnvioPaquete(1);
                                            Sfe_FacturasEnvioPaqueteDto res = JsonConvert.DeserializeObject<Sfe_FacturasEnvioPaqueteDto>(resultado.Data);
                                            _FacturasEnvioPaqueteId = res.FacturasEnvioPaqueteId;

                                            await ProcesoEnvio(item.Cufd, item.CodigoSucursal);
                                            Thread.Sleep(3000);
                                            await ProcesoVerificacion(numfact, item.CodigoSucursal);
                                        }
                                        i = i + 1;
                                    }
                                }
                                else
                                {
                                    // When the lookup returns no messages, the registration
                                    // messages are listed instead; numerrorC shows the last code.
                                    List<MensajesListDto> mensajeC = _ConsultaEventoResponseDto.mensajesList;

                                    string msgLErrorC = "";
                                    int numerrorC = 0;
                                    foreach (var item2 in mensajeC ?? mensaje)
                                    {
                                        msgLErrorC += item2.descripcion;
                                        numerrorC = item2.codigo;
                                    }
                                    MostrarMensajes("Mensaje del Proceso: \n\n" + numerrorC.ToString() + " - " + msgLErrorC, 1);
                                }
                            }
                        }
                    }
                }

                // The verification results of all invoices are shown together in one message.
                if (msgLErrorVerifica2 != "")
                {
                    MostrarMensajes("Mensaje del Proceso: \n\nMensajes: \n" + msgLErrorVerifica2, 1);
                }

                // Lists the remaining pending dates, and lblMensaje is shown only when some
                // remain. This check may also move the picker and run a new search.
                bool mensajefaOFFLINE;
                if (contingencia == true)
                    mensajefaOFFLINE = await VerificarFacturaContingencia();
                else
                    mensajefaOFFLINE = await VerificarFacturaOffline();
                lblMensaje.Visible = mensajefaOFFLINE;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
            return true;
        }

        /// <summary>
        /// Builds one header, from the first invoice and the current fields, plus one detail row
        /// and one emitted-invoice row per invoice in _ListaFacturaOfflineDtos. Option 1 inserts
        /// and any other option updates. Option 3 marks the details Verificada with Mensaje
        /// "VALIDA". The header's FechaEnvio reads fechaServidorSQL, which must already be loaded.
        /// </summary>
        private async Task<ResultadoDto> GrabaFacturasEnvioPaquete(int pOpciones)
        {
            List<Sfe_FacturaEmitidaDto> facturaEmitidaDtos = new List<Sfe_FacturaEmitidaDto>();
            List<Sfe_FacturasEnvioPaqueteDetalleDto> facturasEnvioPaqueteDetalleDtos = new List<Sfe_FacturasEnvioPaqueteDetalleDto>();
            Sfe_FacturasEnvioPaqueteDto facturasEnvioPaqueteDto = new Sfe_FacturasEnvioPaqueteDto();

            bool swCabecera = true;
            // With an empty list no rows are added, and the header stays a blank default object.
            foreach (var item in _ListaFacturaOfflineDtos)
            {
                Sfe_FacturaEmitidaDto facturaEmitidaDto = new Sfe_FacturaEmitidaDto()
                {
                    CodigoRecepcion = "",
                    Cuf = "",
                    EnviadoSin = true,
                    FacturaCabeceraId = item.FacturaCabeceraId,
                    Fecha = item.FechaEmision,
                    FechaEmision = item.FechaEmision,
                    NumeroFactura = item.NumeroFactura,
                    SucursalId = item.SucursalId,
                    TipoEmision = (byte)TipoEmision.Online,
                    xml = "",
                };
                facturaEmitidaDtos.Add(facturaEmitidaDto);

                if (swCabecera)
                {
                    
                    Sfe_FacturasEnvioPaqueteDto envioCabecera = new Sfe_FacturasEnvioPaqueteDto()
                    {
                        SucursalId = item.SucursalId,
                        FacturasEnvioPaqueteId = _FacturasEnvioPaqueteId,
                        CodigoEvento = Principal.CodigoRegistroEvento,
                        CodigoRecepcionEnvio = _CodigoRecepcion,
                        CodigoRecepcionValidacion = _CodigoRecepcionValidacion,
                        EnvioMasivo = false,
                        FechaEnvio = fechaServidorSQL.FechaHora,
                    };
                    facturasEnvioPaqueteDto = (envioCabecera);
                    swCabecera = false;
                }

                Sfe_FacturasEnvioPaqueteDetalleDto envioPaquete = new Sfe_FacturasEnvioPaqueteDetalleDto()
                {
                    SucursalId = item.SucursalId,
                    FacturaCabeceraId = item.FacturaCabeceraId,
                    FacturasEnvioPaqueteId = _FacturasEnvioPaqueteId,
                    Verificada = pOpciones == 3 ? true : false,
                    Mensaje = pOpciones == 3 ? "VALIDA" : "",
                };
                facturasEnvioPaqueteDetalleDtos.Add(envioPaquete);
            }
            Sfe_EntidadEnvioPaqueteDto entidadEnvioPaqueteDto = new Sfe_EntidadEnvioPaqueteDto()
            {
                Sfe_FacturasEnvioPaquete = facturasEnvioPaqueteDto,
                Sfe_FacturasEnvioPaqueteDetalle = facturasEnvioPaqueteDetalleDtos,
                Sfe_FacturaEmitida = facturaEmitidaDtos,
            };

            if (pOpciones == 1)
            {
                ResultadoDto resultado = await _Sfe_FacturaStandardOfflineRepositorio.Sfe_InsertFacturaOfflineAsync(entidadEnvioPaqueteDto, pOpciones);
                return resultado;
            }
            else
            {
                ResultadoDto resultado = await _Sfe_FacturaStandardOfflineRepositorio.Sfe_UpdateFacturaOfflineAsync(entidadEnvioPaqueteDto, pOpciones);
                return resultado;
            }
        }

        /// <summary>
        /// Records a verification that came back with messages. EnviadoSin and Verificada both come
        /// from the message codes, and every detail row gets all descriptions joined with dashes,
        /// such as "-first-second". This save is always an update.
        /// </summary>
        private async Task<ResultadoDto> GrabaFacturasEnvioPaquetePorFactura(int pOpciones, List<PaqueteMensajeListDto> mensaje)
        {
            List<Sfe_FacturaEmitidaDto> facturaEmitidaDtos = new List<Sfe_FacturaEmitidaDto>();
            List<Sfe_FacturasEnvioPaqueteDetalleDto> facturasEnvioPaqueteDetalleDtos = new List<Sfe_FacturasEnvioPaqueteDetalleDto>();
            Sfe_FacturasEnvioPaqueteDto facturasEnvioPaqueteDto = new Sfe_FacturasEnvioPaqueteDto();

            bool swCabecera = true;
            bool enviadoSINestado = false;
            string MSG = "";
            foreach (var item2 in mensaje)
            {
                // With one message, code 983, 1000 or 2005 counts as sent. With several messages
                // only 1000 or 2005 counts, and once true it stays true. So [983] gives true,
                // [983, 1500] gives false, and [1500, 2005] gives true.
                if (mensaje.Count == 1)
                {
                    enviadoSINestado = item2.codigo == 983 || item2.codigo == 1000 || item2.codigo == 2005  ? true : false;
                }
                else
                {
                    if (enviadoSINestado == false)
                        enviadoSINestado = item2.codigo == 1000 || item2.codigo == 2005 ? true : false;
                }

                MSG = MSG + "-" + item2.descripcion;
            }

            foreach (var item in _ListaFacturaOfflineDtos)
            {
                Sfe_FacturaEmitidaDto facturaEmitidaDto = new Sfe_FacturaEmitidaDto()
                {
                    CodigoRecepcion = "",
                    Cuf = "",
                    EnviadoSin = enviadoSINestado,
                    FacturaCabeceraId = item.FacturaCabeceraId,
                    Fecha = item.FechaEmision,
                    FechaEmision = item.FechaEmision,
                    NumeroFactura = item.NumeroFactura,
                    SucursalId = item.SucursalId,
                    TipoEmision = (byte)TipoEmision.Online,
                    xml = "",
                };
                facturaEmitidaDtos.Add(facturaEmitidaDto);

                if (swCabecera)
                {
                    Sfe_FacturasEnvioPaqueteDto envioCabecera = new Sfe_FacturasEnvioPaqueteDto()
                    {
                        SucursalId = item.SucursalId,
                        FacturasEnvioPaqueteId = _FacturasEnvioPaqueteId,
                        CodigoEvento = Principal.CodigoRegistroEvento,
                        CodigoRecepcionEnvio = _CodigoRecepcion,
                        CodigoRecepcionValidacion = _CodigoRecepcionValidacion,
                        EnvioMasivo = false,
                        FechaEnvio = fechaServidorSQL.FechaHora,
                    };
                    facturasEnvioPaqueteDto = (envioCabecera);
                    swCabecera = false;
                }

                Sfe_FacturasEnvioPaqueteDetalleDto envioPaquete = new Sfe_FacturasEnvioPaqueteDetalleDto()
                {
                    SucursalId = item.SucursalId,
                    FacturaCabeceraId = item.FacturaCabeceraId,
                    FacturasEnvioPaqueteId = _FacturasEnvioPaqueteId,
                    Verificada = enviadoSINestado,
                    Mensaje = MSG,
                };
                facturasEnvioPaqueteDetalleDtos.Add(envioPaquete);
            }

            Sfe_EntidadEnvioPaqueteDto entidadEnvioPaqueteDto = new Sfe_EntidadEnvioPaqueteDto()
            {
                Sfe_FacturasEnvioPaquete = facturasEnvioPaqueteDto,
                Sfe_FacturasEnvioPaqueteDetalle = facturasEnvioPaqueteDetalleDtos,
                Sfe_FacturaEmitida = facturaEmitidaDtos,
            };

            ResultadoDto resultado = await _Sfe_FacturaStandardOfflineRepositorio.Sfe_UpdateFacturaOfflineAsync(entidadEnvioPaqueteDto, pOpciones);
            return resultado;
        }

        /// <summary>
        /// The event start is txtFechaInicio. The end is txtFechaFinal, unless the working list has
        /// exactly one invoice, in which case it is the start plus two seconds. EnvioFacturaOFFLINE
        /// always builds a one-item list, so its events span two seconds.
        /// </summary>
        private RegistroEventoRequestDto LlenarRegistroEventoRequest(string _CufdEventoFac, int SucII)
        {
            string _fechaInicio = txtFechaInicio.Text;
            string _fechaFin = txtFechaFinal.Text;
            if (_ListaFacturaOfflineDtos.Count == 1)
            {
                DateTime fechaPrimera = Convert.ToDateTime(_fechaInicio).AddSeconds(2);
                _fechaFin = fechaPrimera.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            }

            RegistroEventoRequestDto buildRegistro = new RegistroEventoRequestDto()
            {
                codigoMotivoEvento = Convert.ToInt32(cmbMotivo.SelectedValue),
                codigoPuntoVenta = 0,
                codigoSucursal = SucII,
                cufd = txtCufd.Text.Trim(),
                cufdEvento = _CufdEventoFac,
                cuis = txtCuis.Text,
                descripcion = txtDescripcion.Text.Trim(),
                fechaHoraFinEvento = _fechaFin,
                fechaHoraInicioEvento = _fechaInicio,
            };
            return buildRegistro;
        }

        /// <summary>
        /// Asks for the events registered at the time in txtFechaInicio, which EnvioFacturaOFFLINE
        /// sets to the current invoice's emission time. Text that cannot be parsed makes
        /// Convert.ToDateTime throw.
        /// </summary>
        private ConsultaEventoRequestDto LlenarConsultaEventoRequest(int SucII)
        {
            string _fechaInicio = txtFechaInicio.Text;
            ConsultaEventoRequestDto buildRegistro = new ConsultaEventoRequestDto()
            {
                codigoPuntoVenta = 0,
                codigoSucursal = SucII,
                cufd = txtCufd.Text.Trim(),
                cuis = txtCuis.Text,
                fechaEvento = Convert.ToDateTime(_fechaInicio),
            };
            return buildRegistro;
        }

        /// <summary>
        /// Lists in lblMensaje the dates with pending offline invoices for Principal.WSUCURSALID,
        /// not the combo's branch, and returns true when any exist. The first date goes into the
        /// picker and the search button is clicked, which reloads the grid through
        /// fbtnProcesar_Click without being awaited. With WACTIVA_SFE off nothing is queried,
        /// lblMensaje keeps its text and the result is false.
        /// </summary>
        private async Task<bool> VerificarFacturaOffline()
        {
            string mensajes = "";
            bool confecha = false;

            if (Principal.WACTIVA_SFE)
            {
                _ListaReporteFacturaOfflineDtos = await _Sfe_FacturaStandardOfflineRepositorio.GetListaFechaOfflinePendienteAsync(Principal.WSUCURSALID, true);
                if (_ListaReporteFacturaOfflineDtos != null && _ListaReporteFacturaOfflineDtos.Count > 0)
                {
                    mensajes = "Facturas OFFLINE pendientes\n de fechas: \n\n";
                    foreach (var item in _ListaReporteFacturaOfflineDtos)
                    {
                        mensajes = mensajes + item.FechaEmision.ToString() + "\n";
                        if (confecha == false)
                        {
                            dtpFechaBusqueda.Value = Convert.ToDateTime(item.FechaEmision);
                            fbtnProcesar.PerformClick();
                            confecha = true;
                        }
                    }
                }
                lblMensaje.Text = mensajes;
            }
            if (mensajes.Trim() == "")
                return false;
            else
                return true;
        }
        /// <summary>
        /// Works like VerificarFacturaOffline but queries contingency invoices and uses its own
        /// heading.
        /// </summary>
        private async Task<bool> VerificarFacturaContingencia()
        {
            string mensajes = "";
            bool confecha = false;

            if (Principal.WACTIVA_SFE)
            {
                _ListaReporteFacturaOfflineDtos = await _Sfe_FacturaStandardOfflineRepositorio.GetListaFechaOfflinePendienteContingenciaAsync(Principal.WSUCURSALID, true);
                if (_ListaReporteFacturaOfflineDtos != null && _ListaReporteFacturaOfflineDtos.Count > 0)
                {
                    mensajes = "Facturas CONTINGENCIA pendientes\n de fechas: \n\n";
                    foreach (var item in _ListaReporteFacturaOfflineDtos)
                    {
                        mensajes = mensajes + item.FechaEmision.ToString() + "\n";
                        if (confecha == false)
                        {
                            dtpFechaBusqueda.Value = Convert.ToDateTime(item.FechaEmision);
                            fbtnProcesar.PerformClick();
                            confecha = true;
                        }
                    }
                }
                lblMensaje.Text = mensajes;
            }
            if (mensajes.Trim() == "")
                return false;
            else
                return true;
        }

        /// <summary>
        /// Sends the current one-invoice list as a package. On code 901 with no messages it stores
        /// the reception code and updates the package with option 2. Any other answer is shown to
        /// the user and _CodigoRecepcion stays null, so the verification that follows does nothing.
        /// It returns false only when it catches an exception.
        /// </summary>
        private async Task<bool> ProcesoEnvio(string _CufdEventoFac,int SucII)
        {
            try
            {
                _CodigoRecepcion = null;
                responsefechaSFE = await _ApiSincronizacionRepositorio.ObtenerFechaHora(Principal.ListaRequestDto, true);
                fechaServidorSQL = await _ConfigRepositorio.GetFechaServidorAsync(true);

                // Local time is the fallback; SIAT time replaces it when that call returned
                // something.
                string fechaEnvio = fechaServidorSQL.FechaHora.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                if (responsefechaSFE != null)
                {
                    var fecha = responsefechaSFE.fechaHora;
                    fechaEnvio = Funciones.FechaToStringIso3(fecha);
                }

                    // In contingency mode the CAFC comes from the invoice itself. Offline mode
                    // sends _CodigoCafc, which is null unless a CAFC was passed to
                    // LlenarGridDatos. cantidadFacturas is fixed at 1.
                    SolicitudRecepcionDto facSoli = new SolicitudRecepcionDto()
                    {
                        codigoEmision = (int)TipoEmision.Offline,
                        codigoPuntoVenta = 0,
                        codigoPuntoVentaSpecified = true,
                        codigoSistema = Principal.SistemasImpuestosInternosDto.CodigoSistema,
                        codigoSucursal = SucII,
                        cufd = txtCufd.Text.Trim(),
                        cuis = txtCuis.Text,
                        nit = Principal.SistemasImpuestosInternosDto.NitEmpresa,
                        tipoFacturaDocumento = 1,
                        fechaEnvio = fechaEnvio,
                        cafc = contingencia ? _ListaFacturaOfflineDtos.First().Cafc : _CodigoCafc,
                        cantidadFacturas = 1,
                        codigoEvento = Principal.CodigoRegistroEvento
                    };

                List<string> listafact = new List<string>();
                // The pass count is the invoice count divided by 500, rounded up. One invoice
                // gives 0.002, which truncates to 0, so one pass; 501 invoices give 1.002, so two
                // passes.
                decimal nroPaquetes = decimal.Round(Convert.ToDecimal(_ListaFacturaOfflineDtos.Count) / 500, 5);
                decimal nroPaquetesEntero = Math.Truncate(nroPaquetes);
                nroPaquetes = nroPaquetes > nroPaquetesEntero ? nroPaquetesEntero + 1 : nroPaquetes;
                for (int j = 0; j < nroPaquetes; j++)
                {
                    // Each pass appends every invoice's XML to listafact, which is created once,
                    // outside the pass loop.
                    foreach (var item in _ListaFacturaOfflineDtos)
                    {
                        string dato = item.xml.ToString();
                        listafact.Add(dato);
                    }
                    EnvioPaqueteRequestDto _FacPaq = new EnvioPaqueteRequestDto()
                    {
                        listaFacturas = listafact,
                        solicitudRecepcion = facSoli,
                    };

                    EnvioPaqueteResponseDto sucess = await _ApiFacturaStandardOfflineRepositorio.RegistroEnvioComputarizadaAsync(_FacPaq, true);
                    if (sucess.codigoEstado == 901 && sucess.mensajesList == null)
                    {
                        _CodigoRecepcion = sucess.codigoRecepcion;
                        await GrabaFacturasEnvioPaquete(2);
                    }
                    else
                    {
                        List<PaqueteMensajeListDto> mensaje = sucess.mensajesList;
                        string msgLError = "";
                        if (mensaje != null)
                        {
                            foreach (var item in mensaje)
                            {
                                msgLError += item.descripcion + "\n\n";
                            }
                        }
                        else
                        {
                            msgLError += sucess.codigoDescripcion;
                        }
                        MostrarMensajes("Mensaje del Proceso: \n\n" + msgLError + "\n\n Intente nuevamente el envio !!!", 1);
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
        /// Asks SIAT for the result of the package with _CodigoRecepcion. Code 908 with no messages
        /// saves option 3 and adds a validated line to the summary. Messages that include code 1040
        /// leave the package unsaved and add nothing. Other messages go through
        /// GrabaFacturasEnvioPaquetePorFactura and into the summary, and an answer without messages
        /// adds only its description.
        /// </summary>
        private async Task<bool> ProcesoVerificacion(string facturanum, int SucII)
        {
            try
            {
                if (_CodigoRecepcion != null)
                {
                    FacturaValidacionPaqueteRequestDto _ValPaq = new FacturaValidacionPaqueteRequestDto()
                    {
                        codigoEmision = (int)TipoEmision.Offline,
                        codigoPuntoVentaSpecified = true,
                        codigoSistema = Principal.SistemasImpuestosInternosDto.CodigoSistema,
                        codigoSucursal = SucII,
                        cufd = txtCufd.Text,
                        cuis = txtCuis.Text,
                        nit = Principal.SistemasImpuestosInternosDto.NitEmpresa,
                        tipoFacturaDocumento = 1,
                        codigoRecepcion = _CodigoRecepcion
                    };

                    EnvioPaqueteResponseDto sucess = await _ApiFacturaStandardOfflineRepositorio.VerificaEnvioComputarizadaAsync(_ValPaq, true);

                    if (sucess.codigoEstado == 908 && sucess.mensajesList == null)
                    {
                        _CodigoRecepcionValidacion = sucess.codigoRecepcion;
                        await GrabaFacturasEnvioPaquete(3);
                        msgLErrorVerifica2 += "Validación de Facturas OFFLINE factura: " + facturanum + " - " + sucess.codigoDescripcion + "\n Evento: " + lblCodigoevento.Text + "\n\n";
                    }
                    else
                    {
                        // The reception code is stored even when validation fails, and
                        // GrabaFacturasEnvioPaquetePorFactura writes it into the header it saves.
                        _CodigoRecepcionValidacion = sucess.codigoRecepcion;
                        List<PaqueteMensajeListDto> mensaje = sucess.mensajesList;
                        if (mensaje != null)
                        {
                            bool eventofallido = false;
                            string msgLError = "";
                            foreach (var item in mensaje)
                            {
                                msgLError += "Factura: " + facturanum + " - " + item.descripcion + "\n";
                                if (item.codigo == 1040)
                                    eventofallido = true;
                            }

                            if (eventofallido == false)
                            {
                                await GrabaFacturasEnvioPaquetePorFactura(3, mensaje);
                                msgLErrorVerifica2 += "Facturas OFFLINE: " + sucess.codigoDescripcion + " - Evento: " + lblCodigoevento.Text + "\n";
                                foreach (var item in mensaje)
                                {
                                    msgLErrorVerifica2 += "Factura: " + facturanum + " - " + item.descripcion + "\n";
                                }
                                msgLErrorVerifica2 += "\n";
                            }
                        }
                        else
                        {
                            msgLErrorVerifica2 += sucess.codigoDescripcion + "\n\n Intente nuevamente el envio !!!";
                        }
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
        /// Opens the Loading window with Show, so it is modeless.
        /// </summary>
        private void ShowLoading()
        {
            _Loading = new Loading();
            _Loading.Show();
        }

        /// <summary>
        /// Closes the window only if one was opened.
        /// </summary>
        private void CloseLoading()
        {
            if (_Loading != null)
                _Loading.Close();
        }

        #endregion
        #region "Windows forms"
        private Label lblSucursal;
        private ComboBox cmbSucursales;
        private Label lblCaleros;
        /// <summary>
        /// Filled by VerFacturasOffline in contingency mode; its text is the CAFC passed to
        /// LlenarGridDatos.
        /// </summary>
        private ComboBox cmbCafc;
        private GroupBox gbxFiltroEmitidoEn;
        private Label lblDesde;
        private DateTimePicker dtpFechaBusqueda;
        private FontAwesome.Sharp.IconButton fbtnSalir;
        private FontAwesome.Sharp.IconButton fbtnProcesar;
        private Label lblCantFacturas;
        private Label lblCodigoevento;
        private Label label5;
        private Label label4;
        private FontAwesome.Sharp.IconButton btnEnviaRegistro;
        private Label label2;
        private Label label3;
        private ComboBox cmbMotivo;
        private Label label1;
        private Label label6;
        private TextBox txtFechaInicio;
        private TextBox txtFechaFinal;
        private TextBox txtDescripcion;
        private Label label7;
        private TextBox txtCufd;
        private Label label8;
        private TextBox txtCuis;
        private GroupBox groupBox1;
        public DataGridView dgwDatos;
        private DataGridViewTextBoxColumn Fecha;
        private DataGridViewTextBoxColumn Factura;
        private DataGridViewTextBoxColumn DocIdentidad;
        private DataGridViewTextBoxColumn RazonSocial;
        private DataGridViewTextBoxColumn Monto;
        private DataGridViewTextBoxColumn SucursalId;
        private DataGridViewTextBoxColumn FacturaCabeceraId;
        private DataGridViewTextBoxColumn Xml;
        private DataGridViewTextBoxColumn Cufd;
        private DataGridViewTextBoxColumn Cuf;
        private DataGridViewTextBoxColumn Cafc;
        private DataGridViewTextBoxColumn CodigoSucursal;
        private Label lblMensaje;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns bind by DataPropertyName to the invoice list's properties. Only Fecha,
        /// Factura, Doc. Identidad and Razon Social are visible; the remaining columns are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbSucursales = new System.Windows.Forms.ComboBox();
            this.lblCaleros = new System.Windows.Forms.Label();
            this.cmbCafc = new System.Windows.Forms.ComboBox();
            this.gbxFiltroEmitidoEn = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.TextBox();
            this.txtFechaFinal = new System.Windows.Forms.TextBox();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lblCantFacturas = new System.Windows.Forms.Label();
            this.lblCodigoevento = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnEnviaRegistro = new FontAwesome.Sharp.IconButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMotivo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDesde = new System.Windows.Forms.Label();
            this.dtpFechaBusqueda = new System.Windows.Forms.DateTimePicker();
            this.fbtnSalir = new FontAwesome.Sharp.IconButton();
            this.fbtnProcesar = new FontAwesome.Sharp.IconButton();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCufd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCuis = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Factura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocIdentidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RazonSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SucursalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FacturaCabeceraId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Xml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cufd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cafc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.pnlTitulo.SuspendLayout();
            this.gbxFiltroEmitidoEn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 677);
            this.pnlInferior.Size = new System.Drawing.Size(957, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(957, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 679);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(929, 24);
            this.mLblTitulo.Text = "Envia Factura OFFLINE";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(957, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(929, 0);
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblSucursal.Location = new System.Drawing.Point(328, 47);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(50, 13);
            this.lblSucursal.TabIndex = 53;
            this.lblSucursal.Text = "Sucursal";
            // 
            // cmbSucursales
            // 
            this.cmbSucursales.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbSucursales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSucursales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSucursales.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.cmbSucursales.FormattingEnabled = true;
            this.cmbSucursales.Location = new System.Drawing.Point(384, 44);
            this.cmbSucursales.MaxDropDownItems = 10;
            this.cmbSucursales.Name = "cmbSucursales";
            this.cmbSucursales.Size = new System.Drawing.Size(226, 21);
            this.cmbSucursales.TabIndex = 52;
            this.cmbSucursales.SelectedIndexChanged += new System.EventHandler(this.cmbSucursales_SelectedIndexChanged);
            // 
            // lblCaleros
            // 
            this.lblCaleros.AutoSize = true;
            this.lblCaleros.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCaleros.Location = new System.Drawing.Point(200, 28);
            this.lblCaleros.Name = "lblCaleros";
            this.lblCaleros.Size = new System.Drawing.Size(75, 13);
            this.lblCaleros.TabIndex = 55;
            this.lblCaleros.Text = "Codigo CAFC";
            // 
            // cmbCafc
            // 
            this.cmbCafc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbCafc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCafc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCafc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.cmbCafc.FormattingEnabled = true;
            this.cmbCafc.Location = new System.Drawing.Point(284, 25);
            this.cmbCafc.MaxDropDownItems = 10;
            this.cmbCafc.Name = "cmbCafc";
            this.cmbCafc.Size = new System.Drawing.Size(226, 21);
            this.cmbCafc.TabIndex = 54;
            // 
            // gbxFiltroEmitidoEn
            // 
            this.gbxFiltroEmitidoEn.Controls.Add(this.label6);
            this.gbxFiltroEmitidoEn.Controls.Add(this.txtFechaInicio);
            this.gbxFiltroEmitidoEn.Controls.Add(this.txtFechaFinal);
            this.gbxFiltroEmitidoEn.Controls.Add(this.txtDescripcion);
            this.gbxFiltroEmitidoEn.Controls.Add(this.lblCantFacturas);
            this.gbxFiltroEmitidoEn.Controls.Add(this.lblCodigoevento);
            this.gbxFiltroEmitidoEn.Controls.Add(this.label5);
            this.gbxFiltroEmitidoEn.Controls.Add(this.label4);
            this.gbxFiltroEmitidoEn.Controls.Add(this.btnEnviaRegistro);
            this.gbxFiltroEmitidoEn.Controls.Add(this.label2);
            this.gbxFiltroEmitidoEn.Controls.Add(this.label3);
            this.gbxFiltroEmitidoEn.Controls.Add(this.cmbMotivo);
            this.gbxFiltroEmitidoEn.Controls.Add(this.label1);
            this.gbxFiltroEmitidoEn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.gbxFiltroEmitidoEn.Location = new System.Drawing.Point(12, 408);
            this.gbxFiltroEmitidoEn.Name = "gbxFiltroEmitidoEn";
            this.gbxFiltroEmitidoEn.Size = new System.Drawing.Size(890, 190);
            this.gbxFiltroEmitidoEn.TabIndex = 56;
            this.gbxFiltroEmitidoEn.TabStop = false;
            this.gbxFiltroEmitidoEn.Text = "Registro de Evento Significativo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label6.Location = new System.Drawing.Point(63, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 80;
            this.label6.Text = "Descripcion";
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFechaInicio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtFechaInicio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtFechaInicio.Location = new System.Drawing.Point(136, 32);
            this.txtFechaInicio.MaxLength = 20;
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(133, 20);
            this.txtFechaInicio.TabIndex = 79;
            // 
            // txtFechaFinal
            // 
            this.txtFechaFinal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFechaFinal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFechaFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtFechaFinal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtFechaFinal.Location = new System.Drawing.Point(332, 32);
            this.txtFechaFinal.MaxLength = 20;
            this.txtFechaFinal.Name = "txtFechaFinal";
            this.txtFechaFinal.Size = new System.Drawing.Size(133, 20);
            this.txtFechaFinal.TabIndex = 78;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDescripcion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtDescripcion.Location = new System.Drawing.Point(136, 101);
            this.txtDescripcion.MaxLength = 20;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(492, 20);
            this.txtDescripcion.TabIndex = 77;
            // 
            // lblCantFacturas
            // 
            this.lblCantFacturas.AutoSize = true;
            this.lblCantFacturas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCantFacturas.Location = new System.Drawing.Point(507, 157);
            this.lblCantFacturas.Name = "lblCantFacturas";
            this.lblCantFacturas.Size = new System.Drawing.Size(13, 13);
            this.lblCantFacturas.TabIndex = 76;
            this.lblCantFacturas.Text = "0";
            // 
            // lblCodigoevento
            // 
            this.lblCodigoevento.AutoSize = true;
            this.lblCodigoevento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblCodigoevento.Location = new System.Drawing.Point(178, 157);
            this.lblCodigoevento.Name = "lblCodigoevento";
            this.lblCodigoevento.Size = new System.Drawing.Size(13, 13);
            this.lblCodigoevento.TabIndex = 75;
            this.lblCodigoevento.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label5.Location = new System.Drawing.Point(398, 157);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 74;
            this.label5.Text = "Cantidad Facturas: ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label4.Location = new System.Drawing.Point(73, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 73;
            this.label4.Text = "Codigo Evento:";
            // 
            // btnEnviaRegistro
            // 
            this.btnEnviaRegistro.BackColor = System.Drawing.SystemColors.Window;
            this.btnEnviaRegistro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviaRegistro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviaRegistro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnEnviaRegistro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.btnEnviaRegistro.IconChar = FontAwesome.Sharp.IconChar.Spinner;
            this.btnEnviaRegistro.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.btnEnviaRegistro.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.btnEnviaRegistro.IconSize = 22;
            this.btnEnviaRegistro.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnviaRegistro.Location = new System.Drawing.Point(740, 101);
            this.btnEnviaRegistro.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnEnviaRegistro.Name = "btnEnviaRegistro";
            this.btnEnviaRegistro.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnEnviaRegistro.Size = new System.Drawing.Size(129, 43);
            this.btnEnviaRegistro.TabIndex = 72;
            this.btnEnviaRegistro.Text = "&Enviar y Registro \r\nFacturas a SIAT ";
            this.btnEnviaRegistro.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnviaRegistro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnviaRegistro.UseVisualStyleBackColor = false;
            this.btnEnviaRegistro.Click += new System.EventHandler(this.btnEnviaRegistro_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label2.Location = new System.Drawing.Point(91, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 71;
            this.label2.Text = "Desde";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label3.Location = new System.Drawing.Point(290, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 68;
            this.label3.Text = "Hasta";
            // 
            // cmbMotivo
            // 
            this.cmbMotivo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMotivo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.cmbMotivo.FormattingEnabled = true;
            this.cmbMotivo.Location = new System.Drawing.Point(136, 67);
            this.cmbMotivo.MaxDropDownItems = 10;
            this.cmbMotivo.Name = "cmbMotivo";
            this.cmbMotivo.Size = new System.Drawing.Size(492, 21);
            this.cmbMotivo.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label1.Location = new System.Drawing.Point(87, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "Motivo";
            // 
            // lblDesde
            // 
            this.lblDesde.AutoSize = true;
            this.lblDesde.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblDesde.Location = new System.Drawing.Point(18, 28);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(37, 13);
            this.lblDesde.TabIndex = 67;
            this.lblDesde.Text = "Fecha";
            // 
            // dtpFechaBusqueda
            // 
            this.dtpFechaBusqueda.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.dtpFechaBusqueda.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaBusqueda.Location = new System.Drawing.Point(66, 21);
            this.dtpFechaBusqueda.Name = "dtpFechaBusqueda";
            this.dtpFechaBusqueda.Size = new System.Drawing.Size(102, 22);
            this.dtpFechaBusqueda.TabIndex = 65;
            // 
            // fbtnSalir
            // 
            this.fbtnSalir.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnSalir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalir.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnSalir.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalir.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.Location = new System.Drawing.Point(883, 639);
            this.fbtnSalir.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnSalir.Size = new System.Drawing.Size(63, 28);
            this.fbtnSalir.TabIndex = 71;
            this.fbtnSalir.Text = "&Salir";
            this.fbtnSalir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnSalir.UseVisualStyleBackColor = false;
            this.fbtnSalir.Click += new System.EventHandler(this.fbtnSalir_Click);
            // 
            // fbtnProcesar
            // 
            this.fbtnProcesar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnProcesar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnProcesar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnProcesar.IconChar = FontAwesome.Sharp.IconChar.Spinner;
            this.fbtnProcesar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnProcesar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnProcesar.IconSize = 22;
            this.fbtnProcesar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.Location = new System.Drawing.Point(657, 25);
            this.fbtnProcesar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnProcesar.Name = "fbtnProcesar";
            this.fbtnProcesar.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.fbtnProcesar.Size = new System.Drawing.Size(86, 32);
            this.fbtnProcesar.TabIndex = 70;
            this.fbtnProcesar.Text = "&Buscar";
            this.fbtnProcesar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnProcesar.UseVisualStyleBackColor = false;
            this.fbtnProcesar.Click += new System.EventHandler(this.fbtnProcesar_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label7.Location = new System.Drawing.Point(202, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 82;
            this.label7.Text = "Cufd";
            // 
            // txtCufd
            // 
            this.txtCufd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCufd.Enabled = false;
            this.txtCufd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCufd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtCufd.Location = new System.Drawing.Point(240, 56);
            this.txtCufd.MaxLength = 20;
            this.txtCufd.Name = "txtCufd";
            this.txtCufd.Size = new System.Drawing.Size(394, 20);
            this.txtCufd.TabIndex = 81;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.label8.Location = new System.Drawing.Point(15, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 84;
            this.label8.Text = "Cuis";
            // 
            // txtCuis
            // 
            this.txtCuis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCuis.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCuis.Enabled = false;
            this.txtCuis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCuis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.txtCuis.Location = new System.Drawing.Point(66, 56);
            this.txtCuis.MaxLength = 20;
            this.txtCuis.Name = "txtCuis";
            this.txtCuis.Size = new System.Drawing.Size(114, 20);
            this.txtCuis.TabIndex = 83;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpFechaBusqueda);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblCaleros);
            this.groupBox1.Controls.Add(this.txtCuis);
            this.groupBox1.Controls.Add(this.cmbCafc);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.fbtnProcesar);
            this.groupBox1.Controls.Add(this.lblDesde);
            this.groupBox1.Controls.Add(this.txtCufd);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.groupBox1.Location = new System.Drawing.Point(148, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(750, 102);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Buscar";
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.ColumnHeadersHeight = 36;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Factura,
            this.DocIdentidad,
            this.RazonSocial,
            this.Monto,
            this.SucursalId,
            this.FacturaCabeceraId,
            this.Xml,
            this.Cufd,
            this.Cuf,
            this.Cafc,
            this.CodigoSucursal});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.Window;
            this.dgwDatos.Location = new System.Drawing.Point(108, 179);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.MultiSelect = false;
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.ReadOnly = true;
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.ShowEditingIcon = false;
            this.dgwDatos.Size = new System.Drawing.Size(791, 203);
            this.dgwDatos.StandardTab = true;
            this.dgwDatos.TabIndex = 86;
            // 
            // Fecha
            // 
            this.Fecha.DataPropertyName = "FechaEmision";
            this.Fecha.HeaderText = "Fecha";
            this.Fecha.MaxInputLength = 10;
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Width = 120;
            // 
            // Factura
            // 
            this.Factura.DataPropertyName = "NumeroFactura";
            this.Factura.HeaderText = "Factura";
            this.Factura.Name = "Factura";
            this.Factura.ReadOnly = true;
            // 
            // DocIdentidad
            // 
            this.DocIdentidad.DataPropertyName = "NumeroDocumento";
            this.DocIdentidad.HeaderText = "Doc. Identidad";
            this.DocIdentidad.Name = "DocIdentidad";
            this.DocIdentidad.ReadOnly = true;
            this.DocIdentidad.Width = 120;
            // 
            // RazonSocial
            // 
            this.RazonSocial.DataPropertyName = "NombreRazonSocial";
            this.RazonSocial.HeaderText = "Razon Social";
            this.RazonSocial.Name = "RazonSocial";
            this.RazonSocial.ReadOnly = true;
            this.RazonSocial.Width = 350;
            // 
            // Monto
            // 
            this.Monto.DataPropertyName = "MontoTotal";
            this.Monto.HeaderText = "Monto";
            this.Monto.Name = "Monto";
            this.Monto.ReadOnly = true;
            this.Monto.Visible = false;
            this.Monto.Width = 80;
            // 
            // SucursalId
            // 
            this.SucursalId.DataPropertyName = "SucursalId";
            this.SucursalId.HeaderText = "SucursalId";
            this.SucursalId.Name = "SucursalId";
            this.SucursalId.ReadOnly = true;
            this.SucursalId.Visible = false;
            // 
            // FacturaCabeceraId
            // 
            this.FacturaCabeceraId.DataPropertyName = "FacturaCabeceraId";
            this.FacturaCabeceraId.HeaderText = "FacturaCabeceraId";
            this.FacturaCabeceraId.Name = "FacturaCabeceraId";
            this.FacturaCabeceraId.ReadOnly = true;
            this.FacturaCabeceraId.Visible = false;
            // 
            // Xml
            // 
            this.Xml.DataPropertyName = "xml";
            this.Xml.HeaderText = "Xml";
            this.Xml.Name = "Xml";
            this.Xml.ReadOnly = true;
            this.Xml.Visible = false;
            // 
            // Cufd
            // 
            this.Cufd.DataPropertyName = "Cufd";
            this.Cufd.HeaderText = "Cufd";
            this.Cufd.Name = "Cufd";
            this.Cufd.ReadOnly = true;
            this.Cufd.Visible = false;
            // 
            // Cuf
            // 
            this.Cuf.DataPropertyName = "Cuf";
            this.Cuf.HeaderText = "Cuf";
            this.Cuf.Name = "Cuf";
            this.Cuf.ReadOnly = true;
            this.Cuf.Visible = false;
            // 
            // Cafc
            // 
            this.Cafc.DataPropertyName = "Cafc";
            this.Cafc.HeaderText = "Cafc";
            this.Cafc.Name = "Cafc";
            this.Cafc.ReadOnly = true;
            this.Cafc.Visible = false;
            // 
            // CodigoSucursal
            // 
            this.CodigoSucursal.DataPropertyName = "CodigoSucursal";
            this.CodigoSucursal.HeaderText = "CodigoSucursal";
            this.CodigoSucursal.Name = "CodigoSucursal";
            this.CodigoSucursal.ReadOnly = true;
            this.CodigoSucursal.Visible = false;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.lblMensaje.Location = new System.Drawing.Point(12, 27);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(144, 13);
            this.lblMensaje.TabIndex = 87;
            this.lblMensaje.Text = "Fechas Pendiente de Envio";
            // 
            // EnviaFacturasOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 679);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbSucursales);
            this.Controls.Add(this.lblSucursal);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.gbxFiltroEmitidoEn);
            this.Name = "EnviaFacturasOffline";
            this.Text = "EnviaFacturasOffline";
            this.Shown += new System.EventHandler(this.EnviaFacturasOffline_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.gbxFiltroEmitidoEn, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.lblSucursal, 0);
            this.Controls.SetChildIndex(this.cmbSucursales, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.lblMensaje, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.gbxFiltroEmitidoEn.ResumeLayout(false);
            this.gbxFiltroEmitidoEn.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
