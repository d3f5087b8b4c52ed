/*
 * Wraps a sales-authorization service behind typed methods. Lookups send a numeric selector, an
 * active flag and a string parameter to ConsultasAsync; writes send a whole entity. Each method
 * receives a ResultadoDto and, only when Success is 0, turns its JSON Data into DTOs with
 * Newtonsoft.Json. Any other Success value either throws with MensajeError or returns null,
 * depending on pTrycatchActivo. Every caught exception is rethrown as a plain Exception that keeps
 * the same message and holds the caught one as InnerException.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio
{
    public class AutorizacionVentaRepositorio : IAutorizacionVentaRepositorio
    {
        /// <summary>
        /// Created once in the constructor and reused by every method; nothing replaces it
        /// afterwards.
        /// </summary>
        IAutorizacionVentaServices _AutorizacionVentaServices;

        /// <summary>
        /// The HttpClient defaults to null and is passed to the service unchanged, together with
        /// the literal false. How a null client is handled is decided by the service, not here.
        /// </summary>
        public AutorizacionVentaRepositorio(HttpClient httpClient = null)
        {
            _AutorizacionVentaServices = new AutorizacionVentaServices(httpClient, false);
        }

        /// <summary>
        /// Uses selector 1 with the active flag fixed to true and an empty parameter string, so no
        /// caller input narrows the result.
        /// </summary>
        public async Task<List<AutorizacionSustaConDto>> GetAutorizacionSusConAsync(bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = "";
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(1, true, parametros);
                // Only 0 counts as success. Any other code skips deserialization, so Data is never
                // read on failure.
                if (res.Success == 0)
                {
                    // Data must hold a JSON array. A single object or malformed text makes
                    // DeserializeObject throw, and the catch below rewraps that exception.
                    var data = JsonConvert.DeserializeObject<List<AutorizacionSustaConDto>>(res.Data);
                    return data;
                }
                else
                {
                    // With pTrycatchActivo true, the failure surfaces as an exception carrying
                    // MensajeError. With false, the caller gets null and must check for it. This
                    // method defaults to true; the lookups further down default to false.
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                // Rewrapping keeps the message text but changes the type to plain Exception. The
                // original, including the one thrown just above for a non-zero Success, survives
                // only as InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same flow as the method above, but with selector 6 and SustanciaClaseDto as the element
        /// type.
        /// </summary>
        public async Task<List<SustanciaClaseDto>> GetSustanciaClaseAsync(bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = "";
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(6, true, parametros);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<SustanciaClaseDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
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
        /// The byte id is sent as its decimal text, so pId 7 becomes "7". pActivo is passed through
        /// rather than fixed to true.
        /// </summary>
        public async Task<List<AutorizacionSustaConDto>> ObtenerAutorizacionAsync(byte pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(3, pActivo, pId.ToString());
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AutorizacionSustaConDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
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
        /// Selector 2; pId is forwarded as given, including an empty or null value.
        /// </summary>
        public async Task<List<AutorizacionSustaConClaseDto>> ObtenerAutorizacionClaseAsync(string pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(2, pActivo, pId);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AutorizacionSustaConClaseDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        public async Task<List<AutorizacionClaseProductoDto>> ObtenerAutorizacionProductoAsync(string pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(7, pActivo, pId);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AutorizacionClaseProductoDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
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
        /// Selector 5 keyed by pNit. It returns the same DTO type as the selector 7 lookup above,
        /// so callers can treat both lists alike.
        /// </summary>
        public async Task<List<AutorizacionClaseProductoDto>> ObtenerProductoVendidoNitAsync(string pNit, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(5, pActivo, pNit);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AutorizacionClaseProductoDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<List<AutorizacionSustaConClaseDto>> ObtenerAutorizacionClaseFacturadoAsync(string pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(4, pActivo, pId);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AutorizacionSustaConClaseDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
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
        /// Sends the same selector 4 request as the method above, but reads the returned array as
        /// ClienteSustaConDto. JSON fields without a matching property are left at their defaults.
        /// </summary>
        public async Task<List<ClienteSustaConDto>> NitNoUsadosParaSustancias(string pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.ConsultasAsync(4, pActivo, pId);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<ClienteSustaConDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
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
        /// Writes rather than reads: the whole entity goes to the service, and Data is expected to
        /// hold a single JSON object, not an array. Because pTrycatchActivo defaults to false, a
        /// rejected insert returns null unless the caller asks for an exception.
        /// </summary>
        public async Task<AutorizacionSustanciasDto> InsertAutoriSustanAsync(AutorizacionSustanciasDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.InsertAutoriSustanAsync(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<AutorizacionSustanciasDto>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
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
        /// Passes the entity to the service's deactivation call and reads back one object. With
        /// default arguments, a non-zero Success returns null instead of throwing.
        /// </summary>
        public async Task<AutorizacionSustaConDto> DesactivarAutorizacionAsync(AutorizacionSustaConDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _AutorizacionVentaServices.DesactivarAutorizacionAsync(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<AutorizacionSustaConDto>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
   }
}
