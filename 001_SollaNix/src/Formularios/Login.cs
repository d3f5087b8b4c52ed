/*
 * Runs the login screen for the point-of-sale client, from pressing Enter or the login button
 * until the form closes. A login first runs `ValidaAgente` to check the SQL Server agent service,
 * then sends the embedded SQL scripts block by block through `_SPModifbdRepositorio`, and then
 * runs `UsuarioLogueado`. `UsuarioLogueado` authenticates the user and copies many server config
 * values into static fields on `Principal`, which the rest of the program reads. It then checks
 * version and license, warns about expiry of the digital signature, token and CUIS, and refreshes
 * the CUFD, homologated products, legends and cashier. All repositories share the static
 * `Principal.HttpClient` created in the constructor. `_Logueado` decides whether closing the form
 * ends the whole application.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Configuration;
using SollaNix.Repositorio.Interfaces;
using Herramientas;
using Models;
using Newtonsoft.Json;
using SollaNix.Repositorio;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Security.Principal;
using SollaNix.Herramientas;

#endregion

namespace SollaNix.Formularios
{
    public partial class Login : FormBase
    {
        /// <summary>
        /// Used twice per login: once to authenticate the user and once to load the user's access
        /// list in `AsignarValoresFormPrincipal`.
        /// </summary>
        private SollaNix.Repositorio.Interfaces.ILoginRepositorio
            _LoginRepositorioAsync;

        /// <summary>
        /// Only used to look up the user's branch for the main form's status bar.
        /// </summary>
        private SollaNix.Repositorio.Interfaces.Configuraciones.ISucursalesRepositorio
            _SucursalesRepositorioAsync;
        /// <summary>
        /// Supplies the record whose `SistemaId` keys the token and CUIS lookups, so it must be
        /// loaded before them.
        /// </summary>
        private ISfe_SistemasImpuestosInternosRepositorio
            _Sfe_SistemasImpuestosInternosRepositorioAsync;
        private ISfe_CuisRepositorio
            _Sfe_CuisRepositorio;
        private ISfe_TokenSistemasRepositorio
            _Sfe_TokenSistemasRepositorio;
        private ISfe_FirmaDigitalRepositorio
            _Sfe_FirmaDigitalRepositorioAsync;
        /// <summary>
        /// Reads the config list, the server date and time, and the license state, and writes the
        /// `WVERSION` entry.
        /// </summary>
        private IConfigRepositorio _ConfigRepositorio;
        private ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        private ISfe_HomologacionProductosServiciosRepositorio _Sfe_HomologacionProductosServiciosRepositorio;
        private ICatalogosRepositorio _CatalogosRepositorio;
        private ICajerosRepositorio _CajerosRepositorio;
        /// <summary>
        /// Left null unless no CUIS exists at login; it is then built with the SFE token so the
        /// remote CUIS request is authorized.
        /// </summary>
        private ISfe_CuisRepositorio _ApiCuisRepositorio;
        /// <summary>
        /// Receives every SQL block cut from the embedded scripts and returns the server's answer
        /// as a numeric string.
        /// </summary>
        private ISPModifbdRepositorio _SPModifbdRepositorio;
        /// <summary>
        /// Holds the user id and the encrypted password of the last login attempt.
        /// </summary>
        private UsuarioLoginDto _UsuarioLoginDto;
        /// <summary>
        /// Set to true only after the server accepts the credentials; `FormBase_FormClosing` reads
        /// it so that the `Close()` at the end of a login does not end the program.
        /// </summary>
        private bool _Logueado = false;
        public string Token { get; set; }
        public int TimeOut { get; set; }
        /// <summary>
        /// Set by `ValidaVersion` when the executable is older than the version stored in the
        /// database; `UsuarioLogueado` reads it right after the call.
        /// </summary>
        private bool versionIncorecta = false;
        /// <summary>
        /// Set by `ValidaLicencia`; it starts true and becomes false only when the server reports
        /// the license as expired.
        /// </summary>
        private bool licenciavigente = true;


        #region Constructor

        /// <summary>
        /// Builds the designer controls, then creates one HttpClient and hands it to every
        /// repository, so all server calls made from this form share a single client.
        /// </summary>
        public Login()
        {
            InitializeComponent();

            // Replaces any earlier client on the static `Principal`; this must run before the
            // repositories below, which receive this instance.
            Principal.HttpClient = new System.Net.Http.HttpClient();

            _SucursalesRepositorioAsync = new SollaNix.Repositorio.SucursalesRepositorio(Principal.HttpClient);
            _LoginRepositorioAsync = new SollaNix.Repositorio.LoginRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new SollaNix.Repositorio.ConfigRepositorio(Principal.HttpClient);
            _Sfe_SistemasImpuestosInternosRepositorioAsync =
                new SollaNix.Repositorio.Sfe_SistemasImpuestosInternosRepositorio(Principal.HttpClient);
            _Sfe_CuisRepositorio = new SollaNix.Repositorio.Sfe_CuisRepositorio(Principal.HttpClient);
            _Sfe_TokenSistemasRepositorio = new SollaNix.Repositorio.Sfe_TokenSistemasRepositorio(Principal.HttpClient);
            _Sfe_FirmaDigitalRepositorioAsync = new SollaNix.Repositorio.Sfe_FirmaDigitalRepositorio(Principal.HttpClient);
            _Sfe_HomologacionProductosServiciosRepositorio = new SollaNix.Repositorio.Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient);
            _CatalogosRepositorio = new SollaNix.Repositorio.CatalogosRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new SollaNix.Repositorio.Sfe_CufdRepositorio(Principal.HttpClient);
            _CajerosRepositorio = new SollaNix.Repositorio.CajerosRepositorio(Principal.HttpClient);
            _SPModifbdRepositorio = new SollaNix.Repositorio.SPModifbdRepositorio(Principal.HttpClient);
        }
        #endregion



        #region Form Load
        /// <summary>
        /// Only forwards to the base form's load logic; the per-login setup runs in `Login_Shown`
        /// instead.
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }
        #endregion

        /// <summary>
        /// Runs each time the form is shown: it clears the logged-in flag and loads the logo chosen
        /// by the `WCOI` app setting.
        /// </summary>
        private void Login_Shown(object sender, EventArgs e)
        {
            _Logueado = false;


            // Read from the local app.config, not from the server config, because no user is
            // logged in yet; a missing key converts to 0.
            int _Wimg = Convert.ToInt32(ConfigurationManager.AppSettings["WCOI"]);
            pbxLogo.Image = (Image)Sfe_Funciones.AsignarLogoEmpresa(_Wimg);

        }

        /// <summary>
        /// Closing the login before a successful login ends the application. After a successful
        /// login `_Logueado` is already true, so the `Close()` in `UsuarioLogueado` only hides this
        /// form.
        /// </summary>
        public override void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_Logueado)
                Application.Exit();
        }

        #region Usuario

        /// <summary>
        /// Makes Enter in the user box behave like Tab.
        /// </summary>
        private void txtUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Marking the key as handled stops the Enter character from reaching the text box.
                e.Handled = true;
                // Tab moves focus to the next tab stop, `txtPassword` (TabIndex 1), so the user
                // can type the password next.
                SendKeys.Send("{TAB}");
            }

        }

        #endregion

        #region Password

        /// <summary>
        /// Enter in the password box starts the same login as the button.
        /// </summary>
        private async void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // `btnLogin_Click` is async void, so this call returns at its first await while
                // the login keeps running in the background.
                btnLogin_Click(sender, e);
            }
        }
        #endregion
        #region UsuarioLogueado
        /// <summary>
        /// Runs the full login sequence and returns true only when the user is logged in and the
        /// form is closed. `proceso` names the current stage so that the catch block can say where
        /// a failure happened. The login button stays disabled while this runs and is enabled again
        /// on each false return.
        /// </summary>
        private async Task<bool> UsuarioLogueado()
        {
            string proceso = "";
            // Disabling the button blocks a second login while this one is waiting on the server.
            btnLogin.Enabled = false;
            try
            {
                // Creates the local working folder that `EjecutaSPSQL` also writes to.
                if (!Directory.Exists(@"c:\xmlpos"))
                {
                    Directory.CreateDirectory(@"c:\xmlpos");
                }
                // The password is trimmed and passed through `Seguridad.Encrypt` before it leaves
                // the client, so the repository only receives the encrypted form.
                _UsuarioLoginDto = new UsuarioLoginDto()
                {
                    UsuarioId = txtUsuario.Text.Trim(),
                    Password = Seguridad.Encrypt(txtPassword.Text.Trim())
                };
                proceso = "Login";
                // The second argument is passed as false here, while most other repository calls
                // in this form pass true.
                ResultadoDto resp = await _LoginRepositorioAsync.LoginUsuarioAsync(_UsuarioLoginDto, false);

                // A `Success` of 0 takes the logged-in path. Any other value skips everything
                // below and shows `resp.MensajeError` further down.
                if (resp.Success == 0)
                {
                    // `resp.Data` holds a JSON array; only its first user is kept, as the global
                    // logged-in user.
                    Principal.UsuarioLogueadoDto =
                        JsonConvert.DeserializeObject<List<UsuarioLogueadoDto>>(resp.Data).FirstOrDefault();

                    proceso = "Asignar Valores";

                    bool res = await AsignarValoresFormPrincipal(Principal.UsuarioLogueadoDto);

                    // Set before any later stage can fail, so an exception after this point still
                    // leaves `_Logueado` true until the catch block resets it.
                    _Logueado = true;
                    proceso = "Config";
                    // Reloads the full config list. Each lookup below uses `First()`, so a missing
                    // `ConfigId` throws, and the catch block reports it under the stage name
                    // "Config".
                    Principal.FMain.ConfigListDtos = await _ConfigRepositorio.GetListAsync(true, true);
                    // Each value is converted from the stored text; for example a `Valor` of
                    // "True" becomes true and "5" becomes 5, while text that does not convert
                    // throws.
                    Principal.WACTIVA_SFE = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WACTIVA_SFE").First().Valor);
                    Principal.WCOD_AMBIENTE = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCOD_AMBIENTE").First().Valor);
                    Principal.WCOD_MODALIDAD = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCOD_MODALIDAD").First().Valor);
                    Principal.WCOD_PUNTO_VENTA = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCOD_PUNTO_VENTA").First().Valor);
                    Principal.WSUCURSALID_SIN = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WSUCURSALID_SIN").First().Valor);
                    Principal.WDIRECCION_SUCURSAL = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WDIRECCION_SUCURSAL").First().Valor);
                    Principal.WDIR_COPIA_DIGITAL = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WDIR_COPIA_DIGITAL").First().Valor);
                    Principal.WFACTURA_TERCEROS_SFE = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WFACTURA_TERCEROS_SFE").First().Valor);
                    Principal.WGIFCARD = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WGIFCARD").First().Valor);
                    Principal.WHOST_SMPT = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WHOST_SMPT").First().Valor);
                    Principal.WMAIL_DE = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WMAIL_DE").First().Valor);
                    Principal.WMAIL_PUERTO = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WMAIL_PUERTO").First().Valor);
                    Principal.WMUNICIPIO_SUCURSAL = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WMUNICIPIO_SUCURSAL").First().Valor);
                    Principal.WNIT_EMPRESA = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WNIT_EMPRESA").First().Valor);
                    Principal.WPASSWROD_MAIL = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WPASSWROD_MAIL").First().Valor);
                    Principal.WRAZON_SOCIAL_EMPRESA = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WRAZON_SOCIAL_EMPRESA").First().Valor);
                    // Appends to the text set in `AsignarValoresFormPrincipal`, giving "Usuario …
                    // -- Sucursal … -- Version: … -- Empresa: …".
                    Principal.FMain.toolStripStatusLabel.Text = Principal.FMain.toolStripStatusLabel.Text + "Empresa: " + Principal.WRAZON_SOCIAL_EMPRESA;
                    Principal.WSISTEMAID = Convert.ToByte(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WSISTEMAID").First().Valor);
                    Principal.WSUCURSALID = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WSUCURSALID").First().Valor);
                    // Overwrites the branch returned by the login with the configured
                    // `WSUCURSALID`, after `AsignarValoresFormPrincipal` has already used the
                    // original value to look up the branch name.
                    Principal.UsuarioLogueadoDto.SucursalId = Principal.WSUCURSALID;
                    Principal.WTOKEN_SIN = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WTOKEN_SIN").First().Valor);
                    Principal.WURL_QR = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WURL_QR").First().Valor);
                    Principal.WURL_QR_PRUEBA = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WURL_QR_PRUEBA").First().Valor);
                    Principal.WURL_WEBAPI_SFE = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WURL_WEBAPI_SFE").First().Valor);
                    Principal.WTELEFONO_SUCURSAL = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WTELEFONO_SUCURSAL").First().Valor);
                    Principal.WCOI = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCOI").First().Valor);
                    Principal.WCTRL_LICCEN = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCTRL_LICCEN").First().Valor);
                    Principal.WCTRL_LICSUC = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCTRL_LICSUC").First().Valor);
                    Principal.WCOI_LICENCIA = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCOI_LICENCIA").First().Valor);
                    Principal.WTIPO_EMPRESA = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WTIPO_EMPRESA").First().Valor);
                    Principal.WL_IMPRESORA_POS = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WL_IMPRESORA_POS").First().Valor);
                    Principal.WL_FACTURA_OFFILINE = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WL_FACTURA_OFFILINE").First().Valor);
                    Principal.WN_TIMEOUTHILO = Convert.ToInt32(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WN_TIMEOUTHILO").First().Valor);
                    // The copy folder comes from config, so it is created on each machine the
                    // first time a login reads a path that does not exist yet.
                    if (!Directory.Exists(Principal.WDIR_COPIA_DIGITAL))
                    {
                        Directory.CreateDirectory(Principal.WDIR_COPIA_DIGITAL);
                    }
                    if (Principal.WTIPO_EMPRESA != 5 && Principal.WTIPO_EMPRESA != 6)
                    {
                        Principal.WEDIT_PRECIO = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WEDIT_PRECIO").First().Valor);
                        Principal.WEDIT_TOTAL = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WEDIT_TOTAL").First().Valor);
                        Principal.WEDIT_NOMBRE_PROD = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WEDIT_NOMBRE_PROD").First().Valor);
                        Principal.WIMP_NOTA_REMISION = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WIMP_NOTA_REMISION").First().Valor);
                    }
                    //Setear variables globales de Nueva Venta - Varables Config
                    Principal.WCLIENTE_CONTADO = Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WCLIENTE_CONTADO").First().Valor;
                    // These three flags and `WCLIENTE_CONTADO` are read for every company type.
                    Principal.WL_CLIE_PRECIO = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WL_CLIE_PRECIO").First().Valor);
                    Principal.WL_VERIF_ITMSRV = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WL_VERIF_ITMSRV").First().Valor);
                    Principal.WSUSTAN_CONTROLADA = Convert.ToBoolean(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WSUSTAN_CONTROLADA").First().Valor);

                    // `ValidaVersion` always returns true; its outcome comes back through the
                    // `versionIncorecta` field.
                    await ValidaVersion();
                    if (versionIncorecta)
                        Application.Exit();


                    // Same pattern: the result that matters is the `licenciavigente` field, not
                    // the returned value.
                    await ValidaLicencia();
                    if (!licenciavigente)
                        Application.Exit();





                    //Sfe_SistemasImpuestosInternos
                    proceso = "Sistema Impuestos";
                    // Loads the system record with id 1. Its `SistemaId` is used below for the
                    // token and CUIS lookups.
                    Principal.SistemasImpuestosInternosDto = await _Sfe_SistemasImpuestosInternosRepositorioAsync.ObtenerDatosSistemaSfeAsync(1, true);


                    //Verificando firma Digital
                    //Fecha de hoy
                    FechaServidorDto fechaServidorSql = await _ConfigRepositorio.GetFechaServidorAsync(true);
                    // Every expiry check below compares against the server's clock, not the local
                    // machine's.
                    DateTime _FechaHoraServidor = fechaServidorSql.FechaHora;


                    proceso = "Firma Digital";
                    // The signature checks only run when a record is returned; a null result skips
                    // them without any message.
                    Principal.FirmaDigitalDto =
                     await _Sfe_FirmaDigitalRepositorioAsync.ObtenerPorSistemaIdAsync(1, true,false);
                    if (Principal.FirmaDigitalDto != null)
                    {
                        // The three checks before expiry use date equality, so each warning
                        // appears only on that exact day: 14, 3 and 1 days before
                        // `FechaExpiracion`. For example, with expiry on the 20th, warnings appear
                        // on the 6th, 17th and 19th.
                        DateTime _FechaHoraFirma = Principal.FirmaDigitalDto.FechaExpiracion.AddDays(-14);
                        if (_FechaHoraServidor.Date == _FechaHoraFirma.Date)
                        {
                            MostrarMensajes("Su Firma Digital vencera en 15 dias. \n\n Fecha de Vencimiento: " + Principal.FirmaDigitalDto.FechaExpiracion.Date.ToString(), 3);
                        }
                        _FechaHoraFirma = Principal.FirmaDigitalDto.FechaExpiracion.AddDays(-3);
                        if (_FechaHoraServidor.Date == _FechaHoraFirma.Date)
                        {
                            MostrarMensajes("Su Firma Digital esta pronto a expirar. \n\n Fecha de Vencimiento: " + Principal.FirmaDigitalDto.FechaExpiracion.Date.ToString(), 3);
                        }
                        _FechaHoraFirma = Principal.FirmaDigitalDto.FechaExpiracion.AddDays(-1);
                        if (_FechaHoraServidor.Date == _FechaHoraFirma.Date)
                        {
                            MostrarMensajes("Su Firma Digital esta pronto a expirar. \n\n Fecha de Vencimiento: " + Principal.FirmaDigitalDto.FechaExpiracion.Date.ToString(), 3);
                        }
                        _FechaHoraFirma = Principal.FirmaDigitalDto.FechaExpiracion;
                        // From the expiry day onward this warning shows on every login; login
                        // itself still goes on.
                        if (_FechaHoraServidor.Date >= _FechaHoraFirma.Date)
                        {
                            MostrarMensajes("Su Firma Digital ya vencio. \n\n Fecha de Vencimiento: " + Principal.FirmaDigitalDto.FechaExpiracion.Date.ToString(), 3);
                        }
                    }

                    //Verificando Token
                    proceso = "Token sistema";
                    Principal.TokenSistemasDto =
                        await
                            _Sfe_TokenSistemasRepositorio.ObtenerPorSistemaIdAsync(
                                Principal.SistemasImpuestosInternosDto.SistemaId, true,false);
                    // An existing token is first passed to `DesactivaTokenAsync` and then fetched
                    // again, so `TokenSistemasDto` ends up holding whatever the second lookup
                    // returns, which may be null.
                    if (Principal.TokenSistemasDto != null) //Ya tiene token activo
                    {
                        Principal.TokenSistemasDto = await _Sfe_TokenSistemasRepositorio.DesactivaTokenAsync(Principal.TokenSistemasDto, false);
                        Principal.TokenSistemasDto =
                            await _Sfe_TokenSistemasRepositorio.ObtenerPorSistemaIdAsync(Principal.SistemasImpuestosInternosDto.SistemaId, true,false);
                    }

                    // Without a token the user is told so, but login goes on and `FMain.TokenSfe`
                    // is left unchanged.
                    if (Principal.TokenSistemasDto == null)
                    {
                        MostrarMensajes("Usted NO tiene TOKEN registrado. Comuniquese con Central", 3);

                    }
                    if (Principal.TokenSistemasDto != null)
                    {

                        Principal.FMain.TokenSfe = Principal.TokenSistemasDto.Token;
                        // The two thresholds overlap. For example, with expiry on the 10th,
                        // logging in on the 6th gives one warning, and on the 8th or later both
                        // conditions hold and the user sees two messages.
                        if (_FechaHoraServidor.Date >= Principal.TokenSistemasDto.FechaExpiracion.AddDays(-5))
                        {
                            MostrarMensajes("Su TOKEN esta pronto a Vencer. \n\n Fecha de Vencimiento TOKEN : " + Principal.TokenSistemasDto.FechaExpiracion.Date.ToString(), 3);
                        }
                        if (_FechaHoraServidor.Date >= Principal.TokenSistemasDto.FechaExpiracion.AddDays(-2))
                        {
                            MostrarMensajes("Su TOKEN esta pronto a Vencer. \n\n Fecha de Vencimiento TOKEN : " + Principal.TokenSistemasDto.FechaExpiracion.Date.ToString(), 3);
                        }

                    }

                    //Verificando Cuis
                    proceso = "Cuis";
                    // A null list is what sends the code down the branch that requests a new CUIS
                    // below.
                    List<Sfe_CuisDto> cuis =
                        await
                            _Sfe_CuisRepositorio.ObtenerPorSistemaIdAsync(Principal.SistemasImpuestosInternosDto.SistemaId,
                                true,false);
                    if (cuis != null)
                    {   //Primero desactivar todos los sfe_Cuis excepto el activo
                        // Only the first CUIS in the list is sent to `UpdateAsync`, and the list
                        // is then fetched again so it reflects the server's changes.
                        Sfe_CuisDto resultado = await _Sfe_CuisRepositorio.UpdateAsync(cuis.FirstOrDefault(),true);
                        cuis =
                           await
                               _Sfe_CuisRepositorio.ObtenerPorSistemaIdAsync(Principal.SistemasImpuestosInternosDto.SistemaId,
                                   true,false);

                    }


                    // Asks the remote API for a new CUIS, stores it if the API reports success,
                    // then reloads the list from the server.
                    if (cuis == null)
                    {
                        MostrarMensajes("No tiene Codigo CUIS. Se obtendra un nuevo Codigo Cuis, espere unos minutos!!!", 3);

                        CuisRequestDto request = Principal.ObtenerCuisRequest();
                        // Built with `FMain.TokenSfe`, which was set only if a token was found
                        // above.
                        _ApiCuisRepositorio = new SollaNix.Repositorio.Sfe_CuisRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);
                        //Obtiene el codigo Cuis
                        CuisResponseDto response = await _ApiCuisRepositorio.ApiObtenerCuisAsync(request, true);
                        // When `transaccion` is false nothing is inserted; the list is still
                        // reloaded, so the user gets the second "No tiene Codigo CUIS" message.
                        if (response.transaccion)
                        {
                            // `CuisId` 0 and `CodigoModalidad` 2 are fixed values. `FechaVigencia`
                            // is the API date passed through `FechaToStringIso3` and parsed back
                            // into a DateTime.
                            Sfe_CuisDto cuisNew = new Sfe_CuisDto()   //graba Cuis
                            {
                                SucursalId = Principal.WSUCURSALID,
                                CuisId = 0,
                                CodigoSucursal = Principal.WSUCURSALID_SIN,
                                PuntoVentaId = Principal.WCOD_PUNTO_VENTA,
                                SistemaId = Principal.SistemasImpuestosInternosDto.SistemaId,
                                CodigoModalidad = 2,
                                CodigoCuis = response.codigo,
                                FechaVigencia = Convert.ToDateTime(Funciones.FechaToStringIso3(response.fechaVigencia)),
                                Activo = true
                            };
                            Sfe_CuisDto resultado = await _Sfe_CuisRepositorio.InsertAsync(cuisNew,true);

                        }
                        cuis =
                           await
                               _Sfe_CuisRepositorio.ObtenerPorSistemaIdAsync(Principal.SistemasImpuestosInternosDto.SistemaId,
                                   true,false);
                        // The null-conditional keeps `CuisDto` null instead of throwing when the
                        // reload still finds no CUIS.
                        Principal.CuisDto = cuis?.FirstOrDefault();
                        if (cuis == null)
                        {
                            MostrarMensajes("No tiene Codigo CUIS. Obtenga un nuevo Codigo!!!", 3);
                        }
                    }
                    else
                    {
                        // cuis != null Obtenemos el vigente o mas reciente
                        Principal.CuisDto = cuis.FirstOrDefault();
                        // Warns from two days before `FechaVigencia` onward; for example, with
                        // validity ending on the 15th, the warning shows from the 13th.
                        if (_FechaHoraServidor.Date >= Principal.CuisDto.FechaVigencia.AddDays(-2))
                        {
                            MostrarMensajes("Su Codigo Cuis esta pronto a Vencer. \n\n Fecha de Vencimiento CUIS : " + Principal.CuisDto.FechaVigencia.Date.ToString(), 3);
                        }
                    }

                  
                    //Verificando Cufd
                    proceso = "Cufd";
                    // The returned CUFD is not read; the active CUFD is fetched separately on the
                    // next call.
                    Sfe_CufdDto cufd = await _Sfe_CufdRepositorio.UpdateAsync(new Sfe_CufdDto(), 3, true); //Verificar vigencia en Base de Datos y Api

                    proceso = "Cuf Activo";
                    // Loaded by the configured branch id, so it depends on `WSUCURSALID` from the
                    // config block.
                    Principal.CufdActivoDto = await _Sfe_CufdRepositorio.GetCufdActivoAsync(Principal.WSUCURSALID, false);
                     
                        //Obtener productos Homologados
                        proceso = "Homologacion Productos";
                        // The remaining lookups replace the global lists on `Principal` that the
                        // sales screens read.
                        Principal.HomologacionMostrarDatosDtos = await _Sfe_HomologacionProductosServiciosRepositorio.GetListaProductosHomologadosAsync(true, false);
                        //Obtener Leyendas
                      

                        proceso = "Catalogo Leyendas";
                        // The catalog id comes from the `TABLAS_SIAT` enum value, cast to short
                        // for the generic catalog call.
                        Principal.CatalogoLeyendaDtos = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoLeyendaDto>((short)Sfe_Enums.TABLAS_SIAT.CATALOGO_LEYENDA, true);

                        //iniciar sesion sin validar cajero para acceder a ventanas como RUCs
                        if (Principal.WTIPO_EMPRESA != 5 && Principal.WTIPO_EMPRESA != 6)
                        {
                            // Runs only for company types other than 5 and 6; the helper caches
                            // the cashier on `Principal`.
                            bool habilitado = await CajeroHabilitado(Principal.UsuarioLogueadoDto.UsuarioId); //cargar Cajero Habilitado
                        }
                        //verifica si tiene las configuraciones.
                        if (cuis != null)
                           Principal.ObtenerListaRequestDto();

                    // Closing here fires `FormBase_FormClosing`; since `_Logueado` is already
                    // true, the application keeps running with the main form.
                    Close();
                    return true;
                }

                // Rejected credentials end up here: the server's message is shown and the form
                // stays open for another try.
                MostrarMensajes(resp.MensajeError, 3);
                _Logueado = false;
                btnLogin.Enabled = true;

                return false;
            }
            catch (Exception ex)
            {
                // Solo si el formulario esta abierto si no se caera el sistema
                Principal.FMain.pnlMenu.Visible = false;
                _Logueado = false;

                // Prefixing with `proceso` tells the user which stage failed, for example "Cuis"
                // or "Firma Digital".
                MostrarMensajes(proceso + " " + ex.Message, 1);
                btnLogin.Enabled = true;

                return false;
            }
        }

        #endregion

        #region AsignarValoresFormPrincipal
        /// <summary>
        /// Copies the user's session data onto the main form: token, branch, access rights, status
        /// bar text, and makes the menu visible.
        /// </summary>
        private async Task<bool> AsignarValoresFormPrincipal(UsuarioLogueadoDto pUsuarioLogueadoDto)
        {
            // The caller has already stored the same object in `Principal.UsuarioLogueadoDto`, so
            // this token is the one from the login response.
            Principal.FMain.Token = Principal.UsuarioLogueadoDto.Token;
            Principal.UsuarioLogueadoDto = pUsuarioLogueadoDto;
            // Uses the `SucursalId` sent back by the login, before `UsuarioLogueado` overwrites it
            // with the configured branch.
            Principal.FMain.SucursalBusquedaDto =
                await _SucursalesRepositorioAsync.SucursalBusquedaPorIdAsync(Principal.UsuarioLogueadoDto.SucursalId, true);

            // Looked up by the trimmed text in the user box, which is the same id sent at login.
            Principal.FMain.AccesosUsuarioDtos = await _LoginRepositorioAsync.AccesosUsuarioAsync(txtUsuario.Text.Trim(), true);
            // Replaces the whole status text; the company name is appended to it later, so this
            // must run first.
            Principal.FMain.toolStripStatusLabel.Text = "Usuario " + Principal.UsuarioLogueadoDto.Nombre.Trim() +
                " -- Sucursal " + Principal.FMain.SucursalBusquedaDto.Nombre.Trim() + " -- Version: " + Application.ProductVersion + " -- ";
            Principal.FMain.pnlMenu.Visible = true;
            return true;
        }
        #endregion

        #region CajeroHabilitado
        /// <summary>
        /// Loads the enabled cashier for the user into the global `Principal.CajeroHabilitadoDto`
        /// and returns whether one exists.
        /// </summary>
        private async Task<bool> CajeroHabilitado(string pUsuarioId)
        {
            // Once a cashier is cached, later calls return true without going to the server.
            if (Principal.CajeroHabilitadoDto == null) //Cargar el Cajero solo una vez al logueado. Variable Global.
            {
                FechaServidorDto fechaServidor = await _ConfigRepositorio.GetFechaServidorAsync(true);
                string fecha = Funciones.FechaToStringIso2(fechaServidor.Fecha);
                CajeroHabilitadoDto cajero = await _CajerosRepositorio.ObtenerCajeroHabilitadoUsuarioIdAsync(pUsuarioId, false);

                // A null answer leaves the global null and returns false, so the next login will
                // query again.
                if (cajero != null)
                {
                    Principal.CajeroHabilitadoDto = cajero;
                }
                else
                {   //No esta habilitado el cajero para hoy
                    Principal.CajeroHabilitadoDto = null;
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region ValidaVersion
        /// <summary>
        /// Compares the running executable's version with `WVERSION` in config. It sets
        /// `versionIncorecta` when the executable is older, and writes the executable's version to
        /// the database when it is newer. It always returns true; the caller reads the field
        /// instead.
        /// </summary>
        private async Task<bool> ValidaVersion()
        {
            // Reset on every call, so the result of a previous login attempt does not carry over.
            versionIncorecta = false;
            string versionbdinicial = "";
            string mLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string versionejecutable = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            versionejecutable = versionejecutable.Substring(0, versionejecutable.Trim().Length - 2);
            // The file's creation date as short date text; it is parsed back with
            // `Convert.ToDateTime` for `FechaRegistro` below, so both steps use the current
            // culture.
            string versionFecha = System.IO.File.GetCreationTime(mLocation).ToShortDateString();//Fecha ultima Modificacion                   
            // Reads the database version from the config list loaded earlier, so this must run
            // after that load.
            Principal.WVERSION = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WVERSION").First().Valor);
            string versionbd = Principal.WVERSION; //Obtiene inicial de la Db
            versionbdinicial = Principal.WVERSION;
            // The machine name is sent as the `Descripcion` of the version record, showing which
            // terminal wrote it.
            string Terminal = Environment.MachineName;

            // The position of the executable's first dot is used to cut the major part from both
            // strings. For "1.5.120" it is 1, so `vs1` is "1" and `vs2` is the first character of
            // the database version.
            int posicion1 = versionejecutable.IndexOf(".");
            int posicion2 = versionbd.IndexOf(".");
            string vs1 = versionejecutable.Substring(0, posicion1);
            string vs2 = versionbd.Substring(0, posicion1);

            // Same or lower major part: compare the full versions as numbers. For example,
            // "1.5.120" (15120) is less than "1.5.130" (15130) and is flagged, while a higher
            // number is written to the database.
            if (ConvertirCadenaNumerico(vs1) <= ConvertirCadenaNumerico(vs2))
            {
                //1.XX.XXX
                if (ConvertirCadenaNumerico(versionejecutable) < ConvertirCadenaNumerico(versionbd))
                {
                    MostrarMensajes("La version del ejecutable " + versionejecutable + " es menor a la version de la base de datos " + versionbd + ", por favor verifique que la version del ejecutable sea la correcta.", 3);
                    versionIncorecta = true;
                }
                else
                {
                    // Equal versions fall through both tests and nothing is written.
                    if (ConvertirCadenaNumerico(versionejecutable) > ConvertirCadenaNumerico(versionbd))
                    {                        
                            //Actualizando version en config db
                            ConfigDto version = new ConfigDto()
                            {
                                ConfigId = "WVERSION",
                                Valor = versionejecutable,
                                Descripcion = Terminal,
                                FechaRegistro = Convert.ToDateTime(versionFecha),

                            };
                            // The update's result is not checked; the config list is reloaded
                            // right after, so `WVERSION` shows what the server now holds.
                            ResultadoDto respuesta = await _ConfigRepositorio.UpdateVersionAsync(version, true);

                            string variable = string.Empty;
                            Principal.FMain.ConfigListDtos = await _ConfigRepositorio.GetListAsync(true, true);
                            Principal.WVERSION = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WVERSION").First().Valor);

                        
                    }
                }
            }
            else
            {
                //1.XX.XXX
                if (ConvertirCadenaNumerico(vs1) > ConvertirCadenaNumerico(vs2))
                {
                    // A higher major part in the executable, for example "2.0.001" against
                    // "1.9.999", writes the executable's version without comparing the rest.
                    ConfigDto version = new ConfigDto()
                    {
                        ConfigId = "WVERSION",
                        Valor = versionejecutable,
                        Descripcion = Terminal,
                        FechaRegistro = Convert.ToDateTime(versionFecha),

                    };
                    ResultadoDto respuesta = await _ConfigRepositorio.UpdateVersionAsync(version, true);

                    string variable = string.Empty;
                    Principal.FMain.ConfigListDtos = await _ConfigRepositorio.GetListAsync(true, true);
                    Principal.WVERSION = Convert.ToString(Principal.FMain.ConfigListDtos.Where(x => x.ConfigId == "WVERSION").First().Valor);
                }
            }



            return true;
        }
        #endregion
        #region ValidaLicencia
        /// <summary>
        /// Asks the server for the license state; `Valor` says whether it has expired and
        /// `Descripcion` carries an upcoming-expiry notice.
        /// </summary>
        private async Task<bool> ValidaLicencia()
        {
            licenciavigente = true;
            // `respuesta` is used without a null check, so this call must return an object.
            ConfigDto respuesta = await _ConfigRepositorio.ValidaLicenciaAsync(true);
            string verifica = respuesta.Valor;
            // The upcoming-expiry notice is only shown when the configured branch id is 0; the
            // expired check below applies to every branch.
            if (Principal.WSUCURSALID == 0) //Unicamente en matriz
            {
                string prontoVencera = respuesta.Descripcion;
                if (prontoVencera != "")
                {
                    MostrarMensajes(prontoVencera + ", Regularice su pago.", 3);
                }
            }
            // Only the exact text "VENCIDO" marks the license as expired; any other value keeps it
            // valid.
            if (verifica == "VENCIDO")
            {
                MostrarMensajes("La LICENCIA del sistema esta Vencida, Regularice su pago.", 3);
                licenciavigente = false;
            }
            return licenciavigente;
        }
        #endregion

        #region ConvertirCadenaNumerico OBJ
        /// <summary>
        /// Turns a dotted version into one integer by removing the dots. For example, "1.5.120"
        /// becomes "15120" and then 15120. Any failure returns 0.
        /// </summary>
        private int ConvertirCadenaNumerico(string pCadena)
        {
            int montoRetorno = 0;

            try
            {
                // Split always returns at least one element, so the loop below runs for any
                // non-null input.
                string[] arrayDatos = pCadena.Split('.');

                string ValorRetorno = string.Empty;
                if (arrayDatos.Count() > 0)
                {
                    foreach (var letra in arrayDatos)
                    {
                        ValorRetorno += letra;
                    }
                }

                // An empty string or non-digit text throws here and is turned into 0 by the catch,
                // so such a version compares as the lowest possible.
                montoRetorno = Convert.ToInt32(ValorRetorno);
            }
            catch
            {
                // Null input also ends here, since `Split` on null throws before parsing.
                montoRetorno = 0;
            }


            return montoRetorno;

        }
        #endregion

        #region Valida,Inicia Agente y Ejecuta Procesos
        /// <summary>
        /// Queries the `SQLSERVERAGENT` Windows service through `sc`. When the output does not show
        /// it running, the method offers an elevated restart to non-admin users and then runs `sc
        /// start`. All errors are shown in message boxes and are not rethrown.
        /// </summary>
        private void ValidaAgente()
        {
            
            // Focus returns to the user box before the service check runs.
            txtUsuario.Focus();
            string serviceName = "SQLSERVERAGENT";

            try
            {
                // Standard output is redirected so the `sc query` text can be searched; that
                // requires `UseShellExecute` to be false.
                Process queryProcess = new Process();
                queryProcess.StartInfo.FileName = "sc";
                queryProcess.StartInfo.Arguments = "query " + serviceName;
                queryProcess.StartInfo.RedirectStandardOutput = true;
                queryProcess.StartInfo.UseShellExecute = false;
                queryProcess.Start();
                // Reading to the end before `WaitForExit` lets the process finish writing its
                // output first.
                string result = queryProcess.StandardOutput.ReadToEnd();
                queryProcess.WaitForExit();

                // The match is against the exact Spanish-localized `sc` line, spacing included;
                // any other output, such as another language or another state, leads to the start
                // attempt.
                if (result.Contains("ESTADO             : 4  RUNNING"))
                {
                    //El Agente esta activo
                }
                else {
                    //Validaicon en Scripbank para confirmar si realmente tiene pricilegios de Administrados.
                    WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                    // Administrator role membership decides whether the user is asked to relaunch
                    // with elevation.
                    bool isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
                    // Si no tiene privilegios de administrador, preguntar por reinicio
                    if (!isAdmin)
                    {
                        // Mostrar el Dlalogo de mensaje para preguntar si reiniciar la aplicacion con privilegios de administrador
                        DialogResult res = MessageBox.Show("El agente esta detenido,Para iniciarlo se necesita permisos de administrador. ¿Deseas reiniciar la aplicación con permisos de administrador?", "Permisos de administrador requeridos", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // On Yes the relaunch helper calls `Application.Exit`; on No, and for
                        // admins, execution goes on to the `sc start` below.
                        if (res == DialogResult.Yes)
                        {
                            //Llamara a Metodo que reiniciara la aplicacion con privilegios de administrador
                            ReiniciarConPermisosDeAdministrador();
                        }
                       
                    }
                        // Ejecutar el comando para iniciar el servicio
                        Process process = new Process();
                        // This `sc start` output is not redirected and its exit code is not read.
                        process.StartInfo.FileName = "sc";
                        process.StartInfo.Arguments = "start " + serviceName;
                        process.Start();
                        process.WaitForExit();

                        // This confirmation is shown as soon as the `sc` process exits.
                        MessageBox.Show("El servicio ha sido iniciado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);                  
                }
            }
            catch (InvalidOperationException)
            {
                // Preguntar al usuario si desea reiniciar la aplicación con privilegios de administrador
                if (MessageBox.Show("El agente esta detenido,Para iniciarlo se necesita permisos de administrador. ¿Deseas reiniciar la aplicación con permisos de administrador?", "Permisos de administrador requeridos", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Same elevation offer as above, reached when starting or querying a process
                    // throws `InvalidOperationException`.
                    ReiniciarConPermisosDeAdministrador();
                }
                else
                {
                    MessageBox.Show("No se pudo iniciar el servicio porque se necesitan permisos de administrador.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any other failure is only reported; the login in `btnLogin_Click` goes on
                // afterward.
                MessageBox.Show("Error al verificar o iniciar el servicio: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Relaunches the same executable with the "runas" verb, which needs `UseShellExecute` true
        /// and shows the Windows elevation prompt, then ends the current instance.
        /// </summary>
        private void ReiniciarConPermisosDeAdministrador()
        {
            try
            {
                // Obtener la ruta del ejecutable actual
                ProcessStartInfo processInfo = new ProcessStartInfo
                {
                    FileName = Application.ExecutablePath,
                    UseShellExecute = true,
                    Verb = "runas" // Esto hace que se ejecute como administrador
                };

                // Iniciar el proceso con permisos elevados
                Process.Start(processInfo);

                // Cerrar la aplicación actual
                Application.Exit();
            }
            catch (Exception ex)
            {
                // If the user cancels the elevation prompt, `Process.Start` throws; the message is
                // shown and the current instance keeps running.
                MessageBox.Show("Error al reiniciar la aplicación con permisos de administrador: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes both embedded SQL resources to the local folder and runs them, with the
        /// modification script first and the stored-procedure script second. Both runners read the
        /// resource strings directly, not the written files.
        /// </summary>
        private async Task<bool> EjecutaSPSQL()
        {
            if (!Directory.Exists(@"c:\xmlpos"))
            {
                Directory.CreateDirectory(@"c:\xmlpos");
            }
            //procedimiento para escribir archivo modifica.sql
            string archivo = "c:\\xmlPos\\modifica.sql";
            // The file on disk is a copy; the run on the next line reads the resource through a
            // `StringReader`.
            File.WriteAllText(archivo, Properties.Resources.modificacionSql);
            // The factory lets the same parser serve both a resource string and a file path (see
            // the public overload).
            await EjecutarModificacionesSql(() => new StringReader(Properties.Resources.modificacionSql));
            //procedimiento para escribir archivo Procedimientos_almacenados.sql
            string proc = "c:\\xmlPos\\procedure.sql";
            File.WriteAllText(proc, Properties.Resources.Procedimientos_almacenados);
            // The result of this run is not checked; `EjecutaSPSQL` returns true either way.
            await EjecutarProcedimientosAlmacenados(() => new StringReader(Properties.Resources.Procedimientos_almacenados));
            return true;
        }
        #endregion
        //*********************************** btnLogin ********************************
        #region btnLogin
        private async void btnLogin_Click(object sender, EventArgs e)
        {
            // Runs before the try, so the service check happens even if the rest fails; it handles
            // its own errors.
            ValidaAgente();
            try
            {
                btnLogin.Enabled = false;
                // Scripts are pushed before authentication, so they run on every login attempt,
                // including rejected ones.
                await EjecutaSPSQL();
                
                // `UsuarioLogueado` closes the form itself on success; its result is not used
                // here.
                bool res = await UsuarioLogueado();
                

                // Enables the button again after every attempt; after a successful login the form
                // is already closed.
                btnLogin.Enabled = true;
            }
            catch (Exception ex)
            {
                btnLogin.Enabled = true;
                MostrarMensajes(ex.Message, 1);
            }
        }
        #endregion
        #region EjecutarModificacionesSql
        /// <summary>
        /// Opens the script file at `archivoSql` and runs it with the same block parser used for
        /// the embedded resource.
        /// </summary>
        public async Task<int> EjecutarModificacionesSql(string archivoSql)
        {
            return await EjecutarModificacionesSql(() => File.OpenText(archivoSql));
        }
        private async Task<int> EjecutarModificacionesSql(Func<TextReader> abrirScript)
        {
            int resul = 0;
            string script = "";
            TextReader sr;
            try
            {
                string rutaRecursos = "";
                string str = "";
                string cabecera = "";
                // The factory opens the reader, so each call parses the script from its first
                // line.
                sr = abrirScript();
                str = sr.ReadLine();
                while (str != null)
                {
                    // Each of the six exact header lines is added to `cabecera` with CRLF, in the
                    // order they appear in the script. Blocks that follow repeat them, so the
                    // variables they set up exist in each batch.
                    if (str.ToString().Trim() == "DECLARE @ARREGLO INT")
                        cabecera = str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                    if (str.ToString().Trim() == "DECLARE @NOMBREARREGLO varchar(100)")
                        cabecera = cabecera + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                    if (str.ToString().Trim() == "DECLARE @VERSION char(10)")
                        cabecera = cabecera + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                    if (str.ToString().Trim() == "DECLARE @FECHAARREGLO VARCHAR(10)")
                        cabecera = cabecera + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                    if (str.ToString().Trim() == "DECLARE @VERSIONEJECUTABLE VARCHAR(10)")
                        cabecera = cabecera + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                    if (str.ToString().Trim() == "SET @VERSIONEJECUTABLE = (SELECT VALOR FROM dbo.Config WHERE ConfigId = 'WVERSION')")
                        cabecera = cabecera + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                    if (str.ToString().Trim() == "/*INICIO ARREGLO*/")
                    {
                        script = cabecera;
                        script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                    }
                    else
                    {
                        // Every other line, including text before the first start marker, is
                        // appended; the end marker itself is never sent.
                        if (str.ToString().Trim() != "/*FIN ARREGLO*/")
                        {
                            script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                        }
                        else
                        {
                            // Blocks from this script go out as option 1 with type "ConsultaFunc".
                            SPModifbdDto datosSP = new SPModifbdDto
                            {
                                opcionId = 1,
                                texto = script,
                                tipo = "ConsultaFunc"
                            };
                            string resultado = await _SPModifbdRepositorio.InsertAsync(datosSP, true);
                            // A non-numeric answer throws here, which stops the parse and returns
                            // 0 through the catch.
                            resul = Convert.ToInt32(resultado);
                            script = "";
                        }
                    }
                    str = sr.ReadLine();
                }
                // Closed only when the loop reaches the end of the text.
                sr.Close();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the caller goes on.
                MessageBox.Show(ex.Message, "Mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resul = 0;
            }
            return resul;
        }
        #endregion
        #region EjecutarProcedimientosAlmacenados
        /// <summary>
        /// File-path entry point for the staged procedure parser below.
        /// </summary>
        public async Task<int> EjecutarProcedimientosAlmacenados(string archivoSql)
        {
            return await EjecutarProcedimientosAlmacenados(() => File.OpenText(archivoSql));
        }
        /// <summary>
        /// Parses the procedure script as repeating groups of four marked blocks: "ARREGLO 1",
        /// "ARREGLO 2", the unnumbered "ARREGLO" and "ARREGLO 3". The three flags track which stage
        /// of a group is active. Returns the answer of the last block sent as option 2, or 0 on any
        /// error.
        /// </summary>
        private async Task<int> EjecutarProcedimientosAlmacenados(Func<TextReader> abrirScript)
        {
            int resul = 0;
            int resul2 = 0;
            // `swCabecera` becomes true after block 1 answers anything but 1, `swCabecera2` after
            // block 2 is sent, and `swCabecera3` after the procedure block. The stages run in that
            // order, and each applies only while `resul` is 0.
            bool swCabecera = false;
            bool swCabecera2 = false;
            bool swCabecera3 = false;
            string script = "";
            TextReader sr;
            try
            {
                string rutaRecursos = "";
                string str = "";
                sr = abrirScript();
                str = sr.ReadLine();
                while (str != null)
                {
                    if (!swCabecera)
                    {
                        if (str.ToString().Trim() == "/*INICIO ARREGLO 1*/")
                        {
                            script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                            swCabecera = false;
                        }
                        else
                        {
                            // Lines before the start marker are dropped because nothing has been
                            // gathered yet.
                            if (script != "")
                            {
                                if (str.ToString().Trim() != "/*FIN ARREGLO 1*/" && !swCabecera)
                                {
                                    script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                                }
                                else
                                {
                                    // The end marker sends block 1 as option 2, "ConsultaEscalar".
                                    if (str.ToString().Trim() == "/*FIN ARREGLO 1*/")
                                    {
                                        SPModifbdDto datosSP = new SPModifbdDto
                                        {
                                            opcionId = 2,
                                            texto = script,
                                            tipo = "ConsultaEscalar"
                                        };
                                        string resultado = await _SPModifbdRepositorio.InsertAsync(datosSP, true);
                                        resul = Convert.ToInt32(resultado);
                                        script = "";
                                        swCabecera = resul == 1 ? false : true;
                                        // Reads ahead so that stage 2, in this same pass, starts
                                        // on the line after the end marker.
                                        str = sr.ReadLine();
                                    }
                                }
                            }
                        }
                    }
                    if (resul == 0 && swCabecera)
                    {
                        if (!swCabecera2)
                        {
                            if (str.ToString().Trim() == "/*INICIO ARREGLO 2*/" && !swCabecera2)
                            {
                                script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                            }
                            else
                            {
                                // Lines that are not the end marker are appended even without a
                                // start marker.
                                if (str.ToString().Trim() != "/*FIN ARREGLO 2*/")
                                {
                                    script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                                }
                                else
                                {
                                    SPModifbdDto datosSP = new SPModifbdDto
                                    {
                                        opcionId = 2,
                                        texto = script,
                                        tipo = "ConsultaEscalar"
                                    };
                                    string resultado = await _SPModifbdRepositorio.InsertAsync(datosSP, true);
                                    resul = Convert.ToInt32(resultado);
                                    script = "";
                                    // Marks block 2 as sent and reads ahead, so stage 3 begins on
                                    // the following line in this same pass.
                                    swCabecera2 = true;
                                    str = sr.ReadLine();
                                }
                            }
                        }
                    }
                    // Stage 3: gathers the unnumbered "ARREGLO" block; the null check covers a
                    // read-ahead that ran past the end of the text.
                    if (resul == 0 && swCabecera && swCabecera2)
                    {
                        if (!swCabecera3)
                        {
                            if (str != null)
                            {
                                if (str.ToString().Trim() == "/*INICIO ARREGLO*/")
                                {
                                    script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                                }
                                else
                                {
                                    if (str.ToString().Trim() != "/*FIN ARREGLO*/")
                                    {
                                        script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                                    }
                                    else
                                    {
                                        // The procedure block goes out as option 3,
                                        // "ConsultaProc"; its answer goes to `resul2`, which
                                        // neither changes later stages nor is returned.
                                        SPModifbdDto datosSP = new SPModifbdDto
                                        {
                                            opcionId = 3,
                                            texto = script,
                                            tipo = "ConsultaProc"
                                        };
                                        string resultado = await _SPModifbdRepositorio.InsertAsync(datosSP, true);
                                        resul2 = Convert.ToInt32(resultado);
                                        swCabecera3 = true;
                                        script = "";
                                    }
                                }
                            }
                        }
                    }
                    if (resul == 0 && swCabecera && swCabecera2 && swCabecera3)
                    {
                        if (str != null)
                        {
                            if (str.ToString().Trim() == "/*INICIO ARREGLO 3*/")
                            {
                                script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                            }
                            else
                            {
                                if (str.ToString().Trim() != "/*FIN ARREGLO 3*/")
                                {
                                    script = script + str + Char.ConvertFromUtf32(13) + Char.ConvertFromUtf32(10);
                                }
                                else
                                {
                                    SPModifbdDto datosSP = new SPModifbdDto
                                    {
                                        opcionId = 2,
                                        texto = script,
                                        tipo = "ConsultaEscalar"
                                    };
                                    string resultado = await _SPModifbdRepositorio.InsertAsync(datosSP, true);
                                    resul = Convert.ToInt32(resultado);
                                    // Clearing all three flags returns the parser to stage 1, so
                                    // the script can hold several complete groups in a row.
                                    swCabecera = false;
                                    swCabecera2 = false;
                                    swCabecera3 = false;
                                    script = "";
                                }
                            }
                        }
                    }
                    // Advances one line per pass; stages that read ahead have already moved past
                    // their end marker.
                    str = sr.ReadLine();
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                // Any exception, such as a non-numeric answer, stops the parse, is shown in a
                // message box and leads to a result of 0.
                MessageBox.Show(ex.Message, "Mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resul = 0;
            }
            // The returned value is the `resul` of the most recent option 2 block, not of the
            // procedure block.
            return resul;
        }
        #endregion
    }
}
