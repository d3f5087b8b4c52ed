/*
 * Wraps two remote services behind a repository that returns typed DTOs. Query and insert calls go
 * to _Sfe_FacturaStandardServices, whose results carry a Success code, JSON text in Data and a
 * MensajeError; invoicing-API calls go to _ApiFacturacionStandardServices, which returns typed
 * responses directly. Query methods join their arguments into one '|'-separated string, send it
 * with a numeric selector, and deserialize Data with Newtonsoft.Json when Success is 0. Each
 * constructor fills only one of the two service fields, so an instance serves either the query and
 * insert methods or the API methods. On failure pTrycatchActivo chooses between throwing and
 * returning a fallback, and every catch rethrows a new Exception with the same message and the
 * original as InnerException.
 */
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
    public class Sfe_FacturaStandardRepositorio : Interfaces.ISfe_FacturaStandardRepositorio
    {
        /// <summary>
        /// Used by every query and insert method; set by the parameterless and HttpClient-only
        /// constructors and left null by the token constructor.
        /// </summary>
        ISfe_FacturaStandardServices _Sfe_FacturaStandardServices;
        /// <summary>
        /// Used by ObtenerCufAsync, GenerarXmlAsync, RecepcionApiAsync, AnularFacturaApiAsync and
        /// VerificaFacturaApiAsync; set only by the constructor that takes a token.
        /// </summary>
        IApiFacturacionStandardServices _ApiFacturacionStandardServices;

        /// <summary>
        /// Builds the query service without an HttpClient argument; the API service field stays
        /// null, so calling an API method on this instance raises a NullReferenceException, which
        /// that method's catch wraps.
        /// </summary>
        public Sfe_FacturaStandardRepositorio()
        {
            _Sfe_FacturaStandardServices = new Sfe_FacturaStandardServices();
        }

        /// <summary>
        /// Hands the caller's HttpClient to the query service; the API service field stays null.
        /// </summary>
        public Sfe_FacturaStandardRepositorio(HttpClient httpClient)
        {
            _Sfe_FacturaStandardServices = new Sfe_FacturaStandardServices(httpClient);
        }

        /// <summary>
        /// Creates only the API service from the HttpClient and pToken;
        /// _Sfe_FacturaStandardServices stays null, so query and insert methods on this instance
        /// fail inside their try and come back as a wrapped exception.
        /// </summary>
        public Sfe_FacturaStandardRepositorio(HttpClient httpClient, string pToken)
        {
            _ApiFacturacionStandardServices = new ApiFacturacionStandardServices(httpClient, pToken);
        }


        /// <summary>
        /// 1 
        /// </summary>
        public List<Sfe_FacturaEmitidaAnulacionDto> GetFacturasEmitidasNroFacturaAnulacion(string pFecha, int pNroFactura, bool pTrycatchActivo = true)
        {
            try
            {
                // Builds the argument string as date and invoice number joined by '|', e.g.
                // pNroFactura 345 gives the trimmed pFecha followed by "|345"; a null pFecha makes
                // Trim throw, and the catch wraps that.
                var _parametros = pFecha.Trim() + "|" +
                                  pNroFactura.ToString().Trim();
                // Selector 1 chooses the query on the service side; the second argument is passed
                // as true here and in every query below.
                var res = _Sfe_FacturaStandardServices.Get(1, true, _parametros);

                // A Success of 0 marks a good result; any other value is handled as a failure and
                // Data is not read.
                if (res.Success == 0)
                {
                    // Data holds a JSON array, so the result is whatever list Newtonsoft.Json
                    // builds from it; an empty array gives an empty list, not null.
                    List<Sfe_FacturaEmitidaAnulacionDto> listaFacturas = JsonConvert.DeserializeObject<List<Sfe_FacturaEmitidaAnulacionDto>>(res.Data);
                    return listaFacturas;
                }

                // With pTrycatchActivo true (the default) a failed result becomes an exception
                // carrying the service's MensajeError; with false the caller gets null and must
                // check for it.
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                // Rewraps everything, including the MensajeError exception thrown just above, so
                // callers see an outer Exception with the same Message and the original in
                // InnerException.
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        ///  2
        /// </summary>
        public List<Sfe_FacturaEmitidaAnulacionDto> GetFacturasEmitidasNroDocumnetoAnulacion(string pFecha, string pNroDocumento, bool pTrycatchActivo = true)
        {
            try
            {
                // Same '|' format as the invoice-number query, but the second part is a
                // document-number string, also trimmed; a null pNroDocumento throws in Trim and is
                // wrapped.
                var _parametros = pFecha.Trim() + "|" +
                                  pNroDocumento.Trim();
                var res = _Sfe_FacturaStandardServices.Get(2, true, _parametros);

                if (res.Success == 0)
                {
                    List<Sfe_FacturaEmitidaAnulacionDto> listaFacturas = JsonConvert.DeserializeObject<List<Sfe_FacturaEmitidaAnulacionDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// 4
        /// </summary>
        public List<Sfe_DetalleProductosAnulacionDto> GetDetalleProductosAnulacion(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true)
        {
            try
            {
                // Both ids are ints, so Trim has nothing to remove; sucursal 3 and cabecera 120
                // give "3|120".
                var _parametros = pSucursalId.ToString().Trim() + "|" +
                                  pFacturaCabeceraId.ToString().Trim();
                // Selector 4 returns product lines rather than invoices, hence the different DTO
                // type.
                var res = _Sfe_FacturaStandardServices.Get(4, true, _parametros);

                if (res.Success == 0)
                {
                    List<Sfe_DetalleProductosAnulacionDto> listaProductos = JsonConvert.DeserializeObject<List<Sfe_DetalleProductosAnulacionDto>>(res.Data);
                    return listaProductos;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// 1 
        /// </summary>
        public async Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroFacturaAnulacionAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pFecha.Trim() + "|" +
                                  pNroFactura.ToString().Trim();
                // Awaits the same selector 1 query as GetFacturasEmitidasNroFacturaAnulacion, with
                // the same argument string and DTO; only the calling style differs.
                var res = await _Sfe_FacturaStandardServices.GetAsync(1, true, _parametros);

                if (res.Success == 0)
                {
                    List<Sfe_FacturaEmitidaAnulacionDto> listaFacturas = JsonConvert.DeserializeObject<List<Sfe_FacturaEmitidaAnulacionDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// 10
        /// </summary>
        public async Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroFacturaListaAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pFecha.Trim() + "|" +
                                  pNroFactura.ToString().Trim();
                // Takes the same date and invoice-number arguments as the selector 1 query but
                // sends selector 10, reading the result into the same DTO type.
                var res = await _Sfe_FacturaStandardServices.GetAsync(10, true, _parametros);

                if (res.Success == 0)
                {
                    List<Sfe_FacturaEmitidaAnulacionDto> listaFacturas = JsonConvert.DeserializeObject<List<Sfe_FacturaEmitidaAnulacionDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        ///  2
        /// </summary>
        public async Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroDocumnetoAnulacionAsync(string pFecha, string pNroDocumento, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pFecha.Trim() + "|" +
                                  pNroDocumento.Trim();

                // Async form of GetFacturasEmitidasNroDocumnetoAnulacion: same selector 2 and the
                // same date|document string.
                var res = await _Sfe_FacturaStandardServices.GetAsync(2, true, _parametros);

                if (res.Success == 0)
                {
                    List<Sfe_FacturaEmitidaAnulacionDto> listaFacturas = JsonConvert.DeserializeObject<List<Sfe_FacturaEmitidaAnulacionDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// 11
        /// </summary>
        public async Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroDocumnetoListaAsync(string pFecha, string pNroDocumento, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pFecha.Trim() + "|" +
                                  pNroDocumento.Trim();

                // Same inputs and DTO type as the selector 2 query, sent with selector 11.
                var res = await _Sfe_FacturaStandardServices.GetAsync(11, true, _parametros);

                if (res.Success == 0)
                {
                    List<Sfe_FacturaEmitidaAnulacionDto> listaFacturas = JsonConvert.DeserializeObject<List<Sfe_FacturaEmitidaAnulacionDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// 4
        /// </summary>
        public async Task<List<Sfe_DetalleProductosAnulacionDto>> GetDetalleProductosAnulacionAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pSucursalId.ToString().Trim() + "|" +
                                  pFacturaCabeceraId.ToString().Trim();
                // Async form of GetDetalleProductosAnulacion with the same selector 4 and the same
                // "sucursal|cabecera" string.
                var res = await _Sfe_FacturaStandardServices.GetAsync(4, true, _parametros);

                if (res.Success == 0)
                {
                    List<Sfe_DetalleProductosAnulacionDto> listaProductos = JsonConvert.DeserializeObject<List<Sfe_DetalleProductosAnulacionDto>>(res.Data);
                    return listaProductos;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// 5
        /// </summary>
        public async Task<List<ListaFacturaReporteDto>> GetFacturasReporteAsync(string pFecha1, string pFecha2, int pSucursalId, string pCajero, int pOpcion, bool pTrycatchActivo = true)
        {
            try
            {
                // Five fields in a fixed order: start date, end date, branch id, cashier, option;
                // e.g. pSucursalId 2, pCajero " c01 " and pOpcion 1 append "|2|c01|1" after the
                // two trimmed dates. A null pFecha1, pFecha2 or pCajero throws in Trim and is
                // wrapped.
                var _parametros = pFecha1.Trim() + "|" +
                                  pFecha2.Trim() + "|" +
                                  pSucursalId.ToString().Trim() + "|" +
                                  pCajero.Trim() + "|" +
                                  pOpcion.ToString().Trim();
                var res = await _Sfe_FacturaStandardServices.GetAsync(5, true, _parametros);

                if (res.Success == 0)
                {
                    List<ListaFacturaReporteDto> listaFacturas = JsonConvert.DeserializeObject<List<ListaFacturaReporteDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// 12
        /// </summary>
        public async Task<List<ListaFacturaReporteSustanciasControladasDto>> GetFacturasReporteSustanciasControladas(string pFecha1, string pFecha2, int pSucursalId, string pCajero, int pOpcion, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pFecha1.Trim() + "|" +
                                  pFecha2.Trim() + "|" +
                                  pSucursalId.ToString().Trim() + "|" +
                                  pCajero.Trim() + "|" +
                                  pOpcion.ToString().Trim();
                // Same five-part string and order as GetFacturasReporteAsync, sent with selector
                // 12 and read into a different report DTO.
                var res = await _Sfe_FacturaStandardServices.GetAsync(12, true, _parametros);

                if (res.Success == 0)
                {
                    List<ListaFacturaReporteSustanciasControladasDto> listaFacturas = JsonConvert.DeserializeObject<List<ListaFacturaReporteSustanciasControladasDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// 9
        /// </summary>
        public async Task<List<ListaFacturasTipoPagoDto>> GetFacturasTioPagoReporteAsync(string pFecha1, string pFecha2, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pFecha1.Trim() + "|" +
                                  pFecha2.Trim();
                // Only the two trimmed dates are sent, with selector 9.
                var res = await _Sfe_FacturaStandardServices.GetAsync(9, true, _parametros);

                if (res.Success == 0)
                {
                    List<ListaFacturasTipoPagoDto> listaFacturas = JsonConvert.DeserializeObject<List<ListaFacturasTipoPagoDto>>(res.Data);
                    return listaFacturas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// 6    
        /// </summary>
        public async Task<Sfe_FacturaCabeceraDto> GetSfe_FacturaCabeceraAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true)
        {
            try
            {
                // These ids are not trimmed, which makes no difference for int text: 3 and 120
                // still give "3|120".
                var _parametros = pSucursalId.ToString() + "|" +
                                  pFacturaCabeceraId.ToString();
                var res = await _Sfe_FacturaStandardServices.GetAsync(6, true, _parametros);

                if (res.Success == 0)
                {
                    // The service returns an array even for a single header, and First takes its
                    // first element. An empty array makes First throw, which the catch wraps, so
                    // an unknown id ends in an exception whatever pTrycatchActivo is.
                    Sfe_FacturaCabeceraDto factura = JsonConvert.DeserializeObject<List<Sfe_FacturaCabeceraDto>>(res.Data).First();
                    return factura;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// 7
        /// </summary>
        public async Task<List<Sfe_FacturaDetalleDto>> GetSfe_FacturaDetalleAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pSucursalId.ToString() + "|" +
                                  pFacturaCabeceraId.ToString();
                var res = await _Sfe_FacturaStandardServices.GetAsync(7, true, _parametros);

                if (res.Success == 0)
                {
                    // Returns every detail line for the header; selector 7 uses the same
                    // "sucursal|cabecera" string as selector 6.
                    List<Sfe_FacturaDetalleDto> facturaDetalle = JsonConvert.DeserializeObject<List<Sfe_FacturaDetalleDto>>(res.Data);
                    return facturaDetalle;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// Sends the two trimmed dates with selector 8 and returns the deserialized sales list;
        /// failures are handled the same way as in the other queries.
        /// </summary>
        public async Task<List<VentaConsorcioSytatiaDto>> GetVentasClientesConsorcioSytatiaAsync(string pFecha1, string pFecha2, bool pTrycatchActivo = true)
        {
            try
            {
                var _parametros = pFecha1.Trim() + "|" +
                                  pFecha2.Trim();
                var res = await _Sfe_FacturaStandardServices.GetAsync(8, true, _parametros);

                if (res.Success == 0)
                {
                    List<VentaConsorcioSytatiaDto> listaVentas = JsonConvert.DeserializeObject<List<VentaConsorcioSytatiaDto>>(res.Data);
                    return listaVentas;
                }

                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }



        /// <summary>
        /// Inserta cabecera y detalle con sus relaccion a la anulacion
        /// y sus diferentes factura emitidas
        /// </summary>
        public async Task<Sfe_FacturaCabeceraDto> InsertAsync(FacturaStandardDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // Posts the whole DTO with the numeric argument 5; a good result's Data is a
                // single JSON object, not an array, so it deserializes straight into one header.
                var resultado = await _Sfe_FacturaStandardServices.InsertAsync<FacturaStandardDto>(pEntidad, 5);

                if (resultado.Success == 0)
                {
                    Sfe_FacturaCabeceraDto sfe_FacturaCabecera = JsonConvert.DeserializeObject<Sfe_FacturaCabeceraDto>(resultado.Data);
                    return sfe_FacturaCabecera;
                }

                if (pTrycatchActivo)
                    throw new Exception(resultado.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// Inserta cabecera y detalle a la anulacion sin sus diferentes
        /// factura emitidas
        /// </summary>
        public async Task<Sfe_FacturaCabeceraDto> InsertComercialAsync(FacturaStandardComercialDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // Same insert path as InsertAsync, but with the comercial DTO and the argument 1;
                // the returned header is read the same way.
                var resultado = await _Sfe_FacturaStandardServices.InsertAsync<FacturaStandardComercialDto>(pEntidad, 1);

                if (resultado.Success == 0)
                {
                    Sfe_FacturaCabeceraDto sfe_FacturaCabecera = JsonConvert.DeserializeObject<Sfe_FacturaCabeceraDto>(resultado.Data);


                    return sfe_FacturaCabecera;
                }
                if (pTrycatchActivo)
                    throw new Exception(resultado.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// Insertar factura Emitida  y detalle .
        /// </summary>
        public async Task<Sfe_FacturaEmitidaDto> InsertFacturasEmitidasAsync(VentaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // Uses the service's dedicated emitted-invoice insert, which takes no numeric
                // argument.
                var resultado = await _Sfe_FacturaStandardServices.InsertFacturasEmitidasAsync(pEntidad);


                if (resultado.Success == 0)
                {
                    // Data is read as one Sfe_FacturaEmitidaDto object.
                    Sfe_FacturaEmitidaDto sfe_FacturaEmitida = JsonConvert.DeserializeObject<Sfe_FacturaEmitidaDto>(resultado.Data);
                    return sfe_FacturaEmitida;
                }

                if (pTrycatchActivo)
                    throw new Exception(resultado.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// Actualizar registro a anulacion
        /// </summary>
        public async Task<AnularFacturaDto> Sfe_AnularFacturaAsync(AnularFacturaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // Sends the cancellation DTO to the service and reads Data back as the updated
                // AnularFacturaDto.
                var resultado = await _Sfe_FacturaStandardServices.Sfe_AnularFacturaAsync(pEntidad);

                if (resultado.Success == 0)
                {
                    AnularFacturaDto sfe_AnularFactura = JsonConvert.DeserializeObject<AnularFacturaDto>(resultado.Data);
                    return sfe_AnularFactura;
                }

                if (pTrycatchActivo)
                    throw new Exception(resultado.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }





        /// <summary>
        /// First of the API-group methods: response.transaction decides success, and there is no
        /// Success code or JSON Data to parse.
        /// </summary>
        public async Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // Awaits the typed response directly; on an instance built by the first two
                // constructors the API service is null, so this line fails and the catch wraps it.
                CufResponseDto response = await _ApiFacturacionStandardServices.ObtenerCufAsync(pEntidad);

                if (response.transaction)
                    return response;

                if (pTrycatchActivo)
                    throw new Exception(response.codigoCuf);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        /// <summary>
        /// Same success test on response.transaction as ObtenerCufAsync, but the failure message
        /// comes from response.MensajeError.
        /// </summary>
        public async Task<XmlGeneradoResponseDto> GenerarXmlAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                XmlGeneradoResponseDto response = await _ApiFacturacionStandardServices.GenerarXmlAsync(pEntidad);

                if (response.transaction)
                    return response;

                if (pTrycatchActivo)
                    throw new Exception(response.MensajeError);

                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Success is read from response.correcto; on failure the method rebuilds the response so
        /// that datoAdicional holds a readable message.
        /// </summary>
        public async Task<FacturaResponseDto> RecepcionApiAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                FacturaResponseDto response = await _ApiFacturacionStandardServices.RecepcionAsync(pEntidad);

                if (response.correcto)
                {
                    return response;
                }
                else
                {
                    var mensaje = string.Empty;

                    // With no datoAdicional, the failed response is returned unchanged further
                    // down and nothing is thrown, whatever pTrycatchActivo is.
                    if (response.datoAdicional != null)
                    {
                        var dato = response.datoAdicional.ToString();

                        // A '{' in the text means it is read as a JSON error object; any other
                        // text is used as the message as is.
                        if (dato.Contains("{"))
                        {
                            DatoAdicionalErrorFacturaDto datos = JsonConvert.DeserializeObject<DatoAdicionalErrorFacturaDto>(dato);

                            // Builds one line per entry: code, a space, the description, then a
                            // newline. Entries (1001, "A") and (1002, "B") give "1001 A\n1002
                            // B\n".
                            foreach (var item in datos.mensajesList)
                                mensaje += item.codigo.ToString() + " " + item.descripcion + "\n";
                        }
                        else
                        {
                            mensaje = dato;
                        }


                        // Replaces the service's response with a new object, so any other fields
                        // it carried are dropped; codigoResultado -2 and correcto false mark it as
                        // failed for the caller.
                        response = new FacturaResponseDto
                        {
                            datoAdicional = mensaje,
                            codigoResultado = -2,
                            correcto = false,
                            notificacion = "Error Factura",
                            tipoNotificacion = "Error"
                        };

                        if (pTrycatchActivo && mensaje == string.Empty)
                            throw new Exception(mensaje);

                        // Returns the rebuilt response rather than null, so callers must check
                        // correcto and read datoAdicional.
                        return response;
                    }

                    return response;
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Success is read from response.transaccion; on failure the descriptions in mensajesList
        /// are joined into one message, each followed by a newline.
        /// </summary>
        public async Task<AnulaFacturaResponseDto> AnularFacturaApiAsync(AnulaFacturaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                AnulaFacturaResponseDto response = await _ApiFacturacionStandardServices.AnulacionFacturaAsync(pEntidad);
                var mensaje = string.Empty;

                if (response.transaccion)
                    return response;

                // A null mensajesList leaves the message empty, so any exception thrown below then
                // has an empty Message.
                if (response.mensajesList != null)
                {
                    foreach (var item in response.mensajesList)
                    {
                        mensaje += item.descripcion + "\n";
                    }
                }

                if (pTrycatchActivo)
                    throw new Exception(mensaje);

                // With the flag off, the failed response itself is returned rather than null, so
                // callers inspect transaccion and mensajesList.
                return response;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Same success test and message joining as AnularFacturaApiAsync, applied to the
        /// invoice-check response.
        /// </summary>
        public async Task<VerificaFacturaResponseDto> VerificaFacturaApiAsync(VerificaFacturaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                VerificaFacturaResponseDto response = await _ApiFacturacionStandardServices.VerificaFacturaAsync(pEntidad);
                var mensaje = string.Empty;

                if (response.transaccion)
                    return response;

                if (response.mensajesList != null)
                {
                    foreach (var item in response.mensajesList)
                    {
                        mensaje += item.descripcion + "\n";
                    }
                }

                if (pTrycatchActivo)
                    throw new Exception(mensaje);

                return response;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }
    }
}
