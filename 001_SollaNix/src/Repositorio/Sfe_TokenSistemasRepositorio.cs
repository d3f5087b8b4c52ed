/*
 * Reads, creates and deactivates token records through the token systems web service, in both
 * blocking and async versions. Queries send a numeric selector, the pActivo filter and the id as
 * text, and deserialize Data only when Success is 0. List queries return the whole list, while
 * single lookups take the first entry. On a rejected reply, pTrycatchActivo chooses between
 * throwing MensajeError and returning null. Every exception leaves wrapped, with the original kept
 * as InnerException.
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
    public class Sfe_TokenSistemasRepositorio : ISfe_TokenSistemasRepositorio
    {
        private ISfe_TokenSistemasServices _Sfe_TokenSistemasServices;
        
        /// <summary>
        /// httpClient may be omitted, in which case null is passed straight to the service together
        /// with false.
        /// </summary>
        public Sfe_TokenSistemasRepositorio(HttpClient httpClient = null)
        {
            _Sfe_TokenSistemasServices = new Sfe_TokenSistemasServices(httpClient, false);
        }

        /// <summary>
        /// Sends selector 1 with the byte id and returns the deserialized list as is, so an empty
        /// JSON array gives an empty list.
        /// </summary>
        public List<Sfe_TokenSistemaDto> ObtenerTodos(byte pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                var response = _Sfe_TokenSistemasServices.Consultas(1, pActivo, pId.ToString());
                if (response.Success == 0)
                {
                    List<Sfe_TokenSistemaDto> res = JsonConvert.DeserializeObject<List<Sfe_TokenSistemaDto>>(response.Data);
                    return res;
                }
                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                // The wrapping also covers a Data payload that does not match the target type,
                // because Json.NET throws inside the try.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends selector 3. Only this lookup pair defaults pTrycatchActivo to true, so a rejected
        /// reply throws unless the caller passes false.
        /// </summary>
        public Sfe_TokenSistemaDto ObtenerPorSistemaId(byte pId, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                var response = _Sfe_TokenSistemasServices.Consultas(3, pActivo, pId.ToString());
                if (response.Success == 0)
                {
                    // First throws on an empty list, and callers see that error wrapped by the
                    // catch whatever pTrycatchActivo says.
                    var res = JsonConvert.DeserializeObject<List<Sfe_TokenSistemaDto>>(response.Data).First();
                    return res;
                }
                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends selector 2 with an int id, the only query here not limited to byte ids from 0 to
        /// 255.
        /// </summary>
        public Sfe_TokenSistemaDto ObtenerPorId(int pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                var response = _Sfe_TokenSistemasServices.Consultas(2, pActivo, pId.ToString());
                if(response.Success == 0)
                {
                    var res = JsonConvert.DeserializeObject<List<Sfe_TokenSistemaDto>>(response.Data).First();
                    return res;
                }
                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Data is read as a single object rather than a list, holding the record the service
        /// returns after inserting pEntidad.
        /// </summary>
        public Sfe_TokenSistemaDto Insert(Sfe_TokenSistemaDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                var response = _Sfe_TokenSistemasServices.Insert(pEntidad);
                if(response.Success == 0)
                {
                    var res = JsonConvert.DeserializeObject<Sfe_TokenSistemaDto>(response.Data);
                    return res;
                }

                // With the default of false, a rejected insert yields null unless the caller opts
                // in to the exception.
                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #region Métodos asíncronos
        /// <summary>
        /// Async mirrors of the methods above, with the same selectors and the same defaults.
        /// </summary>
        public async Task<List<Sfe_TokenSistemaDto>> ObtenerTodosAsync(byte pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                var response = await _Sfe_TokenSistemasServices.ConsultasAsync(1, pActivo, pId.ToString());
                if (response.Success == 0)
                {
                    List<Sfe_TokenSistemaDto> data = JsonConvert.DeserializeObject<List<Sfe_TokenSistemaDto>>(response.Data);
                    return data;
                }
                if (pTrycatchActivo)
                {
                    throw new Exception(response.MensajeError);
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<Sfe_TokenSistemaDto> ObtenerPorSistemaIdAsync(byte pId, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                // Uses selector 3 and a default of true, matching ObtenerPorSistemaId.
                var response = await _Sfe_TokenSistemasServices.ConsultasAsync(3, pActivo, pId.ToString());
                if (response.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<Sfe_TokenSistemaDto>>(response.Data).First();
                    return data;
                }
                if (pTrycatchActivo)
                {
                    throw new Exception(response.MensajeError);
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<Sfe_TokenSistemaDto> ObtenerPorIdAsync(int pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                var response = await _Sfe_TokenSistemasServices.ConsultasAsync(2, pActivo, pId.ToString());
                if (response.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<Sfe_TokenSistemaDto>>(response.Data).First();
                    return data;
                }
                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<Sfe_TokenSistemaDto> InsertAsync(Sfe_TokenSistemaDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                // Awaits the insert and applies the same Success and null rules as Insert.
                var response = await _Sfe_TokenSistemasServices.InsertAsync(pEntidad);
                if (response.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<Sfe_TokenSistemaDto>(response.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends pEntidad to the service's deactivation call and, when Success is 0, returns the
        /// single record deserialized from Data. pTrycatchActivo defaults to false, so a rejected
        /// reply returns null.
        /// </summary>
        public async Task<Sfe_TokenSistemaDto> DesactivaTokenAsync(Sfe_TokenSistemaDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                var response = await _Sfe_TokenSistemasServices.DesactivaTokenAsync(pEntidad);
                if (response.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<Sfe_TokenSistemaDto>(response.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                // Keeps the original failure as InnerException, and the MensajeError exception
                // thrown above is wrapped the same way.
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion Métodos asíncronos

    }
}
