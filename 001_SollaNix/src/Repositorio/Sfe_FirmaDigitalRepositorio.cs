/*
 * Reads and writes digital-signature records through _Sfe_FirmaDigitalServices, whose results
 * carry a Success code, JSON Data and a MensajeError. Query methods send a numeric selector, the
 * pActivo flag and the id as text, then deserialize Data with Newtonsoft.Json when Success is 0.
 * Single-record lookups take the first element of a returned array, while inserts and token
 * deactivation read one object. pTrycatchActivo chooses between throwing MensajeError and
 * returning null; it defaults to false except in the two lookups by system id. Every catch
 * rethrows a new Exception with the same message and the original as InnerException.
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
    public class Sfe_FirmaDigitalRepositorio : ISfe_FirmaDigitalRepositorio
    {
        /// <summary>
        /// The only dependency; created once in the constructor and shared by all methods.
        /// </summary>
        ISfe_FirmaDigitalServices _Sfe_FirmaDigitalServices;

        /// <summary>
        /// httpClient may be omitted, in which case null is passed on; the service's second
        /// argument is false for every instance.
        /// </summary>
        public Sfe_FirmaDigitalRepositorio(HttpClient httpClient = null)
        {
            _Sfe_FirmaDigitalServices = new Sfe_FirmaDigitalServices(httpClient, false);
        }

        /// <summary>
        /// 1
        /// </summary>
        public List<Sfe_FirmaDigitalDto> ObtenerTodos(byte pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                // Selector 1 with the byte id as text, e.g. pId 7 sends "7"; pActivo is passed
                // through unchanged.
                var resultado = _Sfe_FirmaDigitalServices.Consultas(1, pActivo, pId.ToString());

                if (resultado.Success == 0)
                {
                    List<Sfe_FirmaDigitalDto> listaFirmadigital = JsonConvert.DeserializeObject<List<Sfe_FirmaDigitalDto>>(resultado.Data);
                    return listaFirmadigital;
                }

                // The default here is false, so a failed result returns null without an exception.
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
        /// 3
        /// </summary>
        public Sfe_FirmaDigitalDto ObtenerPorSistemaId(byte pId, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                // Selector 3; the array in Data is reduced to its first element.
                var resultado = _Sfe_FirmaDigitalServices.Consultas(3, pActivo, pId.ToString());

                if (resultado.Success == 0)
                {
                    // First throws on an empty array and the catch wraps it, so an unmatched id
                    // ends in an exception even when pTrycatchActivo is false.
                    Sfe_FirmaDigitalDto firmadigital = JsonConvert.DeserializeObject<List<Sfe_FirmaDigitalDto>>(resultado.Data).First();
                    return firmadigital;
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
        /// 2
        /// </summary>
        public Sfe_FirmaDigitalDto ObtenerPorId(int pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                // Takes an int id rather than a byte and sends it with selector 2.
                var resultado = _Sfe_FirmaDigitalServices.Consultas(2, pActivo, pId.ToString());

                if (resultado.Success == 0)
                {
                    Sfe_FirmaDigitalDto firmadigital = JsonConvert.DeserializeObject<List<Sfe_FirmaDigitalDto>>(resultado.Data).First();
                    return firmadigital;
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
        /// 4
        /// </summary>
        public Sfe_FirmaDigitalDto Insert(Sfe_FirmaDigitalDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                // Insert takes no selector; a good result's Data is one JSON object, read straight
                // into the DTO.
                var resultado = _Sfe_FirmaDigitalServices.Insert(pEntidad);

                if (resultado.Success == 0)
                {
                    Sfe_FirmaDigitalDto firmadigital = JsonConvert.DeserializeObject<Sfe_FirmaDigitalDto>(resultado.Data);
                    return firmadigital;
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
        /// 3
        /// </summary> 
        public async Task<List<Sfe_FirmaDigitalDto>> ObtenerTodosAsync(byte pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                // Sends selector 3 and returns the whole array as a list; with the default flag a
                // failure returns null.
                var resultado = await _Sfe_FirmaDigitalServices.ConsultasAsync(3, pActivo, pId.ToString());

                if (resultado.Success == 0)
                {
                    List<Sfe_FirmaDigitalDto> listaFirmadigital = JsonConvert.DeserializeObject<List<Sfe_FirmaDigitalDto>>(resultado.Data);
                    return listaFirmadigital;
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
        /// 1
        /// </summary> 
        public async Task<Sfe_FirmaDigitalDto> ObtenerPorSistemaIdAsync(byte pId, bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                // Sends selector 1 and keeps only the first element of the returned array; an
                // empty array throws and is wrapped.
                var resultado = await _Sfe_FirmaDigitalServices.ConsultasAsync(1, pActivo, pId.ToString());

                if (resultado.Success == 0)
                {
                    Sfe_FirmaDigitalDto firmadigital = JsonConvert.DeserializeObject<List<Sfe_FirmaDigitalDto>>(resultado.Data).First();
                    return firmadigital;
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
        /// 2
        /// </summary> 
        public async Task<Sfe_FirmaDigitalDto> ObtenerPorIdAsync(int pId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                // Selector 2 with the int id, reduced to the first element as in ObtenerPorId.
                var resultado = await _Sfe_FirmaDigitalServices.ConsultasAsync(2, pActivo, pId.ToString());

                if (resultado.Success == 0)
                {
                    Sfe_FirmaDigitalDto firmadigital = JsonConvert.DeserializeObject<List<Sfe_FirmaDigitalDto>>(resultado.Data).First();
                    return firmadigital;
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

        public async Task<Sfe_FirmaDigitalDto> InsertAsync(Sfe_FirmaDigitalDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                // Async counterpart of Insert, with the same single-object result.
                var resultado = await _Sfe_FirmaDigitalServices.InsertAsync(pEntidad);

                if (resultado.Success == 0)
                {
                    Sfe_FirmaDigitalDto firmadigital = JsonConvert.DeserializeObject<Sfe_FirmaDigitalDto>(resultado.Data);
                    return firmadigital;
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

        public async Task<Sfe_FirmaDigitalDto> DesactivaTokenAsync(Sfe_FirmaDigitalDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                // Sends the whole record to the service's token-deactivation call and reads the
                // updated record back from Data.
                var resultado = await _Sfe_FirmaDigitalServices.DesactivaTokenAsync(pEntidad);

                if (resultado.Success == 0)
                {
                    Sfe_FirmaDigitalDto firmadigital = JsonConvert.DeserializeObject<Sfe_FirmaDigitalDto>(resultado.Data);
                    return firmadigital;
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
    }
}
