/*
 * Wraps two groups of remote calls for invoices issued offline or in contingency. The first group
 * is the local offline service, addressed by numeric option codes with pipe-separated parameter
 * strings. The second is the operations and standard invoicing APIs, used for events, package
 * sending, CUF, XML generation, reception and annulment. Each public method awaits or makes one
 * call and checks that response's own success marker (Success == 0, transaccion, transaction or
 * correcto). On success it returns either the response itself or its Data string deserialized with
 * Newtonsoft.Json. On failure most methods throw or return null according to pTrycatchActivo, and
 * which constructor built the instance decides which service fields are set and so which methods
 * can run.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio
{
    public class Sfe_FacturaStandardOfflineRepositorio: ISfe_FacturaStandardOfflineRepositorio
    {
        /// <summary>
        /// Offline service, addressed by option code plus a pipe-separated parameter string. It is
        /// set only by the parameterless and HttpClient-only constructors, so the query, insert and
        /// update methods need an instance built with one of those two.
        /// </summary>
        private ISfe_FacturaStandardOfflineServices _Sfe_FacturaStandardOfflineServices;
        /// <summary>
        /// Operations API client used only by RegistroEventoAsync and ConsultaEventoAsync. It is
        /// set only by the constructor that also takes a token.
        /// </summary>
        private IApiOperacionesServices _ApiOperacionesServices;
        /// <summary>
        /// Standard invoicing API client, created with the token given to the three-argument
        /// constructor. It serves package sending and verification, CUF, XML generation, reception
        /// and annulment.
        /// </summary>
        private IApiFacturacionStandardServices _ApiFacturacionStandardServices;
        
        /// <summary>
        /// Builds the offline service with no client argument and leaves both API fields null, so
        /// this instance serves only the offline-service methods.
        /// </summary>
        public Sfe_FacturaStandardOfflineRepositorio()
        {
            _Sfe_FacturaStandardOfflineServices = new Sfe_FacturaStandardOfflineServices();
        }
        /// <summary>
        /// Same as the parameterless constructor, but the offline service is handed the supplied
        /// HttpClient, so the caller chooses the client it uses.
        /// </summary>
        public Sfe_FacturaStandardOfflineRepositorio(HttpClient httpClient)
        {
            _Sfe_FacturaStandardOfflineServices = new Sfe_FacturaStandardOfflineServices(httpClient);
        }
        /// <summary>
        /// Sets up only the two API clients over the same HttpClient and passes pToken to the
        /// invoicing client alone. The offline-service field stays null, so this instance serves
        /// only the event and invoicing-API methods.
        /// </summary>
        public Sfe_FacturaStandardOfflineRepositorio(HttpClient httpClient, string pToken)
        {
            _ApiOperacionesServices = new ApiOperacionesServices(httpClient);
            _ApiFacturacionStandardServices = new ApiFacturacionStandardServices( httpClient, pToken );
        }

        /// <summary>
        /// Uses option 1 and reads Data as a JSON array of ListaFacturaOfflineDto. On a service
        /// error it throws MensajeError when pTrycatchActivo is true and returns null when false.
        /// Errors raised by the call itself or by deserialization are thrown either way, because
        /// the catch rethrows them.
        /// </summary>
        public List<ListaFacturaOfflineDto> GetFacturasOfflineNoEnviada(DateTime pFecha, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {

                // DateTime.ToString() formats with the current culture, so the date text sent
                // depends on the machine's settings. The async variant instead takes the date
                // already formatted by the caller.
                var parametros = pFecha.ToString().Trim() + "|" + pSucursalId.ToString().Trim();
                var resultado = _Sfe_FacturaStandardOfflineServices.Get(1, true, parametros);
                if (resultado.Success == 0)
                {
                    // A Data value of "[]" yields an empty list, not null, so an empty result can
                    // be told apart from the null returned on a suppressed error.
                    List<ListaFacturaOfflineDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                // Every exception raised in the try, including the one thrown just above, is
                // rewrapped once as a plain Exception with the same message and the original as
                // InnerException. Callers therefore always catch Exception, and the original type
                // is reachable only through InnerException.
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Asynchronous form of GetFacturasOfflineNoEnviada that takes the date as caller-formatted
        /// text, so the parameter string is exactly what is passed. For example, pSucursalId 12
        /// produces "&lt;pFecha&gt;|12".
        /// </summary>
        public async Task<List<ListaFacturaOfflineDto>> GetFacturasOfflineNoEnviadaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {

                var parametros = pFecha + "|" + pSucursalId.ToString().Trim();
                var resultado = await  _Sfe_FacturaStandardOfflineServices.GetAsync(1, true, parametros);
                if (resultado.Success == 0)
                {
                    List<ListaFacturaOfflineDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    // Before throwing or returning null, the service message is extended with the
                    // searched date and a hint to check older invoices, so the text shown names
                    // the date that failed.
                    resultado.MensajeError = resultado.MensajeError + "\n\n Busqueda Factura de contingencia de fecha: " + pFecha + "\n\n Revise si tiene facturas de fechas pasadas";
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Option 2 with the layout "pFecha1|pFecha2|branch", for example
        /// "&lt;pFecha1&gt;|&lt;pFecha2&gt;|12". Data is read as the report DTO rather than
        /// ListaFacturaOfflineDto.
        /// </summary>
        public async Task<List<ListaFacturaOfflineReporteDto>> GetFacturasOfflineVerificaAsync(string pFecha1, string pFecha2,  int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pFecha1 + "|" + pFecha2 + "|" + pSucursalId.ToString().Trim();
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(2, true, parametros);
                if (resultado.Success == 0)
                {
                    List<ListaFacturaOfflineReporteDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineReporteDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    // Only pFecha1 is quoted in the added error text, although the request covers
                    // the range up to pFecha2.
                    resultado.MensajeError = resultado.MensajeError + "\n\n Busqueda Factura offline de fecha: " + pFecha1 + "\n\n Revise otro rango de fechas";
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same parameter layout, error text and result type as GetFacturasOfflineVerificaAsync,
        /// but sent with option 8. GetListaFechaOfflinePendienteContingenciaAsync also sends option
        /// 8, with only the branch id as parameters.
        /// </summary>
        public async Task<List<ListaFacturaOfflineReporteDto>> GetFacturasVerificaAnuladaAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pFecha1 + "|" + pFecha2 + "|" + pSucursalId.ToString().Trim();
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(8, true, parametros);
                if (resultado.Success == 0)
                {
                    List<ListaFacturaOfflineReporteDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineReporteDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError + "\n\n Busqueda Factura offline de fecha: " + pFecha1 + "\n\n Revise otro rango de fechas";
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Option 4 with the same "pFecha1|pFecha2|branch" layout, report DTO and error hint. Only
        /// the option code differs from the two methods above.
        /// </summary>
        public async Task<List<ListaFacturaOfflineReporteDto>> GetFacturasVerificaOnlineNoRecepcionadaAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pFecha1 + "|" + pFecha2 + "|" + pSucursalId.ToString().Trim();
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(4, true, parametros);
                if (resultado.Success == 0)
                {
                    List<ListaFacturaOfflineReporteDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineReporteDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError + "\n\n Busqueda Factura offline de fecha: " + pFecha1 + "\n\n Revise otro rango de fechas";
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Option 5 with the same range layout, but Data is read as
        /// Sfe_FacturaModificaOnlineOffline records. On error the service message is passed on
        /// without the date hint the earlier queries add.
        /// </summary>
        public async Task<List<Sfe_FacturaModificaOnlineOffline>> GetFacturaGenerarXMLAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pFecha1 + "|" + pFecha2 + "|" + pSucursalId.ToString().Trim();
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(5, true, parametros);
                if (resultado.Success == 0)
                {
                    List<Sfe_FacturaModificaOnlineOffline> lista = JsonConvert.DeserializeObject<List<Sfe_FacturaModificaOnlineOffline>>(resultado.Data);
                    return lista;
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError ;
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Option 6 with "cuf|branch|headerId|1". The header and detail lookups share option 6 and
        /// differ only in this last segment: 1 here and 2 in Sfe_FacturasDetalleObtieneXML.
        /// </summary>
        public async Task<Sfe_FacturaCabeceraForXMLDto> Sfe_FacturaCabeceraObtieneXML(string pCuf, int pSucursalId, int pFacCabeceraId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pCuf + "|" + pSucursalId.ToString().Trim() + "|" + pFacCabeceraId.ToString().Trim() + "|1";
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(6, true, parametros);
                if (resultado.Success == 0)
                {
                    List<Sfe_FacturaCabeceraForXMLDto> lista = JsonConvert.DeserializeObject<List<Sfe_FacturaCabeceraForXMLDto>>(resultado.Data);
                    // The service answers with an array even for a single header, so the first
                    // element is taken and any others are ignored. An empty array makes First()
                    // throw InvalidOperationException, which the catch wraps.
                    return lista.First();
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError;
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Fetches the detail lines of one invoice through option 6 with trailing segment 2. The
        /// whole list is returned, unlike the header lookup, which keeps only the first element.
        /// </summary>
        public async Task<List<Sfe_FacturaDetalleDto>> Sfe_FacturasDetalleObtieneXML(string pCuf, int pSucursalId, int pFacCabeceraId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pCuf + "|" + pSucursalId.ToString().Trim() + "|" + pFacCabeceraId.ToString().Trim() + "|2";
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(6, true, parametros);
                if (resultado.Success == 0)
                {
                    List<Sfe_FacturaDetalleDto> lista = JsonConvert.DeserializeObject<List<Sfe_FacturaDetalleDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError;
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
  
        /// <summary>
        /// Option 7 with the branch id alone as the parameter string, so pSucursalId 12 sends "12".
        /// Data is read as ListaFacturaOfflineDto entries.
        /// </summary>
        public async Task<List<ListaFacturaOfflineDto>> GetListaFechaOfflinePendienteAsync(int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pSucursalId.ToString().Trim();
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(7, true, parametros);
                if (resultado.Success == 0)
                {
                    List<ListaFacturaOfflineDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError;
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Contingency counterpart of GetListaFechaOfflinePendienteAsync, sending option 8 with
        /// only the branch id. The error path returns or throws the service message without any
        /// added hint.
        /// </summary>
        public async Task<List<ListaFacturaOfflineDto>> GetListaFechaOfflinePendienteContingenciaAsync(int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                var parametros = pSucursalId.ToString().Trim();
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(8, true, parametros);
                if (resultado.Success == 0)
                {
                    List<ListaFacturaOfflineDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError;
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Contingency counterpart of GetFacturasOfflineNoEnviadaAsync. It uses option 9 with
        /// "date|branch" and adds the same date hint to the error text.
        /// </summary>
        public async Task<List<ListaFacturaOfflineDto>> GetFacturasContingenciaNoEnviadaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {

                var parametros = pFecha + "|" + pSucursalId.ToString().Trim();
                var resultado = await _Sfe_FacturaStandardOfflineServices.GetAsync(9, true, parametros);
                if (resultado.Success == 0)
                {
                    List<ListaFacturaOfflineDto> lista = JsonConvert.DeserializeObject<List<ListaFacturaOfflineDto>>(resultado.Data);
                    return lista;
                }
                else
                {
                    resultado.MensajeError = resultado.MensajeError + "\n\n Busqueda Factura de contingencia de fecha: " + pFecha + "\n\n Revise si tiene facturas de fechas pasadas";
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Forwards pEntidad and pOpciones unchanged and returns the service's result object as it
        /// is, without reading Data. There is no pTrycatchActivo, so any Success other than 0 is
        /// thrown.
        /// </summary>
        public async Task<ResultadoDto> Sfe_InsertFacturaOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones)
        {
            try
            {
                var resultado = await _Sfe_FacturaStandardOfflineServices.InsertFacturasOfflineAsync(pEntidad, pOpciones);
                if (resultado.Success == 0)
                {
                    return resultado;
                }
                else
                {
                    throw new Exception(resultado.MensajeError);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// On success the Data string of the service result is itself deserialized into a new
        /// ResultadoDto. The caller therefore receives the inner result, not the envelope; any
        /// failure is thrown.
        /// </summary>
        public async Task<ResultadoDto> Sfe_UpdateFacturaOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones)
        {
            try
            {
                var resultado = await _Sfe_FacturaStandardOfflineServices.UpdateFacturasOfflineAsync(pEntidad, pOpciones);
                if (resultado.Success == 0)
                {
                    ResultadoDto lista = JsonConvert.DeserializeObject<ResultadoDto>(resultado.Data);
                    return lista;
                }
                else
                {
                    throw new Exception(resultado.MensajeError);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Status update for a Sfe_FacturaEmitidaDto, with the same envelope handling as
        /// Sfe_UpdateFacturaOfflineAsync: the ResultadoDto is parsed from Data and every failure is
        /// thrown.
        /// </summary>
        public async Task<ResultadoDto> Sfe_UpdateFacturaOfflineEstadoAsync(Sfe_FacturaEmitidaDto pEntidad)
        {
            try
            {
                var resultado = await _Sfe_FacturaStandardOfflineServices.UpdateFacturasOfflineEstadoAsync(pEntidad);
                if (resultado.Success == 0)
                {
                    ResultadoDto lista = JsonConvert.DeserializeObject<ResultadoDto>(resultado.Data);
                    return lista;
                }
                else
                {
                    throw new Exception(resultado.MensajeError);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Inserts a FacturaListaModifOfflineDto through the offline service. It returns the
        /// ResultadoDto parsed from Data and throws on any failure.
        /// </summary>
        public async Task<ResultadoDto> Sfe_InsertFacturaOnlineMofifOfflineAsync(FacturaListaModifOfflineDto pEntidad)
        {
            try
            {
                var resultado = await _Sfe_FacturaStandardOfflineServices.InsertFacturaOnlineModifOfflineAsync(pEntidad);
                if (resultado.Success == 0)
                {
                    ResultadoDto lista = JsonConvert.DeserializeObject<ResultadoDto>(resultado.Data);
                    return lista;
                }
                else
                {
                    throw new Exception(resultado.MensajeError);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Updates one Sfe_FacturaModificaOnlineOffline record, the type returned by
        /// GetFacturaGenerarXMLAsync. Success and failure are handled as in the other update
        /// methods.
        /// </summary>
        public async Task<ResultadoDto> UpdateModificaofflineXMLAsync(Sfe_FacturaModificaOnlineOffline pEntidad)
        {
            try
            {
                var resultado = await _Sfe_FacturaStandardOfflineServices.UpdateFacturaOnlineModifOfflineAsync(pEntidad);
                if (resultado.Success == 0)
                {
                    ResultadoDto lista = JsonConvert.DeserializeObject<ResultadoDto>(resultado.Data);
                    return lista;
                }
                else
                {
                    throw new Exception(resultado.MensajeError);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Registers an event through the operations API and returns the response when transaccion
        /// is true. On failure it returns null when pTrycatchActivo is false. When it is true, the
        /// error text is built from mensajesList, or, if that list is null, the numeric
        /// codigoRecepcionEventoSignificativo is thrown as text.
        /// </summary>
        public async Task<RegistroEventoResponseDto> RegistroEventoAsync(RegistroEventoRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var resultado = await _ApiOperacionesServices.RegistroEventoAsync(pEntidad);
                if (resultado.transaccion == true)
                {
                    return resultado;
                }
                else
                {
                    if (pTrycatchActivo)
                    {
                        if(resultado.mensajesList != null)
                        {
                            var mensaje = resultado.mensajesList;
                            string msgLError = "";
                            long numerror = 0;
                            
                            if (mensaje != null)
                            {
                                // Descriptions are joined one per line, while numerror keeps only
                                // the code of the last message. With messages (5, "A") then (981,
                                // "B"), numerror ends at 981 and the response is returned. With
                                // (981, "B") then (5, "A"), it ends at 5 and "B\nA\n" is thrown.
                                foreach (var item in mensaje)
                                {
                                    msgLError = msgLError + item.descripcion + "\n";
                                    numerror = item.codigo;
                                }                                
                            }
                            // Code 981 as the last message turns a failed response into a normal
                            // return, so the caller gets transaccion false and must check it. An
                            // empty list leaves numerror at 0 and throws an empty message.
                            if (numerror == 981) return resultado;
                            else throw new Exception(msgLError);
                        }
                        else
                        {
                            throw new Exception(resultado.codigoRecepcionEventoSignificativo.ToString());
                        }
                    }
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Queries an event through the operations API with the same transaccion check. On failure
        /// it returns null when pTrycatchActivo is false and throws otherwise.
        /// </summary>
        public async Task<ConsultaEventoResponseDto> ConsultaEventoAsync(ConsultaEventoRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var resultado = await _ApiOperacionesServices.ConsultaEventoAsync(pEntidad);
                if (resultado.transaccion == true)
                {
                    return resultado;
                }
                else
                {
                    if (pTrycatchActivo)
                    {
                        if (resultado.mensajesList != null)
                        {
                            var mensaje = resultado.mensajesList;
                            string msgLError = "";

                            throw new Exception(msgLError);
                        }
                        else
                        {
                            // When there is no message list, the event reception code is the only
                            // error detail, so its text becomes the exception message.
                            throw new Exception(resultado.codigoRecepcionEventoSignificativo.ToString());
                        }
                    }
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends an invoice package through the invoicing API. pTrycatchActivo defaults to false
        /// here, so by default any failed response yields null. With true, a failed response
        /// carrying mensajesList is returned for the caller to read, and one without it throws
        /// codigoRecepcion as text.
        /// </summary>
        public async Task<EnvioPaqueteResponseDto> RegistroEnvioComputarizadaAsync(EnvioPaqueteRequestDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                var resultado = await _ApiFacturacionStandardServices.RecepcionPaqueteAsync(pEntidad);
                if (resultado.transaccion == true)
                {
                    return resultado;
                }
                else
                {
                    if (pTrycatchActivo)
                    {
                        if (resultado.mensajesList != null)
                        {
                            var mensaje = resultado.mensajesList;

                            return resultado;
                        }
                        else
                        {
                            throw new Exception(resultado.codigoRecepcion.ToString());
                        }
                    }
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Verifies a package through the invoicing API. Failure handling mirrors
        /// RegistroEnvioComputarizadaAsync, including the false default for pTrycatchActivo.
        /// </summary>
        public async Task<EnvioPaqueteResponseDto> VerificaEnvioComputarizadaAsync(FacturaValidacionPaqueteRequestDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                var resultado = await _ApiFacturacionStandardServices.VerificaPaqueteAsync(pEntidad);
                if (resultado.transaccion == true)
                {
                    return resultado;
                }
                else
                {
                    if (pTrycatchActivo)
                    {
                        if (resultado.mensajesList != null)
                        {
                            var mensaje = resultado.mensajesList;

                            return resultado;
                        }
                        else
                        {
                            throw new Exception(resultado.codigoRecepcion.ToString());
                        }
                    }
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Requests a CUF; this response signals success through transaction rather than
        /// transaccion. On failure codigoCuf becomes the exception message when pTrycatchActivo is
        /// true, and null is returned otherwise.
        /// </summary>
        public async Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var resultado = await _ApiFacturacionStandardServices.ObtenerCufAsync(pEntidad);
                if (resultado.transaction) return resultado;
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(resultado.codigoCuf);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Generates invoice XML from the request, with success read from transaction. On failure
        /// the response's MensajeError becomes the exception text, or null is returned when
        /// pTrycatchActivo is false.
        /// </summary>
        public async Task<XmlGeneradoResponseDto> GenerarXmlAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var resultado = await _ApiFacturacionStandardServices.GenerarXmlAsync(pEntidad);
                if (resultado.transaction) return resultado;
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Sends an invoice for reception and returns the response unchanged when correcto is true.
        /// On failure the response is usually returned rather than thrown, rebuilt when
        /// datoAdicional carries detail, so callers must check correcto.
        /// </summary>
        public async Task<FacturaResponseDto> RecepcionApiAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var resultado = await _ApiFacturacionStandardServices.RecepcionAsync(pEntidad);
                if (resultado.correcto) return resultado;
                else
                {
                    var mensaje = string.Empty;
                    // datoAdicional may hold a JSON object or plain text. When it is null, the
                    // original failed response is returned unchanged at the end, whatever
                    // pTrycatchActivo says.
                    if (resultado.datoAdicional != null)
                    {
                        var dato = resultado.datoAdicional.ToString();
                        // Any text containing "{" is read as a DatoAdicionalErrorFacturaDto and
                        // flattened to one "codigo descripcion" line per message. For example, one
                        // message with codigo 10 and descripcion "X" gives "10 X\n". A null
                        // mensajesList there raises NullReferenceException, which the catch wraps.
                        if (dato.Contains("{"))
                        {
                            var datos = JsonConvert.DeserializeObject<DatoAdicionalErrorFacturaDto>(dato);

                            foreach (var item in datos.mensajesList)
                                mensaje = mensaje + item.codigo.ToString() + " " + item.descripcion + "\n";

                        } else
                        {
                            // Text without "{" is used directly as the message.
                            mensaje = dato;
                        }

                        // The rebuilt response keeps only the message, now in datoAdicional, and
                        // drops every other field of the original. It is marked with
                        // codigoResultado -2, correcto false and an error notification.
                        resultado = new FacturaResponseDto
                        {
                            datoAdicional = mensaje,
                            codigoResultado = -2,
                            correcto = false,
                            notificacion = "Error Factura",
                            tipoNotificacion = "Error"
                        };

                        if (pTrycatchActivo && mensaje == string.Empty)
                            throw new Exception(mensaje);

                        return resultado;
                    }

                    return resultado;
                                       
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Annuls an invoice and returns the response when transaccion is true. Otherwise the
        /// descriptions in mensajesList are joined one per line; a null list leaves the message
        /// empty. The method throws that text when pTrycatchActivo is true and returns null when it
        /// is false.
        /// </summary>
        public async Task<AnulaFacturaResponseDto> AnularFacturaApiAsync(AnulaFacturaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var resultado = await _ApiFacturacionStandardServices.AnulacionFacturaAsync(pEntidad);
                var mensaje = string.Empty;
                if (resultado.transaccion) return resultado;
                else
                {
                    if (resultado.mensajesList != null)
                    {
                        foreach (var item in resultado.mensajesList)
                        {
                            mensaje = mensaje + item.descripcion + "\n";
                        }
                    }
                    if (pTrycatchActivo)
                        throw new Exception(mensaje);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    
    }//fin clase
}//fin
