/*
 * Reads, stores and requests CUFD records through two remote services: a data service for Insert,
 * Update and queries, and an operations API for requesting a new CUFD. Each constructor sets only
 * one of the two fields, so an instance built with only an HttpClient serves the data methods, and
 * one built with the two-argument constructor serves ApiObtenerCufd and ApiObtenerCufdAsync.
 * Queries pass an option number and a parameter string that joins values with "|". Data-service
 * replies count as successful when Success == 0, while API replies count as successful when
 * transaccion is true. In every method, pTrycatchActivo chooses between throwing and returning
 * null on a reported failure, and the catch block rewraps every exception with the same message.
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
    public class Sfe_CufdRepositorio : ISfe_CufdRepositorio
    {
        /// <summary>
        /// Null when the two-argument constructor was used, so data methods on such an instance
        /// throw a wrapped NullReferenceException.
        /// </summary>
        ISfe_CufdServices _Sfe_CufdServices;
        /// <summary>
        /// Null when the single-argument constructor was used, so ApiObtenerCufd and
        /// ApiObtenerCufdAsync need an instance built with the two-argument constructor.
        /// </summary>
        IApiOperacionesServices _ApiOperacionesServices;
        public Sfe_CufdRepositorio(HttpClient httpClient)
        {
            _Sfe_CufdServices = new Sfe_CufdServices(httpClient, false);
        }

        /// <summary>
        /// Only the operations API is created here, so _Sfe_CufdServices stays null for this
        /// instance.
        /// </summary>
        public Sfe_CufdRepositorio(HttpClient httpClient, string pToken)
        {
            _ApiOperacionesServices = new ApiOperacionesServices(httpClient);
       }

        public Sfe_CufdDto Insert(Sfe_CufdDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _Sfe_CufdServices.Insert(pEntidad);
                if (res.Success == 0)
                {
                    Sfe_CufdDto data = JsonConvert.DeserializeObject<Sfe_CufdDto>(res.Data);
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
        /// pOpciones is forwarded unchanged to the service's Update, and the reply is read as one
        /// JSON object.
        /// </summary>
        public Sfe_CufdDto Update(Sfe_CufdDto pEntidad,int pOpciones, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _Sfe_CufdServices.Update(pEntidad, pOpciones);
                if (res.Success == 0)
                {
                    Sfe_CufdDto data = JsonConvert.DeserializeObject<Sfe_CufdDto>(res.Data);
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
        /// Sends option 2 with pActivo fixed to false and the key "id|sucursal"; for example,
        /// pCufdId 15 and pSucursalId 2 become "15|2". Only the first record is returned, and an
        /// empty array throws.
        /// </summary>
        public async Task<Sfe_CufdDto> GetIdAsync(int pCufdId,int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _Sfe_CufdServices.GetAsync(2, false, pCufdId + "|" + pSucursalId);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<Sfe_CufdDto>>(res.Data);
                    return data.First();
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
        /// Sends option 3 with the active flag true and the branch id as text (7 becomes "7"), then
        /// returns the first record. If no record matches, First throws and the exception is
        /// wrapped.
        /// </summary>
        public async Task<Sfe_CufdDto> GetCufdActivoAsync(int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _Sfe_CufdServices.GetAsync(3, true, pSucursalId+"");
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<Sfe_CufdDto>>(res.Data);
                    return data.First();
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
        /// pFecha is concatenated verbatim before the branch id, so it must already be in the
        /// format the service expects. All matching records are returned, and pActivo is forwarded.
        /// </summary>
        public async Task<List<Sfe_CufdDto>> GetPorFechaAsync(int pSucursalId,string pFecha, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                // The order here is date then branch, which is the reverse of GetIdAsync, where
                // the id comes before the branch.
                string pBusquedaParam = pFecha + "|" + pSucursalId;
                ResultadoDto res = await _Sfe_CufdServices.GetAsync(4, pActivo, pBusquedaParam);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<Sfe_CufdDto>>(res.Data);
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
        /// Sends option 7 with the key "code|branch" and the active flag true, then keeps the first
        /// match.
        /// </summary>
        public async Task<Sfe_CufdDto> GetCufdSucursalCodigoAsync(string pCodigoCufd, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                string pBusquedaParam = pCodigoCufd + "|" + pSucursalId;
                ResultadoDto res = await _Sfe_CufdServices.GetAsync(7, true, pBusquedaParam);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<Sfe_CufdDto>>(res.Data);
                    return data.First();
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
        /// Sends option 8 with the key "date|branch" and the active flag true. This is the only
        /// query that tolerates a successful reply with no data.
        /// </summary>
        public async Task<Sfe_CufdDto> GetCufdContingenciaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                string pBusquedaParam = pFecha + "|" + pSucursalId;
                ResultadoDto res = await _Sfe_CufdServices.GetAsync(8, true, pBusquedaParam);
                if (res.Success == 0)
                {
                    // When Data is null, the method returns null instead of passing null to the
                    // deserializer, but an empty array still makes First throw.
                    if (res.Data != null)
                    {
                        var data = JsonConvert.DeserializeObject<List<Sfe_CufdDto>>(res.Data);
                        return data.First();
                    }
                        
                    // A null result here means success with no record, which the caller can only
                    // tell apart from a failure when pTrycatchActivo is true, because a failure
                    // then throws.
                    return null;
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

        public async Task<Sfe_CufdDto> InsertAsync(Sfe_CufdDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _Sfe_CufdServices.InsertAsync(pEntidad);
                if (res.Success == 0)
                {
                    Sfe_CufdDto data = JsonConvert.DeserializeObject<Sfe_CufdDto>(res.Data);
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

        public async Task<Sfe_CufdDto> UpdateAsync(Sfe_CufdDto pEntidad, int pOpciones, bool pTrycatchActivo = true)
        {
            try
            {
                // pOpciones is passed through exactly as in the synchronous Update.
                ResultadoDto res = await _Sfe_CufdServices.UpdateAsync(pEntidad, pOpciones);
                if (res.Success == 0)
                {
                    Sfe_CufdDto data = JsonConvert.DeserializeObject<Sfe_CufdDto>(res.Data);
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
        /// Calls the operations API, which returns a typed CufdResponseDto instead of a
        /// ResultadoDto, so success is read from transaccion and no JSON is deserialized here. A
        /// null response throws a wrapped NullReferenceException when transaccion is read.
        /// </summary>
        public CufdResponseDto ApiObtenerCufd(CufdRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                CufdResponseDto data = _ApiOperacionesServices.SolicitudCufd(pEntidad);
                if (data.transaccion)
                {
                    return data;
                }
                else
                {
                    if(pTrycatchActivo)
                    {
                        // When a message list is present, its descriptions become the exception
                        // text, each followed by a newline; for example, "A" and "B" become
                        // "A\nB\n".
                        if (data.mensajesList !=null)
                        {
                            var lista= data.mensajesList;
                            string msgLError = "";
                            foreach (var item in lista)
                                msgLError += (item.descripcion + "\n");

                            throw new Exception(msgLError);
                        }

                        // Without a message list, the response's codigo alone becomes the
                        // exception message.
                        throw new Exception(data.codigo);
                    }
                       
                    // Reached only when pTrycatchActivo is false, so a rejected request yields
                    // null.
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async twin of ApiObtenerCufd, with the same transaccion check, message joining and
        /// codigo fallback.
        /// </summary>
        public async Task<CufdResponseDto> ApiObtenerCufdAsync(CufdRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                CufdResponseDto response = await _ApiOperacionesServices.SolicitudCufdAsync(pEntidad);
                if (response.transaccion)
                {
                    return response;
                }
                else
                {
                    if (pTrycatchActivo)
                    {
                        if (response.mensajesList != null)
                        {
                            MensajesListDto[] mensaje = response.mensajesList;
                            string msgLError = "";
                            foreach (var item in mensaje)
                                msgLError += (item.descripcion + "\n");

                            throw new Exception(msgLError);
                        }

                        throw new Exception(response.codigo);
                    }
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
