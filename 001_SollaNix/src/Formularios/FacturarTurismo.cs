/*
 * Bills services as electronic invoices: the clerk picks a document type and a payment method,
 * enters customer data and a grid of service code, description and price, and saves.
 * fbtnGrabar_Click runs the sale in a fixed order: it validates the card digits, the fields and
 * the customer, reads server time from the database and from the sync API, refreshes the CUFD to
 * get the invoice number and asks for a CUF. Only then does it fill two DTO sets from the same
 * form state: LLenarDtosSql for storage and LLenarDatosFacturaRequest for the outgoing request. It
 * then stores the invoice, sends it inside a wait dialog, records the emitted invoice, and
 * produces a QR, a PDF copy, an optional email and a print. Per-sale state lives in private fields
 * shared by these methods, so each builder depends on values set earlier in the same click.
 */
using SollaNix.FormInterfaces;
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using FontAwesome.Sharp;
using Herramientas;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    /// <summary>
    /// Implements IFormAyudaBusqueda so that the service search dialog can hand a chosen code back
    /// through ObternerDatos.
    /// </summary>
    public class FacturarTurismo : FormBase, IFormAyudaBusqueda
    {
        /// <summary>
        /// Repository clients are built once in the constructor. CUF requests, XML generation and
        /// sending go through _ApiFacturaStandardRepositorio, which carries the system token.
        /// Database inserts go through _Sfe_FacturaStandardRepositorio.
        /// </summary>
        readonly IServiciosBoletajeRepositorio _ServiciosBoletajeRepositorio;
        readonly ISincronizacionRepositorio _ApiSincronizacionRepositorio;
        readonly IApiOperacionesRepositorio _ApiOperacionesRepositorio;
        readonly ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;
        readonly ISfe_FacturaStandardRepositorio _ApiFacturaStandardRepositorio;
        readonly ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        readonly IConfigRepositorio _ConfigRepositorio;
        readonly ICatalogosRepositorio _CatalogosRepositorio;
        readonly IClientesRepositorio _ClientesRepositorio;

        /// <summary>
        /// Codes chosen by the radio buttons; _TipoDocumentoIdentidad and _TipoMetodoPago are
        /// copied straight into both invoice headers.
        /// </summary>
        private int _TipoDocumentoIdentidad;
        private int _TipoMetodoPago;
        private int _CurrentRowIndice;
        /// <summary>
        /// _NroFactura comes from the refreshed CUFD record and _CodigoExcepcion from the date-time
        /// step. Both go into both headers, so they must be set before either builder runs.
        /// </summary>
        private int _NroFactura;
        private int _CodigoExcepcion;

        /// <summary>
        /// Starts as online in AsignarValoresInicales and is set to 1 when the sync API answers. It
        /// feeds the CUF request, the request builder, the emitted-invoice record and the PDF data.
        /// </summary>
        private byte _TipoEmision;
        /// <summary>
        /// _CambioEstadoRadioButton lets EventoChechedChanged apply once per document-type click;
        /// _ServicioEncontrado records whether the last code lookup matched.
        /// </summary>
        private bool _CambioEstadoRadioButton;
        private bool _ServicioEncontrado;


        /// <summary>
        /// Last code typed into the grid's code column, passed on to the catalog lookup.
        /// </summary>
        private string _CodigoAyudaBusqueda="";


        /// <summary>
        /// CUF of the current sale. Both header builders and the emitted-invoice record read
        /// codigoCuf from it, so it must be fetched before they run.
        /// </summary>
        private CufResponseDto _CufResponseDto;

        /// <summary>
        /// Emission date-time of the current sale, taken from the sync API. It drives the date
        /// check, the CUF request and the date strings in the headers.
        /// </summary>
        private DateTime? _FechaHoraServidor;
        /// <summary>
        /// Company logo, loaded once on start and drawn into each PDF copy.
        /// </summary>
        private Bitmap _LogoEmpresa;



        /// <summary>
        /// Working objects for one sale. LLenarDtosSql fills the Sfe_* set that is stored.
        /// LLenarDatosFacturaRequest fills the FacturaStandard* set that becomes _FacturaDto, which
        /// is used for the PDF, and the request that is sent. Each save replaces these objects
        /// except the two detail lists, which are reused and cleared.
        /// </summary>
        AyudaBusquedaDto _AyudaBusquedaDto;
        FacturaCompraVentaRequestDto _FacturaCompraVentaRequestDto;
        FacturaStandardDto _FacturaStandardDto;
        FacturaStandardCabeceraDto _FacturaStandardCabeceraDto;
        List<Models.FacturaStandardDetalleDto> _FacturaStandardDetalleDtos;
        Sfe_FacturaCabeceraDto _Sfe_FacturaCabeceraDto;
        List<Sfe_FacturaDetalleDto> _Sfe_FacturaDetalleDtos;
        Models.FacturaDto _FacturaDto;
        CufRequestDto _CufRequestDto;
        FacturaResponseDto _FacturaResponseDto;
        Sfe_FacturaEmitidaDto _Sfe_FacturaEmitidaDto;
        ClientesNroDocumentoDto _ClientesNroDocumentoDto;
        /// <summary>
        /// Service catalog loaded when the form is shown; every code typed or picked in the grid is
        /// resolved against it.
        /// </summary>
        List<AyudaBusquedaDto> _ServiciosBoletajeDtos;

        private TextBox txtTotal;
        private GroupBox rbtNroTarjeta;
        private Label label4;
        private Label label3;
        private MaskedTextBox mtxtNroFinal;
        private MaskedTextBox mtxtNroInicial;
        private IconButton fbtnSalir;
        private IconButton fbtnGrabar;
        private DataGridView dgwDatos;
        private DataGridViewButtonColumn btnProducto;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Nombre;
        private DataGridViewTextBoxColumn Precio;
        private GroupBox groupBox2;
        private RadioButton rbtGiftCard;
        private RadioButton rbtTarjeta;
        private RadioButton rbtEfectivo;
        private Label label2;
        private TextBox txtEmail;
        private Label label1;
        private TextBox txtRazonSocial;
        private Label lblNombre;
        private TextBox txtNroDocumento;
        private Label lblCodigo;
        private TextBox txtComplemento;
        private GroupBox groupBox1;
        private RadioButton RbtOd;
        private RadioButton rbtCi;
        private RadioButton rbtNit;
        private RadioButton rbtCex;
        private RadioButton rbtPasaporte;
        private DateTimePicker dtpFecha;
        private TextBox txtCotizacionOficial;
        private GroupBox gbxFechaCotizacion;
        private Label label5;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Every repository shares Principal.HttpClient. _ApiFacturaStandardRepositorio is a second
        /// Sfe_FacturaStandardRepositorio that also receives the system token. The two detail lists
        /// are created once here and cleared at the start of each build.
        /// </summary>
        public FacturarTurismo()
        {
            InitializeComponent();

            _ServiciosBoletajeRepositorio = new ServiciosBoletajeRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _CatalogosRepositorio = new CatalogosRepositorio(Principal.HttpClient);
            _ClientesRepositorio = new ClientesRepositorio(Principal.HttpClient);
            _ApiSincronizacionRepositorio= new ApiSincronizacionRepositorio(Principal.HttpClient);
            _ApiFacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient,Principal.TokenSistemasDto.Token);
            _ApiOperacionesRepositorio = new ApiOperacionesRepositorio(Principal.HttpClient);
            _Sfe_FacturaDetalleDtos = new List<Sfe_FacturaDetalleDto>();
            _FacturaStandardDetalleDtos = new List<FacturaStandardDetalleDto>();
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// The date and exchange-rate controls are set before the defaults and the catalog load.
        /// Both awaited methods catch their own errors, report them and return false, so nothing
        /// escapes this async void handler.
        /// </summary>
        private async void FacturarTurismo_Shown(object sender, EventArgs e)
        {
           await DarFormatoControlUsuario();

            //Mostrar los datos iniciales en las cajas de textos
            await AsignarValoresInicales();
        }

        /// <summary>
        /// Runs the whole sale. Each validation stops the save with its own message. After the
        /// button is disabled, every way out of the try re-enables it: the early return on a
        /// refused date-time, the normal end and the catch.
        /// </summary>
        private async void fbtnGrabar_Click(object sender, EventArgs e)
        {
            if (ValidarNroTarjeta())
            { 
               
                 if (ValidarCamposParaFactura())
                 {

                    //Verificar si el nit esta registrado en la base de datos de Clientes
                    bool verificaNit = await VerificaNit();
                    if (!verificaNit) return;


                    fbtnGrabar.Enabled = false;
               
                        try
                        {
                            // Database server time. It is the lower bound for the emission date
                            // and the contingency fallback time.
                            FechaServidorDto fechaServidorSql = await _ConfigRepositorio.GetFechaServidorAsync(true);

                            try
                            {
                                // When transaccion is true the sale is online with exception code
                                // 0. When it is false, the first message is shown and the save
                                // ends. A thrown error sets the contingency values (type 2, the
                                // SQL time, exception code 1) and rethrows, so the outer catch
                                // reports it.
                                FechaHoraResponseDto responsefecha = await _ApiSincronizacionRepositorio.ObtenerFechaHora(Principal.ListaRequestDto, true);
                                if (responsefecha != null && responsefecha.transaccion)
                                {
                                    _TipoEmision = 1;
                                    _CodigoExcepcion = 0;
                                    _FechaHoraServidor = responsefecha.fechaHora;
                                }
                                else if (responsefecha != null && !responsefecha.transaccion)
                                {
                                    MostrarMensajes(responsefecha.mensajesList[0].descripcion, 1);
                                    fbtnGrabar.Enabled = true;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                _TipoEmision = 2;
                                _FechaHoraServidor = fechaServidorSql.FechaHora;
                                _CodigoExcepcion = 1;
                                throw new Exception(ex.Message, ex);
                            }


                             
                            // The emission day must not be earlier than the database day. For
                            // example, an API day one day behind the SQL day takes the else branch
                            // and nothing is stored.
                            if (_FechaHoraServidor.Value.Date >= fechaServidorSql.FechaHora.Date)
                            {
                                Sfe_CufdDto cufd;
                                // With no active CUFD cached, an empty Sfe_CufdDto is sent. Either
                                // way, the returned record supplies the invoice number.
                                if (Principal.CufdActivoDto == null)
                                    cufd = await _Sfe_CufdRepositorio.UpdateAsync(new Sfe_CufdDto(), 5, true);
                                else
                                    cufd = await _Sfe_CufdRepositorio.UpdateAsync(Principal.CufdActivoDto, 5, true);

                                _NroFactura = cufd.NroFacturaActual;
                
                                // The CUF request combines emission time, invoice number and
                                // emission type, so all three must be set above.
                                _CufRequestDto = Principal.ObtenerCufRequest(_FechaHoraServidor, _NroFactura, _TipoEmision);
                                //Obtener los codigos CUF
                                _CufResponseDto = await _ApiFacturaStandardRepositorio.ObtenerCufAsync(_CufRequestDto, true);

                           

                            // LLenarDtosSql creates _Sfe_FacturaEmitidaDto, which receives the XML
                            // a few lines below, so it must run first.
                            LLenarDtosSql();
                            
                            LLenarDatosFacturaRequest();


                                // XML is generated from the outgoing request. When transaction is
                                // false, an empty string is stored instead.
                                XmlGeneradoResponseDto xml = await _ApiFacturaStandardRepositorio.GenerarXmlAsync(_FacturaCompraVentaRequestDto, true);

                                _Sfe_FacturaEmitidaDto.xml = xml.transaction ? xml.xml : "";
                                    
                                // _FacturaStandardDto holds the same _Sfe_FacturaEmitidaDto
                                // instance, so the XML assigned just above is part of this insert.
                                // The returned header supplies the id, CUF and emission date used
                                // later.
                                Sfe_FacturaCabeceraDto facturaCabeceraDto = await _Sfe_FacturaStandardRepositorio.InsertAsync(_FacturaStandardDto, true);


                                // EnviarFacturaSin runs inside the wait dialog, whose time limit
                                // comes from Principal.WN_TIMEOUTHILO. If no response was stored
                                // when the dialog closes and the sale is online, a local response
                                // with codigoResultado -3 is built from the stored header's CUF
                                // and date. The sale then finishes with a warning instead of
                                // stopping.
                                using (WaitWindow frm = new WaitWindow(EnviarFacturaSin))
                                {
                                  frm.MaxSegundos = Principal.WN_TIMEOUTHILO;
                                  frm.ShowDialog(this);

                                  if (_FacturaResponseDto == null && _TipoEmision == 1)
                                     {
                                      DatoAdicionalCorrectoDto datoAdicional = new DatoAdicionalCorrectoDto { codigoRecepcion = "", cuf = facturaCabeceraDto.cuf, fechaEnviada = facturaCabeceraDto.fechaEmision, xml = "" };

                                        _FacturaResponseDto = new FacturaResponseDto
                                        {
                                            datoAdicional = JsonConvert.SerializeObject(datoAdicional),
                                            codigoResultado = -3,
                                            correcto = true,
                                            notificacion = "El servidor de Impuestos Nacionales no respondio \n Verifique que la factura este en Impuestos Nacionales",
                                            tipoNotificacion = "Advertencia"
                                        };

                                     }

                                }


                                // Skipped while there is still no response; in that case no
                                // emitted record, copy, email or print is produced.
                                if (_FacturaResponseDto != null)
                                {
                                 
                                    var dato = _FacturaResponseDto.datoAdicional;

                                    string dato1 = dato.ToString();
                                    // datoAdicional holds JSON. Only codigoRecepcion is taken from
                                    // it, and the no-response fallback leaves that value empty.
                                    DatoAdicionalCorrectoDto datos =
                                    JsonConvert.DeserializeObject<DatoAdicionalCorrectoDto>(dato1);
                                    {
                                        _Sfe_FacturaEmitidaDto.CodigoRecepcion = datos.codigoRecepcion;
                                    }

                                    // Links the emitted record to the stored header id and marks
                                    // it as sent before it is saved.
                                    _Sfe_FacturaEmitidaDto.FacturaCabeceraId = facturaCabeceraDto.facturaCabeceraId;
                                    _Sfe_FacturaEmitidaDto.EnviadoSin = true;

                                    VentaDto venta = new VentaDto
                                    {
                                        Sfe_FacturaEmitida = _Sfe_FacturaEmitidaDto
                                    };

                                     Sfe_FacturaEmitidaDto resultado = await _Sfe_FacturaStandardRepositorio.InsertFacturasEmitidasAsync(venta, true);

                                    // The base URL is WURL_QR when WCOD_AMBIENTE is 1, otherwise
                                    // WURL_QR_PRUEBA. For nit 1020 and number 45, the QR text is
                                    // that base followed by ?nit=1020&cuf=<trimmed
                                    // cuf>&numero=45&t=2.
                                    string urlQr = Principal.WCOD_AMBIENTE == 1 ? Principal.WURL_QR : Principal.WURL_QR_PRUEBA;
                                    var cadenaQr = urlQr + "?nit=" + _Sfe_FacturaCabeceraDto.nitEmisor.ToString() + "&cuf=" + _Sfe_FacturaCabeceraDto.cuf.Trim() + "&numero=" + _Sfe_FacturaEmitidaDto.NumeroFactura.ToString() + "&t=2";
                                      
                                      // GenerarQR returns the path of the QR image, which is then
                                      // passed into the PDF data.
                                      string rutaQr = Sfe_Funciones.GenerarQR(cadenaQr, 2, 15, @"c:\xmlpos");
                                      string fecha = Funciones.FechaToStringIso(Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision));
                                      // Copies are grouped in one folder per formatted emission
                                      // date under WDIR_COPIA_DIGITAL; the folder is created on
                                      // first use.
                                      string pathArchivo = Principal.WDIR_COPIA_DIGITAL + @"\" + fecha + @"\";

                                            if (!System.IO.Directory.Exists(pathArchivo))
                                            {
                                              System.IO.Directory.CreateDirectory(pathArchivo);  
                                            } 


                                      DatosCopiaDigitalDto datosCopiaDigitalDto = new DatosCopiaDigitalDto
                                      {
                                          pathArchivo = pathArchivo,
                                          rutaArchivoQR = rutaQr,
                                          fechaEmision = _Sfe_FacturaCabeceraDto.fechaEmision,
                                          nitEmisor = Principal.WNIT_EMPRESA,
                                          razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                                          tipoEmision = _TipoEmision,
                                          HomologacionMostrarDatosDtos = Principal.HomologacionMostrarDatosDtos
                                      };

                                   


                                        // The PDF copy is drawn from _FacturaDto, the request-side
                                        // DTOs, together with the logo and the homologation list.
                                        string archivoPdf = Sfe_Funciones.GenerarCopiaDigital(_FacturaDto, datosCopiaDigitalDto, _LogoEmpresa);

                                        string fechayyyyMMddHHmmss = Funciones.FechaToStringIso4(Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision));

                                        // Base name of the XML attachment: the formatted emission
                                        // timestamp, an underscore and the invoice number.
                                        string nombreArchivo = fechayyyyMMddHHmmss + "_" + _FacturaDto.cabecera.numeroFactura;

                                    // Mail is sent only when an address was typed. The XML text is
                                    // first written next to the PDF in the same date folder, then
                                    // both files are attached; the send date is read again from
                                    // the database server.
                                    if (!string.IsNullOrEmpty(txtEmail.Text))
                                    {
                                       

                                        string fileXml = Principal.WDIR_COPIA_DIGITAL + @"\" + fecha + @"\"+nombreArchivo+".xml";

                                        Sfe_Funciones.CrearArchivoxmlParaEmailFactura(fileXml, _Sfe_FacturaEmitidaDto.xml);

                                       

                                        string resEmail = Sfe_Funciones.EnviaMailSfe(new DatosEnvioEmailDto
                                        {
                                            ArchivoAdjunto1 = archivoPdf,
                                            ArchivoAdjunto2 = fileXml,
                                            Asunto = "Envio Factura Electronica",
                                            DeEmail = Principal.WMAIL_DE,
                                            Empresa = Principal.WRAZON_SOCIAL_EMPRESA,
                                            FechaEnvio = (await _ConfigRepositorio.GetFechaServidorAsync(true)).FechaHora,
                                            HostSmtp = Principal.WHOST_SMPT,
                                            MensajeCorreo = "Factura Electronica emitida en fecha " + fecha + " Nro. Factura " + _FacturaStandardDto.FacturaStandardCabeceraDto.numeroFactura,
                                            ParaEmail = txtEmail.Text.Trim(),
                                            Password = Principal.WPASSWROD_MAIL,
                                            Puerto = Principal.WMAIL_PUERTO
                                        });
                                    }


                                    string nombreIMpresora = Sfe_Funciones.ObtenerImpresoraPredeterminada();
                                    // The PDF is printed whether or not an email was sent.
                                    Sfe_Funciones.ImprimirPDF(archivoPdf);


                                    // Clears the customer fields, card digits, total and grid rows
                                    // but not the radio buttons or their codes, so the next sale
                                    // starts with the same document type and payment method.
                                    LimpiarControles();
                                    // -3 is the code set by the no-response fallback above. It
                                    // shows that warning with the invoice number instead of the
                                    // plain success message.
                                    if (_FacturaResponseDto.codigoResultado == -3)
                                     {
                                         MostrarMensajes(_FacturaResponseDto.notificacion + "\nNro. de Factura " + _FacturaStandardDto.FacturaStandardCabeceraDto.numeroFactura, 3);
                                     }
                                     else
                                         MostrarMensajes("", 2);

                                 }
                                
                            }
                            else
                            {
                                MostrarMensajes("Verifique la fecha del servidor no esta sincronizado correctamente.",3);
                            }



                            fbtnGrabar.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            fbtnGrabar.Enabled = true;
                            MostrarMensajes(ex.Message, 1);
                            

                        }

                   
                }
           }
        }

    

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The grid reuses one editing TextBox across cells, so previous KeyPress handlers are
        /// removed first; otherwise each edit would stack another filter. Column 1 (code) then gets
        /// upper case and the SoloLetrasNumeros filter, column 2 (description) the text filter, and
        /// column 3 (price) the decimal filter.
        /// </summary>
        private void dgwDatos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(ColumnsCodigo_KeyPress);
            e.Control.KeyPress -= new KeyPressEventHandler(ColumnsDescripcion_KeyPress);
            e.Control.KeyPress -= new KeyPressEventHandler(Columns_KeyPress);


            if (dgwDatos.CurrentCell.ColumnIndex == 1) //Desired Column
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                    tb.KeyPress += new KeyPressEventHandler(ColumnsCodigo_KeyPress);
                }

            }
            if (dgwDatos.CurrentCell.ColumnIndex == 2) //Desired Column
            {
                TextBox tb = e.Control as TextBox;

                if (tb != null)
                {

                    tb.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
                    tb.KeyPress += new KeyPressEventHandler(ColumnsDescripcion_KeyPress);
                }

            }
            if (dgwDatos.CurrentCell.ColumnIndex == 3) //Desired Column
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
                    tb.KeyPress += new KeyPressEventHandler(Columns_KeyPress);
                }

            }

           
        }

        private async void dgwDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the button column; clicking it opens the service search.
            if (e.ColumnIndex == 0)
            {

                await AbrirFormAyudaBusqueda();


            }
        }
        
        private void dgwDatos_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dgwDatos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (UtilFunciones.RepetirEnFilaNueva(dgwDatos, e, () => dgwDatos_CellEndEdit(sender, e)))
                return;
            // Leaving the code cell with a value looks up the service; leaving the price cell
            // recomputes the total.
            if (e.ColumnIndex == 1 && dgwDatos.CurrentRow.Cells[1].Value != null)
            {
                _CodigoAyudaBusqueda = dgwDatos.CurrentRow.Cells[1].Value.ToString();
                LLenaDatosServicio(_CodigoAyudaBusqueda);

            }

            if (e.ColumnIndex == 3)
            {
                SumaMontoTotal();
            }


        }

        /// <summary>
        /// Removing rows removes their prices, so the total is summed again.
        /// </summary>
        private void dgwDatos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            SumaMontoTotal();
        }

        /// <summary>
        /// Shared Click handler of all five document-type radio buttons. Setting Checked from code
        /// does not raise Click, so VerificaDocumentoIdentidad can select rbtNit without going
        /// through this reset.
        /// </summary>
        private void rbtNit_Click(object sender, EventArgs e)
        {
          
            _CambioEstadoRadioButton = true;
            EventoChechedChanged();
        }

        /// <summary>
        /// Shared Click handler of the three payment radio buttons: cash sets 1, card 2 and gift
        /// card 27. Leaving card clears both digit boxes, because ValidarNroTarjeta checks any
        /// filled pair whatever the payment method.
        /// </summary>
        private void rbtEfectivo_Click(object sender, EventArgs e)
        {
            if (rbtEfectivo.Checked) _TipoMetodoPago = 1;
            if (rbtTarjeta.Checked) _TipoMetodoPago = 2;
            if (rbtGiftCard.Checked) _TipoMetodoPago = 27;
            if (!rbtTarjeta.Checked)
            {
                mtxtNroInicial.Text = string.Empty;
                mtxtNroFinal.Text = string.Empty;
            }
        }



        /// <summary>
        /// Enter moves focus to the next control. Also wired to the card digit, email, name and
        /// complemento boxes.
        /// </summary>
        private void txtNroDocumento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Leaving the document box looks up the customer, which may refill the name, email and
        /// document type.
        /// </summary>
        private async void txtNroDocumento_Leave(object sender, EventArgs e)
        {
            await VerificaDocumentoIdentidad();
        }

        /// <summary>
        /// Runs as the wait dialog's synchronous work, so it waits on .Result. The response is
        /// reset first, so a missing answer shows up as null rather than as the previous sale's
        /// response.
        /// </summary>
        private void EnviarFacturaSin()
        {
            _FacturaResponseDto = null;
            _FacturaResponseDto  = _ApiFacturaStandardRepositorio.RecepcionApiAsync(_FacturaCompraVentaRequestDto, true).Result;

        }

        private async Task<bool> DarFormatoControlUsuario()
        {
            //Cotizacion del dolar para la conversion en factura facturas SIAT-340
            try
            {
                // The date picker shows the database server date. A failure is reported and the
                // method returns false.
                var fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
                dtpFecha.Value = fecha.FechaHora;
                txtCotizacionOficial.Text = "6.96";
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }
        //Este metodo cambia el tipo de documento de identidad de acuerdo al radio button seleccionado
        private void EventoChechedChanged()
        {
            // The flag is set by the document-type click handler and cleared here, so each click
            // applies the change exactly once.
            if (_CambioEstadoRadioButton)
            {
                _CambioEstadoRadioButton = false;
                // Od overwrites whatever was typed with the generic name and the WCLIENTE_CONTADO
                // document.
                if (RbtOd.Checked)
            {
                txtRazonSocial.Text = "SIN NOMBRE";
                txtNroDocumento.Text = Principal.WCLIENTE_CONTADO;
 
            }

            if(rbtCi.Checked) _TipoDocumentoIdentidad = (int)TipoDocumentoId.CiDpi;
            if (rbtCex.Checked) _TipoDocumentoIdentidad = (int)TipoDocumentoId.CeDpiExtranjero;
            if (rbtPasaporte.Checked) _TipoDocumentoIdentidad = (int)TipoDocumentoId.Pasaporte;
            if (RbtOd.Checked) _TipoDocumentoIdentidad = (int)TipoDocumentoId.OtroDocumento;
            if (rbtNit.Checked) _TipoDocumentoIdentidad = (int)TipoDocumentoId.Nit;

                // Complemento is editable only for CI. Any other type disables and empties it, so
                // the headers don't pick up a leftover value.
                if (!rbtCi.Checked)
                {
                    txtComplemento.Enabled = false;
                    txtComplemento.Text = string.Empty;
                }
                else
                {
                    txtComplemento.Enabled = true;
                }

               
            }
        }

        #region METODOS
        //Metodo para verificar que el codigo de Nro. de Tarjeta no este vacio en caso de ser seleccionado Tarjeta como metodo de pago
        private bool ValidarNroTarjeta()
        {
            // When both boxes hold text, each must be four characters after trimming and pass
            // SoloNumerosSinCeroAlInicio, whatever the payment method.
            if (!string.IsNullOrEmpty(mtxtNroInicial.Text) && !string.IsNullOrEmpty(mtxtNroFinal.Text))
            {
       
                if (mtxtNroInicial.Text.Trim().Length != 4)
                    {
                    MostrarMensajes("El formato de número Inicial de tarjeta no es valido debe ser del tipo 9999", 1);
                    return false;
                }
                if (mtxtNroFinal.Text.Trim().Length != 4)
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
                // With card payment, an empty first part is reported first, then an empty last
                // part, so both parts left empty are rejected too.
                if (_TipoMetodoPago == (int)CodigoMetodoPago.Tarjeta && string.IsNullOrEmpty(mtxtNroInicial.Text))
                {
                    MostrarMensajes("El número de Tarjeta Inicial no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", 1);
                    return false;
                }
                if (_TipoMetodoPago == (int)CodigoMetodoPago.Tarjeta && !string.IsNullOrEmpty(mtxtNroInicial.Text))
                {
                    MostrarMensajes("El número de Tarjeta Final no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", 1);
                    return false;
                }

            }


            return true;
        }

        /// <summary>
        /// Sums the price column of every row, skipping empty cells such as the grid's new row, and
        /// shows the result with two decimals. Prices 150 and 75.5 give 225.50, with separators
        /// that follow the current culture. Both DTO builders read the total back from this text.
        /// </summary>
        private void SumaMontoTotal()
        {
            decimal total = 0;
            foreach (DataGridViewRow fila in dgwDatos.Rows)
            {
                if (fila.Cells[3].Value != null && !string.IsNullOrEmpty(fila.Cells[3].Value.ToString()))
                    total = total + Convert.ToDecimal(fila.Cells[3].Value.ToString());

            }

            txtTotal.Text = total.ToString("N2");
        }

        /// <summary>
        /// Sets the starting codes (NIT, cash, online) and loads the logo and the service catalog.
        /// On failure, saving and the grid are disabled, because LLenaDatosServicio searches the
        /// catalog list and cannot work without it.
        /// </summary>
        private async Task<bool> AsignarValoresInicales()
        {
            try
            {
                _TipoDocumentoIdentidad = (int)TipoDocumentoId.Nit;
                _TipoMetodoPago = (int)CodigoMetodoPago.Efectivo;
                _TipoEmision = (byte)TipoEmision.Online;
                _LogoEmpresa = Sfe_Funciones.AsignarLogoEmpresa(Principal.WCOI);
                _ServiciosBoletajeDtos = await _ServiciosBoletajeRepositorio.AyudabusquedaAsync(true, "S", false);
                _ServicioEncontrado = false;
                return true;
            }
            catch (Exception ex)
            {

                fbtnGrabar.Enabled = false;
                dgwDatos.Enabled = false;
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// Requires a document number and a name, then checks the rows. A code needs a non-zero
        /// price, and a price needs a code. The first bad row stops the check with its message;
        /// rows with both cells empty pass.
        /// </summary>
        private bool ValidarCamposParaFactura()
        {
            
                if (string.IsNullOrEmpty(txtNroDocumento.Text))
            {
                MostrarMensajes("El campo Número de Documento no puede estar vacio, por favor revise.", 1);
                return false;

            }else if (string.IsNullOrEmpty(txtRazonSocial.Text))
            {
                MostrarMensajes("El campo Razon social no puede estar vacio, por favor revise.", 1);
                return false;

            }

            bool res = true;

            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                if(item.Cells[1].Value != null && !string.IsNullOrEmpty(item.Cells[1].Value.ToString()) && (item.Cells[3].Value == null || string.IsNullOrEmpty(item.Cells[3].Value.ToString()) || Convert.ToDecimal(item.Cells[3].Value) == 0))
                {
                    MostrarMensajes("Debe colocar el precio de venta, por favor revise.", 1);
                    res = false;
                    break;

                }


               if(item.Cells[3].Value != null && !string.IsNullOrEmpty(item.Cells[3].Value.ToString()) && (item.Cells[1].Value == null || string.IsNullOrEmpty(item.Cells[1].Value.ToString())))
                {
                    MostrarMensajes("Debe colocar el codigo de servicio, por favor revise.", 1);
                    res = false;
                    break;
                }


            }

            return res;
        }

        /// <summary>
        /// Builds the stored header, details and emitted record. Rows count only when the code is
        /// set and the price is above zero. Each code must exist in
        /// Principal.HomologacionMostrarDatosDtos, because First throws otherwise and the save ends
        /// in the outer catch.
        /// </summary>
        private void LLenarDtosSql()
        {
            #region SQL

            // Parses the N2 text written by SumaMontoTotal. It becomes the total, the currency
            // total, the taxable amount and, for gift card (27), the gift card amount.
            var total = Convert.ToDecimal(txtTotal.Text);

            // numeroTarjeta is built only for card payment, by placing eight zeros between the two
            // 4-digit parts: 4512 and 7890 become 4512000000007890. complemento is kept only for
            // document type 1 with text, otherwise null.
            _Sfe_FacturaCabeceraDto = new Sfe_FacturaCabeceraDto
            {
                descuentoAdicional = 0,
                cafc = null,
                codigoCliente = Principal.WCLIENTE_CONTADO,
                codigoExcepcion = _CodigoExcepcion,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = 1,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 && !string.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : null,
                cuf = _CufResponseDto.codigoCuf,
                direccion = Principal.WDIRECCION_SUCURSAL,
                leyenda = "", 
                montoGiftCard = _TipoMetodoPago == 27 ? total : 0,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nombreRazonSocial = txtRazonSocial.Text.Trim(),
                numeroDocumento = txtNroDocumento.Text.Trim(),
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago != (int)CodigoMetodoPago.Tarjeta ? (long?)null : Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()),
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = 1,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim(),
                anulado = false,
                facturaCabeceraId = 0,
                fecha = Funciones.FechaToStringIso2(_FechaHoraServidor),
                nroHabilitacionCajero = Convert.ToInt32(Principal.UsuarioLogueadoDto.UsuarioId),
                sucursalId = Principal.UsuarioLogueadoDto.SucursalId,
                validadoSin = false,
                montoTotal = total,
                nitEmisor = Principal.SistemasImpuestosInternosDto.NitEmpresa,
                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                fechaEmision = Funciones.FechaToStringIso3(_FechaHoraServidor),
                montoTotalMoneda = total,
                montoTotalSujetoIva = total,
                codigoDocumentoSector = 1


            };


            // The list is reused across sales, so it is cleared before refilling. Each row becomes
            // one unit at its price, with subtotal equal to price.
            _Sfe_FacturaDetalleDtos.Clear();
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {

                if (item.Cells[1].Value != null && item.Cells[3].Value != null && !string.IsNullOrEmpty(item.Cells[1].Value.ToString()) && Convert.ToDecimal(item.Cells[3].Value) > 0)
                {
                    var varCodigoId = item.Cells[1].Value.ToString();
                    var codigoSin = Convert.ToInt32(Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == varCodigoId).First().CodigoIdSin);
                    var varCodigoActividad = Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == varCodigoId).First().CodigoActividad;


                    Models.Sfe_FacturaDetalleDto fileDetalle = new Sfe_FacturaDetalleDto
                        {
                        actividadEconomica = varCodigoActividad,
                        cantidad = 1,
                        codigoProducto = item.Cells[1].Value.ToString(), 
                        codigoProductoSin = codigoSin,
                        descripcion = item.Cells[2].Value.ToString(), 
                        montoDescuento = 0, 
                        numeroImei = null, 
                        numeroSerie = null, 
                        precioUnitario = Convert.ToDecimal(item.Cells[3].Value.ToString()), 
                        subTotal = Convert.ToDecimal(item.Cells[3].Value.ToString()), 
                        unidadMedida = 58, 
                        facturaCabeceraId = 0, 
                        sucursalId = Principal.UsuarioLogueadoDto.SucursalId

                        };

                    _Sfe_FacturaDetalleDtos.Add(fileDetalle);

                }


            }


                // The emitted record starts unsent, with no reception code or XML;
                // fbtnGrabar_Click fills those after sending.
                _Sfe_FacturaEmitidaDto = new Sfe_FacturaEmitidaDto
            {
                FacturaPorContingencia = false,
                CodigoRecepcion = "",
                Cuf = _CufResponseDto.codigoCuf,
                EnviadoSin = false,
                FacturaCabeceraId = 0,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaEmision = _Sfe_FacturaCabeceraDto.fechaEmision,
                NumeroFactura = _NroFactura,
                SucursalId = _Sfe_FacturaCabeceraDto.sucursalId,
                TipoEmision = _TipoEmision,
                xml = ""
            };

            // Bundles header, details and emitted record for InsertAsync.
            _FacturaStandardDto = new FacturaStandardDto
            {
                FacturaStandardCabeceraDto = _Sfe_FacturaCabeceraDto,
                FacturaStandardDetalleDto = _Sfe_FacturaDetalleDtos,
                Sfe_FacturaEmitidaDto = _Sfe_FacturaEmitidaDto
            };



            #endregion
        }

        /// <summary>
        /// Builds the outgoing DTOs from the same form state as LLenarDtosSql, with three
        /// differences: complemento falls back to an empty string, a leyenda is drawn at random,
        /// and the unit of measure comes from the homologation list. The result becomes _FacturaDto
        /// and, through Principal.ObtenerFacturaCompraVentaRequest, the request that is sent and
        /// turned into XML.
        /// </summary>
        private void LLenarDatosFacturaRequest()
        {
            #region CODIGO ORIGINAL
            var total = Convert.ToDecimal(txtTotal.Text).ToString();
            Random rnd = new Random();
            // Random.Next excludes its upper bound, so the id falls between 1 and Count − 1: with
            // 5 leyendas, ids 1 to 4 can be drawn. First throws if no leyenda has the drawn id.
            byte leyendaId = Convert.ToByte(rnd.Next(1, Principal.CatalogoLeyendaDtos.Count));
            var varLeyenda = (from x in Principal.CatalogoLeyendaDtos.ToList()
                              where x.LeyendaId == leyendaId
                              select x).First();
            #endregion
            _FacturaStandardCabeceraDto = new FacturaStandardCabeceraDto
            {
                descuentoAdicional = 0,
                cafc = null,
                codigoCliente = Principal.WCLIENTE_CONTADO,
                codigoExcepcion = _CodigoExcepcion,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = 1,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 && !string.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : "",
                cuf = _CufResponseDto.codigoCuf,
                direccion = Principal.WDIRECCION_SUCURSAL,
                leyenda = varLeyenda.DescripcionLeyenda,
                montoGiftCard = _TipoMetodoPago == 27 ? Convert.ToDecimal(total) : 0,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nombreRazonSocial = txtRazonSocial.Text.Trim(),
                numeroDocumento = txtNroDocumento.Text.Trim(),
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago != (int)CodigoMetodoPago.Tarjeta ? (long?)null : Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()),
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = 1,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim()
            };

            // Same row filter as LLenarDtosSql, but cells are read by column name. The list is
            // cleared first because it is reused.
            _FacturaStandardDetalleDtos.Clear();
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {

                if (item.Cells["Codigo"].Value != null && item.Cells["Precio"].Value != null  && !string.IsNullOrEmpty(item.Cells["Codigo"].Value.ToString()) && Convert.ToDecimal(item.Cells["Precio"].Value) > 0)
                {
                    Decimal cantDecimal = Convert.ToDecimal(item.Cells["Precio"].Value.ToString());
                    int codigoSin = Convert.ToInt32(Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells[1].Value.ToString()).First().CodigoIdSin);
                    var codProducto = item.Cells["Codigo"].Value.ToString();
                    var desProducto = item.Cells["Nombre"].Value.ToString();
                    var actividad = Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells[1].Value.ToString()).First().CodigoActividad;
                    var unidadMedida = Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells["Codigo"].Value.ToString()).First().UnidadIdSin;
                    decimal cantidad = Convert.ToDecimal(1);

                    Models.FacturaStandardDetalleDto fileDetalle = new FacturaStandardDetalleDto
                    {

                        actividadEconomica = actividad,
                        cantidad = cantidad, 
                        codigoProducto = codProducto,
                        codigoProductoSin = codigoSin,
                        descripcion = desProducto,
                        montoDescuento = 0, 
                        numeroImei = null, 
                        numeroSerie = null, 
                        precioUnitario = cantDecimal, 
                        subTotal = cantDecimal, 
                        unidadMedida = unidadMedida
                    };

                    _FacturaStandardDetalleDtos.Add(fileDetalle);

                }

            }


           

            _FacturaDto = new FacturaDto
            {
                cabecera = _FacturaStandardCabeceraDto,
                detalle = _FacturaStandardDetalleDtos
            };

            // Uses _TipoEmision and _FechaHoraServidor as set earlier in the save flow.
            _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaRequest(_FacturaDto, _TipoEmision, _FechaHoraServidor);

        }

        /// <summary>
        /// _ClientesNroDocumentoDto is not cleared here; it is replaced by the next lookup when the
        /// document box is left.
        /// </summary>
        private void LimpiarControles()
        {
            txtComplemento.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtNroDocumento.Text = string.Empty;
            txtRazonSocial.Text = string.Empty;
            txtTotal.Text = string.Empty;
            mtxtNroFinal.Text = string.Empty;
            mtxtNroInicial.Text = string.Empty;
            dgwDatos.Rows.Clear();
        }

        /// <summary>
        /// With NIT selected, the NIT is checked with the operations API unless the cached lookup
        /// already says ValidadoSin, and the customer is then stored as validated. Other document
        /// types are stored as not validated. A non-numeric NIT makes Convert.ToInt64 throw. Any
        /// error shows a message and returns false, which stops fbtnGrabar_Click.
        /// </summary>
        private async Task<bool> VerificaNit()
        {
            bool res = true;
            try
            {
                if (rbtNit.Checked)
                {
                  
                        if (_ClientesNroDocumentoDto == null || (_ClientesNroDocumentoDto != null  && !_ClientesNroDocumentoDto.ValidadoSin))
                        {
                        VerificaNitRequestDto verificaNitRequestDto = new VerificaNitRequestDto
                        {
                            codigoSucursal = Principal.WSUCURSALID_SIN,
                            cuis = Principal.CuisDto.CodigoCuis,
                            nitParaVerificacion = Convert.ToInt64(txtNroDocumento.Text.Trim())
                        };

                        VerificaNitResponseDto verifica = await _ApiOperacionesRepositorio.VerificarNitAsync(verificaNitRequestDto, true);
                    }

                    await _ClientesRepositorio.InsertClientesNroDocumentoAsync(new ClientesNroDocumentoDto
                    {
                        NroDocumento = txtNroDocumento.Text,
                        RazonSocial = txtRazonSocial.Text,
                        TipoDocumentoId = _TipoDocumentoIdentidad,
                        ValidadoSin = true,
                        Email = string.IsNullOrEmpty(txtEmail.Text)? null : txtEmail.Text.Trim()


                    },true);
                   
                }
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
        /// Looks up the typed document; a match refills the document, name and email. Only a NIT
        /// already validated also sets the type and selects rbtNit, and that does not raise its
        /// Click handler, so complemento keeps its current state.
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
                    if  (_ClientesNroDocumentoDto.TipoDocumentoId == (int)TipoDocumentoId.Nit && _ClientesNroDocumentoDto.ValidadoSin)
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
        /// Counts grid rows holding pCodigo. More than one match is a duplicate: the code cell of
        /// the current row is blanked and false is returned. Zero or one match returns true.
        /// </summary>
        private bool ValidarProductoInsertado(string pCodigo)
        {
            bool estado = true;
            int contador = 0;
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                if (item.Cells[1].Value != null && item.Cells[1].Value.ToString() == pCodigo)
                {
                    contador++;
                    if (contador > 1)
                    {
                        estado = false;
                        break;
                    }
                }
            }

            if (contador > 1)
            {
                dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells[1].Value = "";
            }

            return estado;
        }
        #endregion

        #region EVENTOS
         



        /// <summary>
        /// Key filters attached to the grid's editing box per column by
        /// dgwDatos_EditingControlShowing.
        /// </summary>
        private void Columns_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
        }

        private void ColumnsDescripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumerosPuntuacion(e);
        }

        private void ColumnsCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumeros(e);
        }


        /// <summary>
        /// Entry point for a code chosen in the search dialog. Errors are shown here rather than
        /// thrown back to the dialog.
        /// </summary>
        void IFormAyudaBusqueda.ObternerDatos(String pCodigo)
        {
            try
            {
                LLenaDatosServicio(pCodigo);
             
               

            }
            catch (Exception ex)
            {

                MostrarMensajes(ex.Message, 1);
            }
        }


        /// <summary>
        /// Resolves pCodigo against the loaded catalog for the current row. A match writes the code
        /// and name and moves the current cell to the description; a duplicate is then undone and
        /// warned about. No match blanks both cells. Both paths use _CurrentRowIndice, read after
        /// the row adjustment.
        /// </summary>
        private void LLenaDatosServicio(string pCodigo)
        {
            try
            {
                    // The search dialog fills the grid's new row.
                    UtilFunciones.FilaRealEnLugarDeNueva(dgwDatos);
                    _CurrentRowIndice = dgwDatos.CurrentCell.RowIndex;
                    _AyudaBusquedaDto = null;
                    _AyudaBusquedaDto = _ServiciosBoletajeDtos.Where(x => x.Codigo == pCodigo).FirstOrDefault<AyudaBusquedaDto>();
                    if (_AyudaBusquedaDto != null)
                    {
                        dgwDatos.Rows[_CurrentRowIndice].Cells["Codigo"].Value = _AyudaBusquedaDto.Codigo;
                        dgwDatos.Rows[_CurrentRowIndice].Cells["Nombre"].Value = _AyudaBusquedaDto.Nombre;
                        _ServicioEncontrado = true;
                        dgwDatos.CurrentRow.Cells["Nombre"].Selected = true;
                        dgwDatos.CurrentCell = dgwDatos.Rows[_CurrentRowIndice].Cells["Nombre"];

                        if (!ValidarProductoInsertado(pCodigo))
                        {
                            dgwDatos.Rows[_CurrentRowIndice].Cells["Codigo"].Value = "";
                            dgwDatos.Rows[_CurrentRowIndice].Cells["Nombre"].Value = "";
                            MostrarMensajes("El Codigo digitado ya fue registrado, por favor revise.", 3);
                        }
                    }
                    else
                    {
                        dgwDatos.Rows[_CurrentRowIndice].Cells["Codigo"].Value = "";
                        dgwDatos.Rows[_CurrentRowIndice].Cells["Nombre"].Value = "";
                        _ServicioEncontrado = false;
                        MostrarMensajes("El Codigo digitado no existe, por favor revise.", 3);
                    }

            }
            catch (Exception ex)
            {

                MostrarMensajes(ex.Message, 3);
            }
        }

        /// <summary>
        /// Opens the search dialog modally over the cached catalog, loading it if the start-up load
        /// left it null. The dialog receives this form as its FormInterface.
        /// </summary>
        private async Task<bool> AbrirFormAyudaBusqueda()
        {
            try
            {
               

                AyudaBusqueda frmAyudaBusqueda = new AyudaBusqueda();
                if (_ServiciosBoletajeDtos != null) frmAyudaBusqueda.AyudaBusquedaDtos = _ServiciosBoletajeDtos;
                else frmAyudaBusqueda.AyudaBusquedaDtos = await _ServiciosBoletajeRepositorio.AyudabusquedaAsync(true, "S", false);
                frmAyudaBusqueda.FormInterface = this;
                frmAyudaBusqueda.ShowDialog();
                return true;

            }
            catch (Exception ex)
            {

                MostrarMensajes(ex.Message, 3);
                return false;

            }

        }
        #endregion

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Grid columns are added as button, Codigo, Nombre,
        /// Precio, which fixes the indexes 0 to 3 used throughout the code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.txtTotal = new TextBox();
            this.rbtNroTarjeta = new GroupBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.mtxtNroFinal = new MaskedTextBox();
            this.mtxtNroInicial = new MaskedTextBox();
            this.fbtnSalir = new IconButton();
            this.fbtnGrabar = new IconButton();
            this.dgwDatos = new DataGridView();
            this.btnProducto = new DataGridViewButtonColumn();
            this.Codigo = new DataGridViewTextBoxColumn();
            this.Nombre = new DataGridViewTextBoxColumn();
            this.Precio = new DataGridViewTextBoxColumn();
            this.groupBox2 = new GroupBox();
            this.rbtGiftCard = new RadioButton();
            this.rbtTarjeta = new RadioButton();
            this.rbtEfectivo = new RadioButton();
            this.label2 = new Label();
            this.txtEmail = new TextBox();
            this.label1 = new Label();
            this.txtRazonSocial = new TextBox();
            this.lblNombre = new Label();
            this.txtNroDocumento = new TextBox();
            this.lblCodigo = new Label();
            this.txtComplemento = new TextBox();
            this.groupBox1 = new GroupBox();
            this.RbtOd = new RadioButton();
            this.rbtCi = new RadioButton();
            this.rbtNit = new RadioButton();
            this.rbtCex = new RadioButton();
            this.rbtPasaporte = new RadioButton();
            this.dtpFecha = new DateTimePicker();
            this.txtCotizacionOficial = new TextBox();
            this.gbxFechaCotizacion = new GroupBox();
            this.label5 = new Label();
            this.pnlTitulo.SuspendLayout();
            this.rbtNroTarjeta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxFechaCotizacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new Point(0, 628);
            this.pnlInferior.Size = new Size(750, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new Point(750, 0);
            this.pnlLateralDerecha.Size = new Size(2, 630);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new Size(722, 24);
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new Size(750, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new Point(722, 0);
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = SystemColors.Window;
            this.txtTotal.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtTotal.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtTotal.Location = new Point(628, 571);
            this.txtTotal.Margin = new Padding(5);
            this.txtTotal.MaxLength = 12;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new Size(92, 20);
            this.txtTotal.TabIndex = 64;
            this.txtTotal.TextAlign = HorizontalAlignment.Right;
            this.txtTotal.WordWrap = false;
            // 
            // rbtNroTarjeta
            // 
            this.rbtNroTarjeta.Controls.Add(this.label4);
            this.rbtNroTarjeta.Controls.Add(this.label3);
            this.rbtNroTarjeta.Controls.Add(this.mtxtNroFinal);
            this.rbtNroTarjeta.Controls.Add(this.mtxtNroInicial);
            this.rbtNroTarjeta.Location = new Point(560, 139);
            this.rbtNroTarjeta.Name = "rbtNroTarjeta";
            this.rbtNroTarjeta.Size = new Size(112, 57);
            this.rbtNroTarjeta.TabIndex = 63;
            this.rbtNroTarjeta.TabStop = false;
            this.rbtNroTarjeta.Text = "Nro. Tarjeta";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.label4.ForeColor = Color.FromArgb(45, 60, 100);
            this.label4.Location = new Point(72, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Final";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.label3.ForeColor = Color.FromArgb(45, 60, 100);
            this.label3.Location = new Point(5, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(34, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "Inicial";
            // 
            // mtxtNroFinal
            // 
            this.mtxtNroFinal.ForeColor = Color.FromArgb(45, 60, 100);
            this.mtxtNroFinal.Location = new Point(73, 28);
            this.mtxtNroFinal.Mask = "9999";
            this.mtxtNroFinal.Name = "mtxtNroFinal";
            this.mtxtNroFinal.Size = new Size(33, 22);
            this.mtxtNroFinal.TabIndex = 48;
            this.mtxtNroFinal.KeyPress += new KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // mtxtNroInicial
            // 
            this.mtxtNroInicial.ForeColor = Color.FromArgb(45, 60, 100);
            this.mtxtNroInicial.Location = new Point(6, 28);
            this.mtxtNroInicial.Mask = "9999";
            this.mtxtNroInicial.Name = "mtxtNroInicial";
            this.mtxtNroInicial.Size = new Size(33, 22);
            this.mtxtNroInicial.TabIndex = 47;
            this.mtxtNroInicial.KeyPress += new KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // fbtnSalir
            // 
            this.fbtnSalir.BackColor = SystemColors.Window;
            this.fbtnSalir.Cursor = Cursors.Hand;
            this.fbtnSalir.FlatStyle = FlatStyle.Flat;
            this.fbtnSalir.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.fbtnSalir.ForeColor = Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconChar = IconChar.SignOutAlt;
            this.fbtnSalir.IconColor = Color.FromArgb(45, 60, 100);
            this.fbtnSalir.IconFont = IconFont.Regular;
            this.fbtnSalir.IconSize = 22;
            this.fbtnSalir.ImageAlign = ContentAlignment.TopCenter;
            this.fbtnSalir.Location = new Point(451, 591);
            this.fbtnSalir.Margin = new Padding(4, 3, 4, 3);
            this.fbtnSalir.Name = "fbtnSalir";
            this.fbtnSalir.Padding = new Padding(4, 1, 0, 0);
            this.fbtnSalir.Size = new Size(85, 28);
            this.fbtnSalir.TabIndex = 62;
            this.fbtnSalir.Text = "&Cancelar";
            this.fbtnSalir.TextAlign = ContentAlignment.TopCenter;
            this.fbtnSalir.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.fbtnSalir.UseVisualStyleBackColor = false;
            this.fbtnSalir.Click += new EventHandler(this.fbtnSalir_Click);
            // 
            // fbtnGrabar
            // 
            this.fbtnGrabar.BackColor = SystemColors.Window;
            this.fbtnGrabar.Cursor = Cursors.Hand;
            this.fbtnGrabar.FlatStyle = FlatStyle.Flat;
            this.fbtnGrabar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.fbtnGrabar.ForeColor = Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconChar = IconChar.Save;
            this.fbtnGrabar.IconColor = Color.FromArgb(45, 60, 100);
            this.fbtnGrabar.IconFont = IconFont.Regular;
            this.fbtnGrabar.IconSize = 22;
            this.fbtnGrabar.ImageAlign = ContentAlignment.TopCenter;
            this.fbtnGrabar.Location = new Point(216, 591);
            this.fbtnGrabar.Margin = new Padding(4, 3, 4, 3);
            this.fbtnGrabar.Name = "fbtnGrabar";
            this.fbtnGrabar.Padding = new Padding(4, 1, 0, 0);
            this.fbtnGrabar.Size = new Size(77, 26);
            this.fbtnGrabar.TabIndex = 61;
            this.fbtnGrabar.Text = "&Grabar";
            this.fbtnGrabar.TextAlign = ContentAlignment.TopCenter;
            this.fbtnGrabar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.fbtnGrabar.UseVisualStyleBackColor = false;
            this.fbtnGrabar.Click += new EventHandler(this.fbtnGrabar_Click);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.BackgroundColor = SystemColors.Window;
            this.dgwDatos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.ColumnHeadersHeight = 24;
            this.dgwDatos.Columns.AddRange(new DataGridViewColumn[] {
            this.btnProducto,
            this.Codigo,
            this.Nombre,
            this.Precio});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(45, 60, 100);
            dataGridViewCellStyle3.SelectionBackColor = Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = SystemColors.Window;
            this.dgwDatos.Location = new Point(12, 257);
            this.dgwDatos.Margin = new Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgwDatos.Size = new Size(726, 308);
            this.dgwDatos.TabIndex = 60;
            this.dgwDatos.CellClick += new DataGridViewCellEventHandler(this.dgwDatos_CellClick);
            this.dgwDatos.CellEndEdit += new DataGridViewCellEventHandler(this.dgwDatos_CellEndEdit);
            this.dgwDatos.CellValidated += new DataGridViewCellEventHandler(this.dgwDatos_CellValidated);
            this.dgwDatos.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgwDatos_EditingControlShowing);
            this.dgwDatos.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgwDatos_RowsRemoved);
            // 
            // btnProducto
            // 
            this.btnProducto.Frozen = true;
            this.btnProducto.HeaderText = "";
            this.btnProducto.Name = "btnProducto";
            this.btnProducto.Width = 25;
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 5;
            this.Codigo.Name = "Codigo";
            this.Codigo.Width = 60;
            // 
            // Nombre
            // 
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Descripcion";
            this.Nombre.Name = "Nombre";
            this.Nombre.Width = 497;
            // 
            // Precio
            // 
            this.Precio.DataPropertyName = "Precio";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Precio.DefaultCellStyle = dataGridViewCellStyle4;
            this.Precio.HeaderText = "Precio";
            this.Precio.Name = "Precio";
            this.Precio.Resizable = DataGridViewTriState.False;
            this.Precio.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtGiftCard);
            this.groupBox2.Controls.Add(this.rbtTarjeta);
            this.groupBox2.Controls.Add(this.rbtEfectivo);
            this.groupBox2.Location = new Point(500, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(222, 50);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tipo Pago";
            // 
            // rbtGiftCard
            // 
            this.rbtGiftCard.AutoSize = true;
            this.rbtGiftCard.BackColor = Color.Transparent;
            this.rbtGiftCard.ForeColor = Color.FromArgb(45, 60, 100);
            this.rbtGiftCard.Location = new Point(143, 21);
            this.rbtGiftCard.Name = "rbtGiftCard";
            this.rbtGiftCard.Size = new Size(72, 17);
            this.rbtGiftCard.TabIndex = 27;
            this.rbtGiftCard.Text = "Gift-Card";
            this.rbtGiftCard.UseVisualStyleBackColor = false;
            this.rbtGiftCard.Click += new EventHandler(this.rbtEfectivo_Click);
            // 
            // rbtTarjeta
            // 
            this.rbtTarjeta.AutoSize = true;
            this.rbtTarjeta.BackColor = Color.Transparent;
            this.rbtTarjeta.ForeColor = Color.FromArgb(45, 60, 100);
            this.rbtTarjeta.Location = new Point(78, 21);
            this.rbtTarjeta.Name = "rbtTarjeta";
            this.rbtTarjeta.Size = new Size(59, 17);
            this.rbtTarjeta.TabIndex = 26;
            this.rbtTarjeta.Text = "Tarjeta";
            this.rbtTarjeta.UseVisualStyleBackColor = false;
            this.rbtTarjeta.Click += new EventHandler(this.rbtEfectivo_Click);
            // 
            // rbtEfectivo
            // 
            this.rbtEfectivo.AutoSize = true;
            this.rbtEfectivo.BackColor = Color.Transparent;
            this.rbtEfectivo.Checked = true;
            this.rbtEfectivo.ForeColor = Color.FromArgb(45, 60, 100);
            this.rbtEfectivo.Location = new Point(7, 21);
            this.rbtEfectivo.Name = "rbtEfectivo";
            this.rbtEfectivo.Size = new Size(65, 17);
            this.rbtEfectivo.TabIndex = 25;
            this.rbtEfectivo.TabStop = true;
            this.rbtEfectivo.Text = "Efectivo";
            this.rbtEfectivo.UseVisualStyleBackColor = false;
            this.rbtEfectivo.Click += new EventHandler(this.rbtEfectivo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.label2.ForeColor = Color.FromArgb(45, 60, 100);
            this.label2.Location = new Point(475, 209);
            this.label2.Name = "label2";
            this.label2.Size = new Size(32, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = BorderStyle.FixedSingle;
            this.txtEmail.CharacterCasing = CharacterCasing.Lower;
            this.txtEmail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtEmail.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtEmail.Location = new Point(475, 225);
            this.txtEmail.MaxLength = 70;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(263, 20);
            this.txtEmail.TabIndex = 57;
            this.txtEmail.KeyPress += new KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.label1.ForeColor = Color.FromArgb(45, 60, 100);
            this.label1.Location = new Point(12, 209);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "Razon Social";
            // 
            // txtRazonSocial
            // 
            this.txtRazonSocial.BorderStyle = BorderStyle.FixedSingle;
            this.txtRazonSocial.CharacterCasing = CharacterCasing.Upper;
            this.txtRazonSocial.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtRazonSocial.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtRazonSocial.Location = new Point(12, 225);
            this.txtRazonSocial.MaxLength = 100;
            this.txtRazonSocial.Name = "txtRazonSocial";
            this.txtRazonSocial.Size = new Size(457, 20);
            this.txtRazonSocial.TabIndex = 55;
            this.txtRazonSocial.KeyPress += new KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lblNombre.ForeColor = Color.FromArgb(45, 60, 100);
            this.lblNombre.Location = new Point(12, 164);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new Size(85, 13);
            this.lblNombre.TabIndex = 54;
            this.lblNombre.Text = "Nro. Documento";
            // 
            // txtNroDocumento
            // 
            this.txtNroDocumento.BorderStyle = BorderStyle.FixedSingle;
            this.txtNroDocumento.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtNroDocumento.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtNroDocumento.Location = new Point(12, 180);
            this.txtNroDocumento.MaxLength = 15;
            this.txtNroDocumento.Name = "txtNroDocumento";
            this.txtNroDocumento.Size = new Size(102, 20);
            this.txtNroDocumento.TabIndex = 52;
            this.txtNroDocumento.KeyPress += new KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            this.txtNroDocumento.Leave += new EventHandler(this.txtNroDocumento_Leave);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lblCodigo.ForeColor = Color.FromArgb(45, 60, 100);
            this.lblCodigo.Location = new Point(120, 164);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(71, 13);
            this.lblCodigo.TabIndex = 53;
            this.lblCodigo.Text = "Complemento";
            // 
            // txtComplemento
            // 
            this.txtComplemento.BorderStyle = BorderStyle.FixedSingle;
            this.txtComplemento.CharacterCasing = CharacterCasing.Upper;
            this.txtComplemento.Enabled = false;
            this.txtComplemento.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtComplemento.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtComplemento.Location = new Point(120, 180);
            this.txtComplemento.MaxLength = 3;
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new Size(41, 20);
            this.txtComplemento.TabIndex = 51;
            this.txtComplemento.KeyPress += new KeyPressEventHandler(this.txtNroDocumento_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RbtOd);
            this.groupBox1.Controls.Add(this.rbtCi);
            this.groupBox1.Controls.Add(this.rbtNit);
            this.groupBox1.Controls.Add(this.rbtCex);
            this.groupBox1.Controls.Add(this.rbtPasaporte);
            this.groupBox1.Location = new Point(12, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(482, 74);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipo Documento";
            // 
            // RbtOd
            // 
            this.RbtOd.AutoSize = true;
            this.RbtOd.BackColor = Color.Transparent;
            this.RbtOd.ForeColor = Color.FromArgb(45, 60, 100);
            this.RbtOd.Location = new Point(238, 46);
            this.RbtOd.Name = "RbtOd";
            this.RbtOd.Size = new Size(201, 17);
            this.RbtOd.TabIndex = 25;
            this.RbtOd.Text = "Od-Otro Documento de Identidad";
            this.RbtOd.UseVisualStyleBackColor = false;
            this.RbtOd.Click += new EventHandler(this.rbtNit_Click);
            // 
            // rbtCi
            // 
            this.rbtCi.AutoSize = true;
            this.rbtCi.BackColor = Color.Transparent;
            this.rbtCi.ForeColor = Color.FromArgb(45, 60, 100);
            this.rbtCi.Location = new Point(233, 21);
            this.rbtCi.Name = "rbtCi";
            this.rbtCi.Size = new Size(144, 17);
            this.rbtCi.TabIndex = 28;
            this.rbtCi.Text = "CI-Cedula de Identidad";
            this.rbtCi.UseVisualStyleBackColor = false;
            this.rbtCi.Click += new EventHandler(this.rbtNit_Click);
            // 
            // rbtNit
            // 
            this.rbtNit.AutoSize = true;
            this.rbtNit.BackColor = Color.Transparent;
            this.rbtNit.Checked = true;
            this.rbtNit.ForeColor = Color.FromArgb(45, 60, 100);
            this.rbtNit.Location = new Point(5, 21);
            this.rbtNit.Name = "rbtNit";
            this.rbtNit.Size = new Size(226, 17);
            this.rbtNit.TabIndex = 24;
            this.rbtNit.TabStop = true;
            this.rbtNit.Text = "Nit-Número de Identificacion Tributaria";
            this.rbtNit.UseVisualStyleBackColor = false;
            this.rbtNit.Click += new EventHandler(this.rbtNit_Click);
            // 
            // rbtCex
            // 
            this.rbtCex.AutoSize = true;
            this.rbtCex.BackColor = Color.Transparent;
            this.rbtCex.ForeColor = Color.FromArgb(45, 60, 100);
            this.rbtCex.Location = new Point(6, 46);
            this.rbtCex.Name = "rbtCex";
            this.rbtCex.Size = new Size(224, 17);
            this.rbtCex.TabIndex = 27;
            this.rbtCex.Text = "CEX-Cedula de Identidad de Extranjero";
            this.rbtCex.UseVisualStyleBackColor = false;
            this.rbtCex.Click += new EventHandler(this.rbtNit_Click);
            // 
            // rbtPasaporte
            // 
            this.rbtPasaporte.AutoSize = true;
            this.rbtPasaporte.BackColor = Color.Transparent;
            this.rbtPasaporte.ForeColor = Color.FromArgb(45, 60, 100);
            this.rbtPasaporte.Location = new Point(381, 21);
            this.rbtPasaporte.Name = "rbtPasaporte";
            this.rbtPasaporte.Size = new Size(97, 17);
            this.rbtPasaporte.TabIndex = 26;
            this.rbtPasaporte.Text = "Pas-Pasaporte";
            this.rbtPasaporte.UseVisualStyleBackColor = false;
            this.rbtPasaporte.Click += new EventHandler(this.rbtNit_Click);
            // 
            // dtpFecha
            // 
            this.dtpFecha.CalendarForeColor = Color.FromArgb(45, 60, 100);
            this.dtpFecha.Format = DateTimePickerFormat.Short;
            this.dtpFecha.Location = new Point(6, 17);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new Size(102, 22);
            this.dtpFecha.TabIndex = 65;
            // 
            // txtCotizacionOficial
            // 
            this.txtCotizacionOficial.BorderStyle = BorderStyle.FixedSingle;
            this.txtCotizacionOficial.CharacterCasing = CharacterCasing.Upper;
            this.txtCotizacionOficial.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtCotizacionOficial.ForeColor = Color.FromArgb(45, 60, 100);
            this.txtCotizacionOficial.Location = new Point(120, 18);
            this.txtCotizacionOficial.MaxLength = 10;
            this.txtCotizacionOficial.Name = "txtCotizacionOficial";
            this.txtCotizacionOficial.Size = new Size(49, 20);
            this.txtCotizacionOficial.TabIndex = 66;
            this.txtCotizacionOficial.TextAlign = HorizontalAlignment.Right;
            // 
            // gbxFechaCotizacion
            // 
            this.gbxFechaCotizacion.Controls.Add(this.dtpFecha);
            this.gbxFechaCotizacion.Controls.Add(this.txtCotizacionOficial);
            this.gbxFechaCotizacion.Controls.Add(this.label5);
            this.gbxFechaCotizacion.Location = new Point(12, 33);
            this.gbxFechaCotizacion.Name = "gbxFechaCotizacion";
            this.gbxFechaCotizacion.Size = new Size(176, 44);
            this.gbxFechaCotizacion.TabIndex = 67;
            this.gbxFechaCotizacion.TabStop = false;
            this.gbxFechaCotizacion.Text = "Fecha Cotizacion";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point);
            this.label5.ForeColor = Color.Green;
            this.label5.Location = new Point(106, 19);
            this.label5.Name = "label5";
            this.label5.Size = new Size(17, 17);
            this.label5.TabIndex = 68;
            this.label5.Text = "$";
            // 
            // FacturarTurismo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(752, 630);
            this.Controls.Add(this.gbxFechaCotizacion);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.rbtNroTarjeta);
            this.Controls.Add(this.fbtnSalir);
            this.Controls.Add(this.fbtnGrabar);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRazonSocial);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNroDocumento);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtComplemento);
            this.Controls.Add(this.groupBox1);
            this.Name = "FacturarTurismo";
            this.Text = "FacturarTurismo";
            this.Shown += new EventHandler(this.FacturarTurismo_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.txtComplemento, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            this.Controls.SetChildIndex(this.txtNroDocumento, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.txtRazonSocial, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtEmail, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.fbtnGrabar, 0);
            this.Controls.SetChildIndex(this.fbtnSalir, 0);
            this.Controls.SetChildIndex(this.rbtNroTarjeta, 0);
            this.Controls.SetChildIndex(this.txtTotal, 0);
            this.Controls.SetChildIndex(this.gbxFechaCotizacion, 0);
            this.pnlTitulo.ResumeLayout(false);
            this.rbtNroTarjeta.ResumeLayout(false);
            this.rbtNroTarjeta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxFechaCotizacion.ResumeLayout(false);
            this.gbxFechaCotizacion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
