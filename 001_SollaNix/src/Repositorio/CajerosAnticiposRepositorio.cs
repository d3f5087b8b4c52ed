/*
 * Synchronous repository over a cashier-advance service. Its two lookups send selector 1 or 2 with
 * the active flag false and a string parameter; Insert and Update send the entity. Each reads a
 * ResultadoDto and deserializes Data only when Success is 0. Otherwise it throws MensajeError or
 * returns null according to pTrycatchActivo, which defaults to true in every method. Caught
 * exceptions are rewrapped as plain Exception, with the original kept as InnerException.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace SollaNix.Repositorio
{
    public class CajerosAnticiposRepositorio : ICajerosAnticiposRepositorio
    {
        /// <summary>
        /// Built by the parameterless constructor without an HttpClient, so the service chooses its
        /// own transport.
        /// </summary>
        ICajerosAnticiposServices _CajerosAnticiposServices;

        public CajerosAnticiposRepositorio()
        {
            _CajerosAnticiposServices = new CajerosAnticiposServices();
        }
        
        /// <summary>
        /// The habilitation number is sent as its decimal text, so 1205 becomes "1205".
        /// </summary>
        public List<CajeroAnticipoDto> GetCajeroAnticipo(int pNroHabilitacioncajero, bool pTrycatchActivo = true)
        {
            try
            {
                string parametros = pNroHabilitacioncajero.ToString().Trim();
                // Get hands back the ResultadoDto directly, so there is nothing to await here or
                // in the other methods of this class.
                ResultadoDto res = _CajerosAnticiposServices.Get(1, false, parametros);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroAnticipoDto>>(res.Data);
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
                // The rewrap also catches the exception thrown for a non-zero Success, so callers
                // see that exception with the same message as InnerException.
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Selector 2 with pFecha forwarded as given. Nothing here parses or checks its format.
        /// </summary>
        public List<CajeroAnticipoDto> GetListCajerosAnticipos(string pFecha, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _CajerosAnticiposServices.Get(2, false, pFecha);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<CajeroAnticipoDto>>(res.Data);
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
        /// Data must hold a single JSON object for the inserted record. A non-zero Success throws
        /// by default.
        /// </summary>
        public CajeroAnticipoDto Insert(CajeroAnticipoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _CajerosAnticiposServices.Insert(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<CajeroAnticipoDto>(res.Data);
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
        /// Same contract as Insert, but goes through the service's Update call.
        /// </summary>
        public CajeroAnticipoDto Update(CajeroAnticipoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = _CajerosAnticiposServices.Update(pEntidad);
                if (res.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<CajeroAnticipoDto>(res.Data);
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
