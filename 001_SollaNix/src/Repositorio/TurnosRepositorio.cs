/*
 * Maps shift records between a remote service and the caller, turning each service reply into
 * TurnoDto or AyudaBusquedaDto objects. Every method makes one call on the shared _TurnosServices,
 * chosen by the constructor, and checks Success == 0. On success it deserializes Data with
 * Newtonsoft: option 1 reads an array and keeps its first element, options 2 and 3 return whole
 * arrays, and Insert and Update read a single object. On a reported failure, pTrycatchActivo
 * chooses between throwing MensajeError and returning null, and the catch block rewraps every
 * exception with its message kept. Each synchronous method has an async twin with identical rules.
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
    public class TurnosRepositorio : ITurnosRepositorio
    {
        /// <summary>
        /// Created by a constructor and reused by every call; the type constructed is
        /// TurnoServices.
        /// </summary>
        ITurnosServices _TurnosServices;

        public TurnosRepositorio()
        {
            _TurnosServices = new TurnoServices();
        }
        /// <summary>
        /// The caller's HttpClient is passed to TurnoServices, so this repository can share a
        /// client with others.
        /// </summary>
        public TurnosRepositorio(HttpClient httpClient)
        {
            _TurnosServices = new TurnoServices(httpClient);
        }


        /// <summary>
        /// The value passed as pPuntoVentaId is trimmed and sent as the option-1 key, with the
        /// active flag fixed to false; only the first returned shift is kept.
        /// </summary>
        public TurnoDto Turno(string pPuntoVentaId, bool pTrycatchActivo = true)
        {
            try
            {
                // A null argument throws at Trim, and that exception is wrapped by the catch block
                // below.
                string param = pPuntoVentaId.Trim();
                ResultadoDto res = _TurnosServices.Get(1, false, param);
                if (res.Success == 0)
                {
                    // An empty array makes First throw, so a missing shift raises an exception
                    // whatever pTrycatchActivo is set to.
                    TurnoDto data = JsonConvert.DeserializeObject<List<TurnoDto>>(res.Data).First();
                    return data;
                }
                else
                {
                    // This branch is reached only when the service reports a failure;
                    // pTrycatchActivo false turns that failure into a null result.
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                // Rethrows every exception as a plain Exception with the same message, with the
                // original kept as InnerException for stack and type details.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends option 2 with an empty filter and pActivo, returning the full array; an empty
        /// array gives an empty list, not null.
        /// </summary>
        public List<TurnoDto> ListTurno(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _TurnosServices.Get(2, pActivo, "");
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<TurnoDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends option 3, which returns search-help rows as AyudaBusquedaDto instead of TurnoDto,
        /// and pActivo is forwarded.
        /// </summary>
        public List<AyudaBusquedaDto> AyudaBusqueda(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _TurnosServices.Get(3, pActivo, "");
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async twin of Turno, with the same trimming, option 1 and first-element rule.
        /// </summary>
        public async Task<TurnoDto> TurnoAsync(string pPuntoVentaId, bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = pPuntoVentaId.Trim();
                ResultadoDto resultado = await _TurnosServices.GetAsync(1, false, parametros);
                if (resultado.Success == 0)
                {
                    var res = JsonConvert.DeserializeObject<List<TurnoDto>>(resultado.Data).First();
                    return res;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async twin of ListTurno; an empty result still comes back as an empty list.
        /// </summary>
        public async Task<List<TurnoDto>> ListTurnoAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _TurnosServices.GetAsync(2, pActivo, "");
                if (resultado.Success == 0)
                {
                    var res = JsonConvert.DeserializeObject<List<TurnoDto>>(resultado.Data);
                    return res;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async twin of AyudaBusqueda, using option 3 and the AyudaBusquedaDto shape.
        /// </summary>
        public async Task<List<AyudaBusquedaDto>> AyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _TurnosServices.GetAsync(3, pActivo, "");
                if (resultado.Success == 0)
                {
                    var res = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(resultado.Data);
                    return res;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(resultado.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// The service returns one JSON object, and that deserialized reply is returned rather than
        /// pEntidad.
        /// </summary>
        public TurnoDto Insert(TurnoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _TurnosServices.Insert(pEntidad);
                if (res.Success == 0)
                {
                    TurnoDto data = JsonConvert.DeserializeObject<TurnoDto>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Works like Insert but calls the service's Update; a failure follows the same
        /// pTrycatchActivo rule.
        /// </summary>
        public TurnoDto Update(TurnoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _TurnosServices.Update(pEntidad);
                if (res.Success == 0)
                {
                    TurnoDto data = JsonConvert.DeserializeObject<TurnoDto>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async twin of Insert, with single-object deserialization.
        /// </summary>
        public async Task<TurnoDto> InsertAsync(TurnoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _TurnosServices.InsertAsync(pEntidad);
                if (res.Success == 0)
                {
                    TurnoDto data = JsonConvert.DeserializeObject<TurnoDto>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async twin of Update, and the last method sharing the same wrap-and-rethrow handling.
        /// </summary>
        public async Task<TurnoDto> UpdateAsync(TurnoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _TurnosServices.UpdateAsync(pEntidad);
                if (res.Success == 0)
                {
                    TurnoDto data = JsonConvert.DeserializeObject<TurnoDto>(res.Data);
                    return data;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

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
