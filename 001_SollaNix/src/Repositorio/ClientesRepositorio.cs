/*
 * Reads and creates client records through a web API and turns its JSON replies into typed DTOs.
 * Each public method asks the ClientesServices object, built once in the constructor over the
 * caller's HttpClient, for a ResultadoDto. A Success value of 0 means the Data string holds JSON
 * to deserialize, and any other value is handled according to pTrycatchActivo. The synchronous and
 * asynchronous pairs send the same option number and arguments, so a change to one should be made
 * in the other too. Every failure leaves as a plain Exception that wraps the original one.
 */
using System;
using System.Collections.Generic;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System.Threading.Tasks;
using SollaNix.Services.WebApi;
using System.Net.Http;
using System.Linq;

namespace SollaNix.Repositorio
{
    public class ClientesRepositorio : IClientesRepositorio
    {
        /// <summary>
        /// Set once by the constructor and shared by all methods; the repository keeps no other
        /// state.
        /// </summary>
        private IClientesServices _ClientesServices;

        /// <summary>
        /// The HttpClient is handed on to ClientesServices, and its lifetime and base address stay
        /// with whoever passed it in.
        /// </summary>
        public ClientesRepositorio(HttpClient httpClient)
        {
            _ClientesServices = new ClientesServices(httpClient);
        }

        public List<ClientesNroDocumentoDto> GetClientesNroDocumento(bool pOpciones, bool pTrycatchActivo = true)
        {
            try
            {
                // Asks for option 9 with the active flag fixed to true and an empty search string.
                var entidad = _ClientesServices.Get(9, true, "");
                // Success 0 is the only outcome treated as valid; Data is then expected to be a
                // JSON array of ClientesNroDocumentoDto.
                if (entidad.Success == 0)
                {
                    List<ClientesNroDocumentoDto> row = JsonConvert.DeserializeObject<List<ClientesNroDocumentoDto>>(entidad.Data);
                    return row;
                }
                // With pTrycatchActivo true, a non-zero Success becomes an exception carrying the
                // server's MensajeError; with false, the caller gets null instead. Errors from the
                // call itself or from deserializing still throw either way.
                if (pTrycatchActivo)
                    throw new Exception(entidad.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                // Every exception, including the one thrown just above, is rewrapped as a plain
                // Exception with the same Message and the original as InnerException, so callers
                // that catch a specific type must look at InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        public ClientesNroDocumentoDto GetClientesNroDocumentoId(string pNroDocumento, bool pTrycatchActivo = true)
        {
            try
            {
                // Option 10 with the document number passed as the search argument.
                var entidad = _ClientesServices.Get(10, true,pNroDocumento);
                if (entidad.Success == 0)
                {
                    List<ClientesNroDocumentoDto> row = JsonConvert.DeserializeObject<List<ClientesNroDocumentoDto>>(entidad.Data);
                    // The reply is still a JSON array, and only its first element is returned. An
                    // empty array makes First throw InvalidOperationException, which the catch
                    // below rewraps, so an unknown document number surfaces as an exception even
                    // when pTrycatchActivo is false.
                    return row.First();
                }
                if (pTrycatchActivo)
                    throw new Exception(entidad.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

		public ClienteDto GetClienteId(int pClienteId, bool pTrycatchActivo = true)
        {
            try
            {
                // Option 1 with the active flag false; the integer id is sent as text, so 42
                // becomes "42".
                var entidad = _ClientesServices.Get(1, false, pClienteId.ToString());
                if (entidad.Success == 0)
                {
                    List<ClienteDto> row = JsonConvert.DeserializeObject<List<ClienteDto>>(entidad.Data);
                    // Same first-element rule as the document lookup: an empty reply throws rather
                    // than returning null.
                    return row.First();
                }
                if (pTrycatchActivo)
                    throw new Exception(entidad.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public List<AyudaBusquedaDto> GetAyudaBusqueda(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                // Option 7; unlike the lookups above, the caller's pActivo is forwarded to the
                // service.
                var entidad = _ClientesServices.Get(7, pActivo, "");
                if (entidad.Success == 0)
                {
                    List<AyudaBusquedaDto> row = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(entidad.Data);
                    return row;
                }
                if (pTrycatchActivo)
                    throw new Exception(entidad.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #region Asyn

        /// <summary>
        /// Mirrors GetClientesNroDocumento over GetAsync; the awaited call runs inside the try, so
        /// network faults are wrapped the same way.
        /// </summary>
        public async Task<List<ClientesNroDocumentoDto>> GetClientesNroDocumentoAsync(bool pOpciones, bool pTrycatchActivo = true)
        {
            try
            {
                var res = await _ClientesServices.GetAsync(9, true, "");
                if (res.Success == 0)
                {
                    List<ClientesNroDocumentoDto> data = JsonConvert.DeserializeObject<List<ClientesNroDocumentoDto>>(res.Data);
                    return data;
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async twin of GetClientesNroDocumentoId, with the same behaviour of First on an empty
        /// array.
        /// </summary>
        public async Task<ClientesNroDocumentoDto> GetClientesNroDocumentoIdAsync(string pNroDocumento, bool pTrycatchActivo = true)
        {
            try
            {
                var res = await _ClientesServices.GetAsync(10, true, pNroDocumento);
                if (res.Success == 0)
                {
                    List<ClientesNroDocumentoDto> data = JsonConvert.DeserializeObject<List<ClientesNroDocumentoDto>>(res.Data);
                    return data.First();
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ClienteDto> GetClienteIdAsync(int pClienteId, bool pTrycatchActivo = true)
        {
            try
            {
                var res = await _ClientesServices.GetAsync(1, false, pClienteId.ToString());
                if (res.Success == 0)
                {
                    List<ClienteDto> data = JsonConvert.DeserializeObject<List<ClienteDto>>(res.Data);
                    return data.First();
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<List<AyudaBusquedaDto>> GetAyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                var res = await _ClientesServices.GetAsync(7, pActivo, "");
                if (res.Success == 0)
                {
                    List<AyudaBusquedaDto> data = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(res.Data);
                    return data;
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<List<ClienteSytatiaDto>> GetClientesSytatiaAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                // Option 11 gives the ClienteSytatiaDto list.
                var res = await _ClientesServices.GetAsync(11, pActivo, "");
                if (res.Success == 0)
                {
                    // Deserializes into ClienteSytatiaDto; pActivo is forwarded as in
                    // GetAyudaBusquedaAsync.
                    List<ClienteSytatiaDto> data = JsonConvert.DeserializeObject<List<ClienteSytatiaDto>>(res.Data);
                    return data;
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

		/// <summary>
		/// Sends the new entity to the service and returns the stored version parsed from Data as a
		/// single object rather than an array, so the reply must be a JSON object.
		/// </summary>
		public ClientesNroDocumentoDto InsertClientesNroDocumento(ClientesNroDocumentoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var entidad = _ClientesServices.InsertClientesNroDocumento(pEntidad);
                if (entidad.Success == 0)
                {
                    ClientesNroDocumentoDto row = JsonConvert.DeserializeObject<ClientesNroDocumentoDto>(entidad.Data);
                    return row;
                }
                if (pTrycatchActivo)
                    throw new Exception(entidad.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Async form of the insert, with the same single-object expectation and error handling.
        /// </summary>
        public async Task<ClientesNroDocumentoDto> InsertClientesNroDocumentoAsync(ClientesNroDocumentoDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                var res = await _ClientesServices.InsertClientesNroDocumentoAsync(pEntidad);
                if (res.Success == 0)
                {
                    ClientesNroDocumentoDto data = JsonConvert.DeserializeObject<ClientesNroDocumentoDto>(res.Data);
                    return data;
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion

    }
}
