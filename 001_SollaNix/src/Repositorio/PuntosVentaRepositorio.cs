/*
 * Maps sale-point records between a remote service and the caller, turning each service reply into
 * PuntoVentaDto objects. Every method makes one call on the shared _PuntosVentaServices, treats
 * Success == 0 as success, and deserializes the JSON in Data with Newtonsoft. Lookups and lists
 * read a JSON array, while Insert and Update read a single object. On failure, pTrycatchActivo
 * decides between throwing MensajeError and returning null. Each synchronous method has an async
 * twin with the same option numbers and rules.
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
    public class PuntosVentaRepositorio : IPuntosVentaRepositorio
    {
        /// <summary>
        /// Set once by a constructor and used by every method, so all calls on one instance go
        /// through the same service object.
        /// </summary>
        IPuntosVentaServices _PuntosVentaServices;

        public PuntosVentaRepositorio()
        {
            _PuntosVentaServices = new PuntosVentaServices();
        }
        /// <summary>
        /// The caller's HttpClient is passed through to the service constructor, which lets several
        /// repositories share one client.
        /// </summary>
        public PuntosVentaRepositorio(HttpClient httpClient)
        {
            _PuntosVentaServices = new PuntosVentaServices(httpClient);
        }

        /// <summary>
        /// Sends option 1 with the trimmed id and keeps only the first element of the returned
        /// array; for example, " 12 " is sent as "12".
        /// </summary>
        public PuntoVentaDto PuntoVenta(string pPuntoVentaId, bool pTrycatchActivo = true)
        {
            try
            {
                // A null id makes Trim throw here, and the catch block below wraps that exception
                // like any other.
                string param = pPuntoVentaId.Trim();
                ResultadoDto res = _PuntosVentaServices.Get(1, false, param);
                if (res.Success == 0)
                {
                    // An empty array makes First throw InvalidOperationException, so an id with no
                    // match raises an exception even when pTrycatchActivo is false.
                    PuntoVentaDto data = JsonConvert.DeserializeObject<List<PuntoVentaDto>>(res.Data).First();
                    return data;
                }
                else
                {
                    // With pTrycatchActivo false, only a service-reported failure becomes a null
                    // result; transport and deserialization errors still throw.
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);

                    return null;
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the MensajeError one raised in this try block, is
                // rethrown as a plain Exception with the same message and the original as
                // InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends option 2 with an empty filter string and forwards pActivo; the whole array is
        /// returned, so an empty array gives an empty list rather than null.
        /// </summary>
        public List<PuntoVentaDto> ListPuntoVenta(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _PuntosVentaServices.Get(2, pActivo, "");
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<PuntoVentaDto>>(res.Data);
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
        /// Async twin of PuntoVenta: same option 1, trimming and first-element rule, with the
        /// service call awaited.
        /// </summary>
        public async Task<PuntoVentaDto> PuntoVentaAsync(string pPuntoVentaId, bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = pPuntoVentaId.Trim();
                ResultadoDto resultado = await _PuntosVentaServices.GetAsync(1, false, parametros);
                if (resultado.Success == 0)
                {
                    var res = JsonConvert.DeserializeObject<List<PuntoVentaDto>>(resultado.Data).First();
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
        /// Async twin of ListPuntoVenta, with the same option 2, empty filter and pActivo handling.
        /// </summary>
        public async Task<List<PuntoVentaDto>> ListPuntoVentaAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _PuntosVentaServices.GetAsync(2, pActivo, "");
                if (resultado.Success == 0)
                {
                    var res = JsonConvert.DeserializeObject<List<PuntoVentaDto>>(resultado.Data);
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
        /// The service returns a single JSON object here, not an array, so the result is what the
        /// service sent back rather than pEntidad itself.
        /// </summary>
        public PuntoVentaDto Insert(PuntoVentaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _PuntosVentaServices.Insert(pEntidad);
                if (res.Success == 0)
                {
                    PuntoVentaDto data = JsonConvert.DeserializeObject<PuntoVentaDto>(res.Data);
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
        /// Works like Insert but calls the service's Update; the returned object reflects the
        /// service's reply.
        /// </summary>
        public PuntoVentaDto Update(PuntoVentaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _PuntosVentaServices.Update(pEntidad);
                if (res.Success == 0)
                {
                    PuntoVentaDto data = JsonConvert.DeserializeObject<PuntoVentaDto>(res.Data);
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
        /// Async twin of Insert, with the same single-object deserialization and failure rules.
        /// </summary>
        public async Task<PuntoVentaDto> InsertAsync(PuntoVentaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _PuntosVentaServices.InsertAsync(pEntidad);
                if (res.Success == 0)
                {
                    PuntoVentaDto data = JsonConvert.DeserializeObject<PuntoVentaDto>(res.Data);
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
        /// Async twin of Update; the failure and wrapping rules match the synchronous version.
        /// </summary>
        public async Task<PuntoVentaDto> UpdateAsync(PuntoVentaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _PuntosVentaServices.UpdateAsync(pEntidad);
                if (res.Success == 0)
                {
                    PuntoVentaDto data = JsonConvert.DeserializeObject<PuntoVentaDto>(res.Data);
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
