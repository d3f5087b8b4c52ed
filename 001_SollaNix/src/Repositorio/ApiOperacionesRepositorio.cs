/*
 * Turns replies from the operations web service into DTOs or errors. Each method calls a service
 * built around the supplied HttpClient and checks its success marker. It then returns the result,
 * throws with the error message, or returns null, depending on pTrycatchActivo. The sync and async
 * pairs follow the same rules.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;

namespace SollaNix.Repositorio
{
    public class ApiOperacionesRepositorio : IApiOperacionesRepositorio
    {
        private IApiOperacionesServices _ApiOperacionesServices;

        public ApiOperacionesRepositorio(HttpClient httpClient)
        {
            _ApiOperacionesServices = new ApiOperacionesServices(httpClient);
        }

        /// <summary>
        /// A Success value of 0 means Data holds a JSON Sfe_CufdDto to deserialize. Any other value
        /// is an error described by MensajeError.
        /// </summary>
        public Sfe_CufdDto Insert(Sfe_CufdDto pRequest, bool pTrycatchActivo = true)
        {
            try
            {
                var response = _ApiOperacionesServices.Insert(pRequest);
                if(response.Success == 0)
                {
                    Sfe_CufdDto res = JsonConvert.DeserializeObject<Sfe_CufdDto>(response.Data);
                    return res;
                }
                string mensaje = response.MensajeError;
                // pTrycatchActivo only governs this rejected-reply case. Transport and
                // deserialization failures are always rethrown by the catch below.
                if (pTrycatchActivo) throw new Exception(mensaje);
                return null;
            }
            catch (Exception ex)
            {
                // The exception thrown just above is caught here too, so callers get an Exception
                // whose InnerException carries the same message.
                throw new Exception(ex.Message, ex);
            }
        }

        public VerificaNitResponseDto VerificarNit(VerificaNitRequestDto pRequest, bool pTrycatchActivo = true)
        {
            try
            {
                var response = _ApiOperacionesServices.VerificarNit(pRequest);
                // Only transaccion decides success. On failure, any details from the service are
                // dropped in favor of a fixed message saying the NIT was rejected.
                if (response.transaccion) return response;
                string mensaje = "El Nit no es valido en Impuestos Internos, por favor revise.";
                if (pTrycatchActivo) throw new Exception(mensaje);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #region Métodos asíncronos

        /// <summary>
        /// Awaits the async service call and applies exactly the rules of Insert.
        /// </summary>
        public async Task<Sfe_CufdDto> InsertAsync(Sfe_CufdDto pRequest, bool pTrycatchActivo = true)
        {
            try
            {
                var response = await _ApiOperacionesServices.InsertAsync(pRequest);
                if (response.Success == 0)
                {
                    Sfe_CufdDto res = JsonConvert.DeserializeObject<Sfe_CufdDto>(response.Data);
                    return res;
                }
                string mensaje = response.MensajeError;
                if (pTrycatchActivo) throw new Exception(mensaje);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<VerificaNitResponseDto> VerificarNitAsync(VerificaNitRequestDto pRequest, bool pTrycatchActivo = true)
        {
            try
            {
                var response = await _ApiOperacionesServices.VerificarNitAsync(pRequest);
                if(response.transaccion) return response;
                string mensaje = "El Nit no es valido en Impuestos Internos, por favor revise.";
                if (pTrycatchActivo) throw new Exception(mensaje);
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
