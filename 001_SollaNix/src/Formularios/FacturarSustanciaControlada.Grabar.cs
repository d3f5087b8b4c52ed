/*
 * Saves and issues an invoice from the controlled-substance sales form. It first checks the
 * cashier and the form's validators, and proceeds only when substance authorization is on. It then
 * chooses online or contingency emission from a CAFC code or the tax service clock, takes the
 * invoice number from the CUFD record, obtains a CUF, generates the XML and stores the header. The
 * invoice is sent through a timed wait window, the emitted invoice is recorded, and a printed or
 * digital copy is produced and optionally emailed. Fields such as _TipoEmision,
 * _FechaHoraServidor, _NroFactura and the response DTOs carry state between these steps and the
 * helper methods called here.
 */
using Herramientas;
using SollaNix.FormInterfaces;
using SollaNix.Herramientas;
using SollaNix.Services;
using Models;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;
using static SollaNix.Herramientas.Sfe_Funciones;

namespace SollaNix.Formularios
{
    public partial class FacturarSustanciaControlada : FormBase, IFormInterface<StockProductosPrecioDto>,
                                                        IFormAyudaBusqueda
    {
        #region Eventos
        /// <summary>
        /// The handler is async void, so any exception escaping the outer try/catch goes to the
        /// WinForms synchronization context rather than to a caller; the cashier check and
        /// validations run before that try.
        /// </summary>
        private async void fbtnGrabar_Click(object sender, EventArgs e)
        {
            // Clears the shared cashier record before CajeroHabilitado is awaited for the
            // logged-in user's id; a user who is not enabled gets a message and the form closes
            // without saving.
            Principal.CajeroHabilitadoDto = null;
            bool habilitado = await CajeroHabilitado(Principal.UsuarioLogueadoDto.UsuarioId);
            if (!habilitado)
            {
                MostrarMensajes("Usted no esta habilitado como Cajero, por favor revise.", 3);
                Close();
                return;
            }            
            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                if(item.Cells[1].Value!=null){
                    if(item.Cells[1].Value.ToString()==""){
                        string cod = item.Cells["Codigo"].Value.ToString();
                    }
                }                
            }
            // The validators short-circuit left to right, so later ones do not run once one fails;
            // if any fails nothing happens and the form stays open, since the Close at the end
            // sits inside this block.
            if (ValidarNroTarjeta() && ValidarCamposParaFactura()&& ValidarArticulosDuplicados())
            {
                if (ConAutorizacionSustancia)
                {
                    try
                    {
                        // The SQL server date is read first because it is both the fallback
                        // emission time for offline issuing and the reference for the date check
                        // further down.
                        FechaServidorDto fechaServidorSql = await _ConfigRepositorio.GetFechaServidorAsync();

                        try
                        {
                            // The button is disabled to block a second click while awaits are
                            // pending; every exit path re-enables it, and the outer finally does
                            // so again even after the early returns.
                            fbtnGrabar.Enabled = false;
                            bool verificaNit = await VerificaNit();
                            // Returning here skips the final Close, so a failed NIT check leaves
                            // the form open for correction.
                            if (!verificaNit) {fbtnGrabar.Enabled = true;return;}                           

                            #region fechahoraSincronizacion                        
                            // With a CAFC code the invoice is a manual contingency one: emission
                            // type 2 with exception code 0 and the time taken from the contingency
                            // emission date, with no call to the tax service clock.
                            if (!string.IsNullOrEmpty(CodigoCafc))
                            {
                                _TipoEmision = 2;
                                _CodigoExcepcion = 0;
                                _FechaHoraServidor = Convert.ToDateTime(FechaEmisionContingencia);
                            }
                            else
                            {
                                // Online path: a successful clock response (transaccion true)
                                // gives emission type 1 and the service's own time.
                                FechaHoraResponseDto responsefecha = await _ApiSincronizacionRepositorio.ObtenerFechaHora(Principal.ListaRequestDto);
                                if (responsefecha != null && responsefecha.transaccion)
                                {
                                    _TipoEmision = 1;
                                    _CodigoExcepcion = 0;
                                    _FechaHoraServidor = responsefecha.fechaHora;
                                }
                                else
                                {
                                    // With offline invoicing allowed, a failed response switches
                                    // to emission type 2 with exception code 1 and the SQL server
                                    // time; without it, the first message from the response is
                                    // shown and saving stops.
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
                                            MostrarMensajes(responsefecha.mensajesList[0].descripcion, 1);
                                            fbtnGrabar.Enabled = true;
                                            return;
                                        }
                                    }
                                }

                            } 
                            #endregion
                    }
                        catch (Exception ex)
                        {
                            // An exception while verifying NIT or reading the clock marks the
                            // invoice as offline; if offline invoicing is not allowed it is
                            // rethrown wrapped, so the outer catch clears the form and shows the
                            // message.
                            _TipoEmision = 2;
                            _CodigoExcepcion = 1;
                            if (!Principal.WL_FACTURA_OFFILINE)
                                throw new Exception(ex.Message, ex);
                            _FechaHoraServidor = fechaServidorSql.FechaHora;
                        }
                        // For contingency offline invoices the reference date is overwritten with
                        // the emission date itself, so the comparison below always passes for
                        // them.
                        if (EsFacContingencia && _TipoEmision == 2) fechaServidorSql.FechaHora = _FechaHoraServidor.Value;
                        // Only the date parts are compared: an emission time falling on the day
                        // before the SQL server's day is rejected with the synchronization
                        // message, while the same or a later day proceeds.
                        if (_FechaHoraServidor.Value.Date >= fechaServidorSql.FechaHora.Date)
                        {
                            Sfe_CufdDto cufd;
                            // UpdateAsync is called with the active CUFD, or a new empty record
                            // when none is loaded, and its returned record supplies the current
                            // invoice number for non-CAFC invoices.
                            if (Principal.CufdActivoDto == null)
                                cufd = await _Sfe_CufdRepositorio.UpdateAsync(new Sfe_CufdDto(), 5);
                            else
                                cufd = await _Sfe_CufdRepositorio.UpdateAsync(Principal.CufdActivoDto, 5);
                            if (!string.IsNullOrEmpty(CodigoCafc))
                            {
                                _NroFactura = NrofacturaContigencia;
                            }
                            else
                            {
                                _NroFactura = cufd.NroFacturaActual;
                            }


                            // Contingency invoices build the CUF request from the contingency date
                            // and control code, others from the chosen server time; both use the
                            // invoice number and emission type set above.
                            if (EsFacContingencia)
                                _CufRequestDto = Principal.ObtenerCufContingenciaRequest(FechaEmisionContingencia, _NroFactura, _TipoEmision, CodigoControlCUFDContingencia);
                            else
                                _CufRequestDto = Principal.ObtenerCufRequest(_FechaHoraServidor, _NroFactura, _TipoEmision);
                            _CufResponseDto = await _ApiFacturaStandardRepositorio.ObtenerCufAsync(_CufRequestDto);

                            // Both fill steps run only after the CUF response has been stored in
                            // its field, and the request DTO they fill is what the XML generation
                            // below receives.
                            LLenarDatosComercialSql();

                            LLenarDatosFacturaRequest();

                            XmlGeneradoResponseDto xml = await _ApiFacturaStandardRepositorio.GenerarXmlAsync(_FacturaCompraVentaRequestDto);
                            // If XML generation reports no transaction, an empty string is stored,
                            // and that empty XML is also what gets written to the email attachment
                            // later.
                            _FacturaStandardComercialDto.Sfe_FacturaEmitidaDto.xml = xml.transaction ? xml.xml : "";

                            // The header is persisted before sending, so it exists in the database
                            // even if the send or the later steps fail.
                            _GuardadoSfe_FacturaCabeceraDto = await _Sfe_FacturaStandardRepositorio.InsertComercialAsync(_FacturaStandardComercialDto);
                            // The wait window runs EnviarFacturaSin modally for at most
                            // WN_TIMEOUTHILO seconds; _FacturaResponseDto stays null if no
                            // response arrives in time.
                            using (WaitWindow frm = new WaitWindow(EnviarFacturaSin))
                            {
                                frm.MaxSegundos = Principal.WN_TIMEOUTHILO;
                                frm.ShowDialog(this);
                                // An online invoice with no response is treated as accepted: a
                                // synthetic response with code -3, the stored CUF and emission
                                // date, and an empty reception code lets it be recorded and
                                // printed, and the notice is shown near the end. An offline
                                // invoice with no response instead reaches the no-response message
                                // in the else branch.
                                if (_FacturaResponseDto == null && _TipoEmision == 1)
                                {
                                    DatoAdicionalCorrectoDto datoAdicional = new DatoAdicionalCorrectoDto
                                    {
                                        codigoRecepcion = "",
                                        cuf = _GuardadoSfe_FacturaCabeceraDto.cuf,
                                        fechaEnviada = _GuardadoSfe_FacturaCabeceraDto.fechaEmision,
                                        xml = ""
                                    };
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

                            // A null response reaches the else branch below.
                            if (_FacturaResponseDto != null && _FacturaResponseDto.correcto )
                            {
                                string dato = _FacturaResponseDto.datoAdicional.ToString();
                                // datoAdicional holds JSON for a DatoAdicionalCorrectoDto, whether
                                // it came from the service or from the synthetic -3 response
                                // above.
                                DatoAdicionalCorrectoDto datos = JsonConvert.DeserializeObject<DatoAdicionalCorrectoDto>(dato);
                                _Sfe_FacturaEmitidaDto.CodigoRecepcion = datos.codigoRecepcion;
                                _Sfe_FacturaEmitidaDto.FacturaCabeceraId = _GuardadoSfe_FacturaCabeceraDto.facturaCabeceraId;
                                // EnviadoSin is true only for emission type 1; offline invoices
                                // are stored as not yet sent.
                                _Sfe_FacturaEmitidaDto.EnviadoSin = _TipoEmision == 1 ? true : false;
                                ObtenerDatosRegistroVenta();
                                Sfe_FacturaEmitidaDto resultado = await _Sfe_FacturaStandardRepositorio.InsertFacturasEmitidasAsync(_VentaDto);
                                // Contingency invoices are printed as a manual POS invoice with no
                                // QR, file path or digital copy folder.
                                if (EsFacContingencia)
                                {      
                                   _DatosCopiaDigitalDto = new DatosCopiaDigitalDto
                                   {
                                      pathArchivo ="",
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
                                // WCOD_AMBIENTE 1 selects the production QR URL, any other value
                                // the test URL; the result looks like url?nit=N&cuf=C&numero=7&t=2
                                // with the CUF trimmed.
                                string urlQr = Principal.WCOD_AMBIENTE == 1 ? Principal.WURL_QR : Principal.WURL_QR_PRUEBA;
                                string cadenaQr = urlQr+
                                                        "?nit=" + _Sfe_FacturaCabeceraDto.nitEmisor +
                                                        "&cuf=" + _Sfe_FacturaCabeceraDto.cuf.Trim() +
                                                        "&numero=" + _Sfe_FacturaEmitidaDto.NumeroFactura +
                                                        "&t=2";
                                string rutaQr = "";
                                // The QR image file is generated only for the PDF path; with a POS
                                // printer, rutaQr stays empty and only cadenaQr is passed along.
                                if (!Principal.WL_IMPRESORA_POS)
                                {
                                     rutaQr = Sfe_Funciones.GenerarQR(cadenaQr, 2, 15, @"c:\xmlpos");
                                }                                 
                                string fecha = Funciones.FechaToStringIso(Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision)); 
                                // Copies go into a per-day subfolder named from the ISO-formatted
                                // emission date, created when missing so the PDF and email files
                                // can be written into it.
                                string pathArchivo = Principal.WDIR_COPIA_DIGITAL + @"\" + fecha + @"\";                           

                              
                                if (!Directory.Exists(pathArchivo))
                                {
                                    Directory.CreateDirectory(pathArchivo);
                                }
                                _DatosCopiaDigitalDto = new DatosCopiaDigitalDto
                                {
                                    pathArchivo = pathArchivo,
                                    rutaArchivoQR = rutaQr,
                                    fechaEmision = _Sfe_FacturaCabeceraDto.fechaEmision,
                                    nitEmisor = Principal.WNIT_EMPRESA,
                                    tipoEmision = _TipoEmision,
                                    razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                                    HomologacionMostrarDatosDtos = Principal.HomologacionMostrarDatosDtos
                                   ,
                                    cadenaQr = cadenaQr,
                                    ciudadSucursal = Principal.WMUNICIPIO_SUCURSAL,
                                    codigoSucursal = Principal.WSUCURSALID_SIN,
                                    DireccionSucursal = Principal.WDIRECCION_SUCURSAL,
                                    numeroFactura = _FacturaDto.cabecera.numeroFactura,
                                    telefonoSucursal = Principal.WTELEFONO_SUCURSAL
                                };

                                string archivoPdf;
                                // POS path: the copy data is built, then the digital copy and the
                                // POS print follow. The Thread.Sleep calls block the UI thread for
                                // 1 and 3.5 seconds between those steps, and archivoPdf is left
                                // empty.
                                if (Principal.WL_IMPRESORA_POS)
                                {
                                    FacturaImpresionDto facImp = await FuncionesImpresionPos.GenerarDatosCopiaDigitalPos(_FacturaDto, _DatosCopiaDigitalDto);
                                    archivoPdf = "";
                                    System.Threading.Thread.Sleep(1000);
                                    await FuncionesImpresionPos.generaCopiaDigitalPos(facImp, true);
                                    System.Threading.Thread.Sleep(3500);
                                    await FuncionesImpresionPos.ImprimirFacturaSfePos(_FacturaDto, _DatosCopiaDigitalDto);
                                    if (Principal.WIMP_NOTA_REMISION)
                                    {
                                        FuncionesImpresionPos.ImprimirNotaRemision(_FacturaDto, _DatosCopiaDigitalDto);
                                    }
                                }
                                else
                                {

                                    // PDF path: the copy is generated once and then printed once
                                    // per copy set in the numeric control, so a value of 0 prints
                                    // nothing; a delivery note is generated and printed once more
                                    // when WIMP_NOTA_REMISION is on.
                                    archivoPdf = Sfe_Funciones.GenerarCopiaDigital(_FacturaDto, _DatosCopiaDigitalDto,_LogoEmpresa);
                                    string nrArchivoPdf = "";
                                   
                                    string nombreIMpresora = ObtenerImpresoraPredeterminada();

                                    int numeroCopias = Convert.ToInt32(nudNumeroCopias.Value);

                                    for (int i = 0; i < numeroCopias; i++)
                                    {
                                        ImprimirPDF(archivoPdf);
                                    }
                                    if (Principal.WIMP_NOTA_REMISION)
                                    {
                                        nrArchivoPdf = Sfe_Funciones.GenerarNotaRemision(_FacturaDto, _DatosCopiaDigitalDto, _LogoEmpresa);
                                        ImprimirPDF(nrArchivoPdf);
                                    }
                                }

                                // Email is sent only when the address box is not blank after
                                // trimming.
                                string email = txtEmail.Text.Trim();

                                if (!string.IsNullOrEmpty(email))
                                {
                                    string fechayyyyMMddHHmmss = Funciones.FechaToStringIso4(Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision));
                                    // The attachment name combines the emission timestamp from
                                    // FechaToStringIso4 with the invoice number, placed in the
                                    // same day folder as the copy.
                                    string nombreArchivo = fechayyyyMMddHHmmss + "_" + _FacturaDto.cabecera.numeroFactura;
                                    string fileXml = Principal.WDIR_COPIA_DIGITAL + @"\" + fecha + @"\" + nombreArchivo + ".xml";
                                    // The PDF path is rebuilt from this naming pattern rather than
                                    // reused, so the POS path, which left archivoPdf empty, also
                                    // gets an attachment path.
                                    archivoPdf = Principal.WDIR_COPIA_DIGITAL + @"\" + fecha + @"\" + nombreArchivo + ".pdf";
                                    // This consultation link uses t=1, while the printed QR string
                                    // above uses t=2.
                                    string urlFac = "https://siat.impuestos.gob.bo/consulta/QR?nit=" + Principal.WNIT_EMPRESA +
                                    "&cuf=" + _FacturaDto.cabecera.cuf + "&numero=" + _FacturaDto.cabecera.numeroFactura + "&t=1";
                                    CrearArchivoxmlParaEmailFactura(fileXml,_Sfe_FacturaEmitidaDto.xml);
                                    // Email failures are caught and only shown as a message, so
                                    // the sale still completes and the form is cleared.
                                    try
                                    {
                                        DatosEnvioEmailDto emailDto = new DatosEnvioEmailDto
                                        {
                                            ArchivoAdjunto1 = archivoPdf,
                                            ArchivoAdjunto2 = fileXml,
                                            Asunto = "Envio Factura Electronica",
                                            DeEmail = Principal.WMAIL_DE,
                                            Empresa = Principal.WRAZON_SOCIAL_EMPRESA,
                                            FechaEnvio = Convert.ToDateTime(_Sfe_FacturaCabeceraDto.fechaEmision),
                                            HostSmtp = Principal.WHOST_SMPT,
                                            MensajeCorreo = "      "+_FacturaDto.cabecera.nombreRazonSocial+"  "+
                                             "<br>La empresa " + Principal.WRAZON_SOCIAL_EMPRESA +
                                                                       " ha generado su factura <br> Razonsocial: " +
                                                                       _FacturaDto.cabecera.nombreRazonSocial +
                                                                       " emitida en fecha " +
                                                                       fecha + " Nro. Factura: " + _FacturaDto.cabecera.numeroFactura,
                                            ParaEmail = email,
                                            Password = Principal.WPASSWROD_MAIL,
                                            Puerto = Principal.WMAIL_PUERTO,
                                            urlFac = urlFac
                                        };
                                        string resEmail = Sfe_Funciones.EnviaMailSfe(emailDto);
                                    }
                                    catch (Exception ex)
                                    {
                                        MostrarMensajes(ex.Message, 3);
                                    }
                                }
                                }
                                // Code -3 marks the synthetic no-response case from above; the
                                // user is told to check the invoice with the tax service and given
                                // the invoice number.
                                if (_FacturaResponseDto.codigoResultado == -3)
                                {
                                    MostrarMensajes(_FacturaResponseDto.notificacion + "\nNro. de Factura " + _NroFactura, 3);
                                }
                                LimpiarControles();
                            }
                            else {
                              // This branch records nothing further and does not clear the form,
                              // although the header is already stored and the form still closes at
                              // the end.
                              if (_FacturaResponseDto == null)
                              {
                                MostrarMensajes("El servidor de Impuestos Nacionales no respondio \nNro. de Factura " + _NroFactura, 3);
                              }
                              else if (!_FacturaResponseDto.correcto )
                              {
                                MostrarMensajes(_FacturaResponseDto.datoAdicional.ToString(), 1);
                                if (_FacturaResponseDto.datoAdicional != null) {
                                  string dato = _FacturaResponseDto.datoAdicional.ToString();
                                  // The first three characters of the error text are taken as a
                                  // code; text shorter than three characters makes Substring
                                  // throw, and the outer catch reports it.
                                  string codigo = dato.Substring(0, 3);
                                  // For codes 914 and 953 a new CUFD is requested, and the user is
                                  // asked to register the invoice again.
                                  if (codigo == "914" || codigo == "953") {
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
                        // Contingency invoices close the form here after any outcome of the date
                        // check.
                        if (EsFacContingencia)
                            Close();
                       fbtnGrabar.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        fbtnGrabar.Enabled = true;
                        // Any exception, including the rethrown clock failure, clears the form's
                        // controls before the message is shown.
                        LimpiarControles();
                        MostrarMensajes(ex.Message, 1);
                    }
                    finally
                    {
                        fbtnGrabar.Enabled = true;
                        // The finally also runs on the early returns inside the try, so this flag
                        // is always reset once the authorized path has started.
                        _ClienteConsorcioSytatia = false;
                    }
                }

                // Reached after every attempt that passed validation, whether or not substance
                // authorization is on, so the form closes after success, send errors and date
                // mismatches alike.
                Close();
            }
        }

      


        #endregion

    }

}
