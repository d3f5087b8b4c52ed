/*
 * Reads and updates configuration records through the configuration service. Four of the reads
 * exist both as a blocking call on Get and as an awaited call on GetAsync. Each read passes a
 * numeric option and, on Success 0, deserializes the JSON in Data as a list, returning either the
 * whole list or only its first element. UpdateVersionAsync returns the service's ResultadoDto as
 * received. A non-zero Success throws with MensajeError, or returns null when pTrycatchActivo is
 * false, and any exception is rewrapped keeping its message, with the original as InnerException.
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
    public class ConfigRepositorio : IConfigRepositorio
    {
        private IConfigServices _ConfigServices;

        public ConfigRepositorio(HttpClient httpClient = null)
        {
            // The constructor always passes false as the second argument to ConfigServices,
            // whatever the caller supplies.
            _ConfigServices = new ConfigServices(httpClient, false);
        }

        /// <summary>
        /// Uses option 1 with pConfigId as search text and pActivo fixed to false; the service
        /// answers with a list, and only its first entry is returned.
        /// </summary>
        public ConfigDto GetId(string pConfigId, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = _ConfigServices.Get(1, false, pConfigId);
                if (resultado.Success == 0)
                {
                    List<ConfigDto> res = JsonConvert.DeserializeObject<List<ConfigDto>>(resultado.Data);
                    // First throws if the list is empty, and the catch below wraps that exception,
                    // so an unknown id ends in an exception even when pTrycatchActivo is false.
                    return res.First();
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Uses option 2 with empty search text; pActivo is forwarded as given and the whole
        /// deserialized list is returned.
        /// </summary>
        public List<ConfigDto> GetTodos(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = _ConfigServices.Get(2, pActivo, "");
                if (resultado.Success == 0)
                {
                    List<ConfigDto> res = JsonConvert.DeserializeObject<List<ConfigDto>>(resultado.Data);
                    return res;
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Option 3 returns ConfigListDto rows instead of ConfigDto; otherwise it follows GetTodos.
        /// </summary>
        public List<ConfigListDto> GetList(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = _ConfigServices.Get(3, pActivo, "");
                if (resultado.Success == 0)
                {
                    List<ConfigListDto> res = JsonConvert.DeserializeObject<List<ConfigListDto>>(resultado.Data);
                    return res;
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Option 5 takes no id and returns the first FechaServidorDto from the list; an empty list
        /// raises an exception regardless of pTrycatchActivo.
        /// </summary>
        public FechaServidorDto GetFechaServidor(bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = _ConfigServices.Get(5, false, "");
                if (resultado.Success == 0)
                {
                    List<FechaServidorDto> res = JsonConvert.DeserializeObject<List<FechaServidorDto>>(resultado.Data);
                    return res.First();
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        /// <summary>
        /// Asynchronous twin of GetId: same option, arguments and first-element rule, but it awaits
        /// GetAsync instead of blocking on Get.
        /// </summary>
        public async Task<ConfigDto> GetIdAsync(string pConfigId, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _ConfigServices.GetAsync(1, false, pConfigId);
                if (resultado.Success == 0)
                {
                    List<ConfigDto> res = JsonConvert.DeserializeObject<List<ConfigDto>>(resultado.Data);
                    return res.First();
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Awaited version of GetTodos, using the same option 2 and empty search text.
        /// </summary>
        public async Task<List<ConfigDto>> GetTodosAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _ConfigServices.GetAsync(2, pActivo, "");
                if (resultado.Success == 0)
                {
                    List<ConfigDto> res = JsonConvert.DeserializeObject<List<ConfigDto>>(resultado.Data);
                    return res;
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Awaited version of GetList, using option 3.
        /// </summary>
        public async Task<List<ConfigListDto>> GetListAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _ConfigServices.GetAsync(3, pActivo, "");
                if (resultado.Success == 0)
                {
                    List<ConfigListDto> res = JsonConvert.DeserializeObject<List<ConfigListDto>>(resultado.Data);
                    return res;
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Awaited version of GetFechaServidor, using option 5 and taking the first row of the
        /// result.
        /// </summary>
        public async Task<FechaServidorDto> GetFechaServidorAsync(bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _ConfigServices.GetAsync(5, false, "");
                if (resultado.Success == 0)
                {
                    List<FechaServidorDto> res = JsonConvert.DeserializeObject<List<FechaServidorDto>>(resultado.Data);
                    return res.First();
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Sends the whole ConfigDto with option 2 and returns the service's ResultadoDto unchanged
        /// on success; nothing in Data is deserialized here.
        /// </summary>
        public async Task<ResultadoDto> UpdateVersionAsync(ConfigDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _ConfigServices.UpdateVersionAsync(pEntidad, 2);

                if (res.Success == 0)
                {
                    return res;
                }

                if (pTrycatchActivo) throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Option 6 with no search text; the first ConfigDto of the answer is returned, so an empty
        /// answer throws even when pTrycatchActivo is false.
        /// </summary>
        public async Task<ConfigDto> ValidaLicenciaAsync(bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _ConfigServices.GetAsync(6, false, "");
                if (resultado.Success == 0)
                {
                    List<ConfigDto> res = JsonConvert.DeserializeObject<List<ConfigDto>>(resultado.Data);
                    return res.First();
                }

                if (pTrycatchActivo) throw new Exception(resultado.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
