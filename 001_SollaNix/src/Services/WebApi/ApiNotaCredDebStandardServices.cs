/*
 * Sends credit and debit note requests to the tax web API under the "api/NotasCreditoDebito"
 * route. It covers reception, package reception, package and note verification, annulment, XML
 * generation and CUF generation. Every method appends a fixed segment to InicioUrl and passes the
 * request DTO to the inherited Post or PostAsync, which does the serialization and the HTTP
 * exchange. The synchronous and asynchronous variants of an operation post to the same path. Any
 * exception is rethrown as a new System.Exception that keeps the original message and holds the
 * original exception as its inner exception.
 */
namespace SollaNix.Services.WebApi
{
    public class ApiNotaCredDebStandardServices : Services, Interfaces.IApiNotaCredDebStandardServices
    {
        public ApiNotaCredDebStandardServices(System.Net.Http.HttpClient httpClient, string pToken)
        {
            WebApiAsync = new Herramientas.ClienteWebApiAsync(httpClient, true);
            // Every path below starts with this prefix, so changing it moves all twelve operations
            // at once.
            InicioUrl = "api/NotasCreditoDebito";
        }

        public Models.NotaCreditoDebitoResponseDto Recepcion(Models.NotaCreditoDebitoRequestDto pEntidad)
        {
            try
            {
                // For example, this yields the relative path "api/NotasCreditoDebito/Recepcion",
                // which RecepcionAsync also uses.
                string url = $"{ InicioUrl }/Recepcion";
                return Post<Models.NotaCreditoDebitoRequestDto, Models.NotaCreditoDebitoResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                // Rewrapping keeps the message and puts the original in InnerException, but
                // callers that catch a specific exception type will only see System.Exception
                // here.
                throw new System.Exception(ex.Message, ex);
            }
        }

        public Models.EnvioPaqueteResponseDto RecepcionPaquete(Models.EnvioPaqueteRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Paquete";
                // Package submission returns the same EnvioPaqueteResponseDto type that
                // VerificaPaqueteAsync returns when the package is checked later.
                return Post<Models.EnvioPaqueteRequestDto, Models.EnvioPaqueteResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public Models.AnulaNotaCredDebResponseDto AnulacionNotaCredDeb(Models.AnulaNotaCredDebRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Anulacion";
                // Shares the "/Anulacion" segment with AnulacionNotaCredDebAsync; only the
                // transport differs.
                return Post<Models.AnulaNotaCredDebRequestDto, Models.AnulaNotaCredDebResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }       

        public Models.XmlGeneradoResponseDto GenerarXml(Models.NotaCreditoDebitoRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarXml";
                // Takes the same request DTO as Recepcion but posts it to "/GenerarXml", so the
                // same note payload can be sent here to get an XmlGeneradoResponseDto back instead
                // of a reception response.
                return Post<Models.NotaCreditoDebitoRequestDto, Models.XmlGeneradoResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }
            
        public Models.CufResponseDto ObtenerCuf(Models.CufRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarCuf";
                // Unlike the other calls, the response is first read as a raw string. It is then
                // deserialized with Newtonsoft.Json into CufResponseDto. A body that cannot be
                // parsed raises a JSON exception, which the catch below wraps like any other
                // error.
                string vRespuesta = Post<Models.CufRequestDto, string>(url, pEntidad);                
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Models.CufResponseDto>(vRespuesta);                
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Each async method awaits PostAsync and returns its result unchanged; only the exception
        /// is rewrapped.
        /// </summary>
        public async System.Threading.Tasks.Task<Models.NotaCreditoDebitoResponseDto> RecepcionAsync(Models.NotaCreditoDebitoRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Recepcion";
                Models.NotaCreditoDebitoResponseDto res = await PostAsync<Models.NotaCreditoDebitoRequestDto, Models.NotaCreditoDebitoResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.EnvioPaqueteResponseDto> RecepcionPaqueteAsync(Models.EnvioPaqueteRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Paquete";
                Models.EnvioPaqueteResponseDto res = await PostAsync<Models.EnvioPaqueteRequestDto, Models.EnvioPaqueteResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.EnvioPaqueteResponseDto> VerificaPaqueteAsync(Models.FacturaValidacionPaqueteRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/validacionpaquete";
                // The status check posts to "/validacionpaquete" and reuses the
                // EnvioPaqueteResponseDto type returned by package reception.
                Models.EnvioPaqueteResponseDto res = await PostAsync<Models.FacturaValidacionPaqueteRequestDto, Models.EnvioPaqueteResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.AnulaNotaCredDebResponseDto> AnulacionNotaCredDebAsync(Models.AnulaNotaCredDebRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Anulacion";
                // Same endpoint as the synchronous AnulacionNotaCredDeb, so both produce an
                // AnulaNotaCredDebResponseDto from the same server route.
                Models.AnulaNotaCredDebResponseDto res = await PostAsync<Models.AnulaNotaCredDebRequestDto, Models.AnulaNotaCredDebResponseDto>(url, pEntidad, true);          
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Verifica una nota de crédito débito emitida y verifica el API de impuestos Estado y Anulado 
        /// </summary>
        /// <param name="pEntidad">Verificacion de la nota </param>
        /// <returns> Objeto VerificaNotaCredDebResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.VerificaNotaCredDebResponseDto> VerificaNotaCredDebAsync(Models.VerificaNotaCredDebRequestDto pEntidad)
        {
            try
            {
                // Posts to "/verificacion" and returns the note-specific
                // VerificaNotaCredDebResponseDto.
                string url = $"{ InicioUrl }/verificacion";
                Models.VerificaNotaCredDebResponseDto res = await PostAsync<Models.VerificaNotaCredDebRequestDto, Models.VerificaNotaCredDebResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.XmlGeneradoResponseDto> GenerarXmlAsync(Models.NotaCreditoDebitoRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarXml";
                // Async counterpart of GenerarXml, with the same route and the same request and
                // response types.
                Models.XmlGeneradoResponseDto response = await PostAsync<Models.NotaCreditoDebitoRequestDto, Models.XmlGeneradoResponseDto>(url, pEntidad, true);
                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.CufResponseDto> ObtenerCufAsync(Models.CufRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarCuf";
                // Here PostAsync produces the CufResponseDto directly, instead of reading a string
                // and deserializing it separately as ObtenerCuf does.
                Models.CufResponseDto response = await PostAsync<Models.CufRequestDto, Models.CufResponseDto>(url, pEntidad, true);
                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }
    }
}
