/*
 * Repository for cashier habilitation over ICajerosServices. Read methods pass a numeric selector,
 * an active flag and a string parameter to GetAsync; write methods send a DTO to the insert or
 * close calls, each available in a synchronous and an async form. When Success is 0, Data is
 * deserialized with Newtonsoft.Json. Any other value throws MensajeError or returns null depending
 * on pTrycatchActivo, which defaults to true throughout. Two lookups keep only the first element
 * of the returned list, and every caught exception is rewrapped as a plain Exception with the
 * original as InnerException.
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
    public class CajerosRepositorio : ICajerosRepositorio
    {
        /// <summary>
        /// Set by whichever constructor runs and shared by every method after that.
        /// </summary>
        ICajerosServices _CajerosServices;

        /// <summary>
        /// With no HttpClient supplied, the service is built through its own parameterless
        /// constructor.
        /// </summary>
        public CajerosRepositorio()
        {
            _CajerosServices = new CajerosServices();
        }

        /// <summary>
        /// Lets the caller supply the HttpClient that the service is given.
        /// </summary>
        public CajerosRepositorio(HttpClient httpClient)
        {
            _CajerosServices = new CajerosServices(httpClient);
        }

        /// <summary>
        /// Selector 4 with the active flag fixed to true, keyed by user id. The response is an
        /// array, and only its first element is returned.
        /// </summary>
        public async Task<CajeroHabilitadoDto> ObtenerCajeroHabilitadoUsuarioIdAsync(string pUsuarioId, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _CajerosServices.GetAsync(4, true, pUsuarioId);
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroHabilitadoDto>>(resultado.Data);
                    // First throws on an empty array. A JSON null deserializes to null, which also
                    // makes First throw. Either way the catch rewraps it, so an empty result
                    // surfaces as an exception even when pTrycatchActivo is false.
                    var res = data.First();
                    return res;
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
                // The exception thrown for a non-zero Success is caught here too, so it reaches
                // the caller wrapped, with the same message.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Selector 6, with the number sent as decimal text (37 becomes "37"). Like the user-id
        /// lookup, it returns only the first row and throws if there is none.
        /// </summary>
        public async Task<CajeroHabilitadoDto> ObtenerCajeroHabilitadoNroHabCajeroAsync(int pNroHabCajero, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _CajerosServices.GetAsync(6, pActivo, pNroHabCajero.ToString());
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroHabilitadoDto>>(resultado.Data);
                    var res = data.First();
                    return res;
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
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same selector 4 and active flag as the user-id lookup, but with an empty parameter. The
        /// whole list is returned instead of its first element.
        /// </summary>
        public async Task<List<CajeroHabilitadoDto>> ObtenerCajeroHabilitadosAsync(bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _CajerosServices.GetAsync(4, true, "");
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroHabilitadoDto>>(resultado.Data);
                    return data;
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
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Selector 3; pFecha is forwarded untouched, so it must already be in the form the service
        /// expects.
        /// </summary>
        public async Task<List<CajeroHabilitadoDto>> ObtenerCajeroHabilitadoPorFechaAsync(string pFecha, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = pFecha;
                ResultadoDto resultado = await _CajerosServices.GetAsync(3, pActivo, parametros);
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroHabilitadoDto>>(resultado.Data);
                    return data;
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
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Selector 11 keyed by the habilitation number as text. The result is read as a list of
        /// CajeroHabilitadoDto.
        /// </summary>
        public async Task<List<CajeroHabilitadoDto>> ObtenerMontoVendidoAsync(string pNroHabilitacion, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = pNroHabilitacion;
                ResultadoDto resultado = await _CajerosServices.GetAsync(11, pActivo, parametros);
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroHabilitadoDto>>(resultado.Data);
                    return data;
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
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Selector 5 with no parameter; the rows are read as AyudaBusquedaDto.
        /// </summary>
        public async Task<List<AyudaBusquedaDto>> ObtenerAyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _CajerosServices.GetAsync(5, pActivo, "");
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(resultado.Data);
                    return data;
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
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Selector 7 with the active flag fixed to false, keyed by pFecha.
        /// </summary>
        public async Task<List<CajerosSinCierreDto>> GetCajerosSinCierreAsync(string pFecha, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _CajerosServices.GetAsync(7, false, pFecha);
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajerosSinCierreDto>>(resultado.Data);
                    return data;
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
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Selector 9 with active false. It returns a list of AyudaBusquedaDto, not a single
        /// record.
        /// </summary>
        public async Task<List<AyudaBusquedaDto>> ObtenerDatosUsuarioAsync(string pCodigo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _CajerosServices.GetAsync(9, false, pCodigo);
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(resultado.Data);
                    return data;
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
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<List<CajeroHabilitadoDto>> ObtenerCajeroReporteVentaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                // Both values are trimmed and joined with a pipe, so pFecha " abc " and
                // pSucursalId 12 give "abc|12". A null pFecha makes Trim throw before any request
                // is sent, and the catch rewraps that.
                string parametros = pFecha.Trim() + "|" + pSucursalId.ToString().Trim();
                ResultadoDto resultado = await _CajerosServices.GetAsync(10, true, parametros);
                if (resultado.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroHabilitadoDto>>(resultado.Data);
                    return data;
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
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Synchronous counterpart of HabilitarCajeroAsync that calls the service's Insert. Data
        /// must hold one JSON object.
        /// </summary>
        public CajeroDto HabilitarCajero(CajeroDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _CajerosServices.Insert(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<CajeroDto>(res.Data);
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
        /// Synchronous close call that reads back one CajeroHabilitadoDto from Data.
        /// </summary>
        public CajeroHabilitadoDto CierreCajero(CajeroHabilitadoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _CajerosServices.CierreCajero(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<CajeroHabilitadoDto>(res.Data);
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
        /// Awaits InsertAsync and handles success and failure exactly like the synchronous form.
        /// </summary>
        public async Task<CajeroDto> HabilitarCajeroAsync(CajeroDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _CajerosServices.InsertAsync(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<CajeroDto>(res.Data);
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
        /// Awaits CierreCajeroAsync and returns the single record from Data, or null when Success
        /// is non-zero and pTrycatchActivo is false.
        /// </summary>
        public async Task<CajeroHabilitadoDto> CierreCajeroAsync(CajeroHabilitadoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _CajerosServices.CierreCajeroAsync(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<CajeroHabilitadoDto>(res.Data);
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
