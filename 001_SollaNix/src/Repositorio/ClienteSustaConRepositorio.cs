/*
 * Repository for client records tied to controlled substances, built on a service created with an
 * optional HttpClient. Lookups call ConsultasAsync with selector 1, 2 or 3, an active flag and a
 * string parameter; insert and deactivate pass the entity. When Success is 0, Data is deserialized
 * with Newtonsoft.Json. Otherwise the method throws MensajeError or returns null according to
 * pTrycatchActivo, and every caught exception is rewrapped with the original as InnerException.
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
    public class ClienteSustaConRepositorio : IClienteSustaConRepositorio
    {
        /// <summary>
        /// Created once in the constructor and used by every method.
        /// </summary>
        IClienteSustaConServices _ClienteSustaConServices;

        /// <summary>
        /// The HttpClient defaults to null and is passed to the service with the literal false, as
        /// in the authorization repository.
        /// </summary>
        public ClienteSustaConRepositorio(HttpClient httpClient = null)
        {
            _ClienteSustaConServices = new ClienteSustaConServices(httpClient, false);
        }

        /// <summary>
        /// Selector 1 with the active flag fixed to true and an empty parameter. pTrycatchActivo
        /// defaults to true here but to false in the other methods.
        /// </summary>
        public async Task<List<ClienteSustaConDto>> GetClienteSustaConAsync(bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = "";
                ResultadoDto res = await _ClienteSustaConServices.ConsultasAsync(1, true, parametros);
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
        /// Selector 2 keyed by pId, returning the whole list. With default arguments, a non-zero
        /// Success yields null.
        /// </summary>
        public async Task<List<ClienteSustaConDto>> NitNoUsadosParaSustanciasAsync(string pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _ClienteSustaConServices.ConsultasAsync(2, pActivo, pId);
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
        /// Selector 3 keyed by pId; the array in Data is reduced to its first element.
        /// </summary>
        public async Task<ClienteSustaConDto> VeriNitNoUsadosParaSustanciasAsync(string pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _ClienteSustaConServices.ConsultasAsync(3, pActivo, pId);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<ClienteSustaConDto>>(res.Data);
                    // An empty array makes First throw, and the catch rewraps that. So "no rows"
                    // reaches the caller as an exception, while a non-zero Success with defaults
                    // returns null.
                    return data.First();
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
        /// Sends the entity to the insert call and expects one JSON object back in Data.
        /// </summary>
        public async Task<ClienteSustaConDto> InsertClienteSustaConAsync(ClienteSustaConDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _ClienteSustaConServices.InsertClienteSustaConAsync(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<ClienteSustaConDto>(res.Data);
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
        /// Sends the entity to the deactivation call and reads back the resulting record. It
        /// returns null on failure unless pTrycatchActivo is true.
        /// </summary>
        public async Task<ClienteSustaConDto> DesactivarClienteSustaConAsync(ClienteSustaConDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _ClienteSustaConServices.DesactivarClienteSustaConAsync(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<ClienteSustaConDto>(res.Data);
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
