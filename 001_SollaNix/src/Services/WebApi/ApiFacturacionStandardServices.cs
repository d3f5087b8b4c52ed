namespace SollaNix.Services.WebApi
{
    /// <summary>
    /// Client for invoice routes under api/CompraVenta. It has the same route names as the credit
    /// and debit note client, and only the prefix and the DTO types differ.
    /// </summary>
    public class ApiFacturacionStandardServices : Services, Interfaces.IApiFacturacionStandardServices
    {
        /// <summary>
        /// pToken is not used, and as in the other gateway clients only WebApiAsync is assigned.
        /// </summary>
        public ApiFacturacionStandardServices(System.Net.Http.HttpClient httpClient, string pToken)
        {
            WebApiAsync = new Herramientas.ClienteWebApiAsync(httpClient, true);
            InicioUrl = "api/CompraVenta";
        }

        public Models.FacturaResponseDto Recepcion(Models.FacturaCompraVentaRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Recepcion";
                return Post<Models.FacturaCompraVentaRequestDto, Models.FacturaResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public Models.EnvioPaqueteResponseDto RecepcionPaquete(Models.EnvioPaqueteRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Paquete";
                return Post<Models.EnvioPaqueteRequestDto, Models.EnvioPaqueteResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public Models.AnulaFacturaResponseDto AnulacionFactura(Models.AnulaFacturaRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Anulacion";
                return Post<Models.AnulaFacturaRequestDto, Models.AnulaFacturaResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public Models.XmlGeneradoResponseDto GenerarXml(Models.FacturaCompraVentaRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarXml";
                return Post<Models.FacturaCompraVentaRequestDto, Models.XmlGeneradoResponseDto>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }
            
        /// <summary>
        /// Obtiene un cuf según parámetros seteados en el objeto CufRequestDto
        /// </summary>
        /// <param name="pEntidad">Valores de parámetros para el cálculo del CUF</param>
        /// <returns>Objeto CufResponseDto con los parámetros. En caso de error deserializa al objeto validacion</returns>
        public Models.CufResponseDto ObtenerCuf(Models.CufRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarCuf";
                // The CUF is read as a raw string and then parsed, so the shape of the JSON body
                // decides which fields of CufResponseDto get filled. The summary above says an
                // error body is deserialized into the validation object.
                string vRespuesta = Post<Models.CufRequestDto, string>(url, pEntidad);                
                // An empty or null body yields null instead of an exception.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Models.CufResponseDto>(vRespuesta);                
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /*********Metodos Async v8 ***********/

        /// <summary>
        /// Envia una factura asincronamente a la web api de impuestos para la validacion y hacerla producir 
        /// </summary>
        /// <param name="pEntidad">Datos de la factura</param>
        /// <returns>Objeto facturaResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.FacturaResponseDto> RecepcionAsync(Models.FacturaCompraVentaRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Recepcion";
                Models.FacturaResponseDto res = await PostAsync<Models.FacturaCompraVentaRequestDto, Models.FacturaResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Envió de facturas en paquete a impuestos de forma asincrona
        /// </summary>
        /// <param name="pEntidad">Datos de la factura</param>
        /// <returns>Objeto EnvioPaqueteResponseDto</returns>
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

        /// <summary>
        /// Verifica el estado de un paquete emitido en la web api de impuestos.
        /// </summary>
        /// <param name="pEntidad">Verificacion del paquete </param>
        /// <returns>Objeto EnvioPaqueteResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.EnvioPaqueteResponseDto> VerificaPaqueteAsync(Models.FacturaValidacionPaqueteRequestDto pEntidad)
        {
            try
            {
                // The route spelling validacionpaquete is lowercase, as in the notes client.
                string url = $"{ InicioUrl }/validacionpaquete";
                Models.EnvioPaqueteResponseDto res = await PostAsync<Models.FacturaValidacionPaqueteRequestDto, Models.EnvioPaqueteResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Envia a anular una factura de forma asincrona al Api de impuestos
        /// </summary>
        /// <param name="pEntidad">Datos de la factura</param>
        /// <returns>Objeto AnulaFacturaResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.AnulaFacturaResponseDto> AnulacionFacturaAsync(Models.AnulaFacturaRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Anulacion";
                Models.AnulaFacturaResponseDto res = await PostAsync<Models.AnulaFacturaRequestDto, Models.AnulaFacturaResponseDto>(url, pEntidad, true);          
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Verifica una factura emitida y verifica el API de impuestos Estado y Anulado 
        /// </summary>
        /// <param name="pEntidad">Verificacion de factura </param>
        /// <returns> Objeto VerificaFacturaResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.VerificaFacturaResponseDto> VerificaFacturaAsync(Models.VerificaFacturaRequestDto pEntidad)
        {
            try
            {
                // The lowercase verificacion route is shared with the notes client.
                string url = $"{ InicioUrl }/verificacion";
                Models.VerificaFacturaResponseDto res = await PostAsync<Models.VerificaFacturaRequestDto, Models.VerificaFacturaResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Genera un xml comprimido no firmado
        /// </summary>
        /// <param name="pEntidad">Datos de factura para xml</param>
        /// <returns>XmlResponse Dto</returns>
        public async System.Threading.Tasks.Task<Models.XmlGeneradoResponseDto> GenerarXmlAsync(Models.FacturaCompraVentaRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarXml";
                Models.XmlGeneradoResponseDto response = await PostAsync<Models.FacturaCompraVentaRequestDto, Models.XmlGeneradoResponseDto>(url, pEntidad, true);
                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene un cuf según parámetros seteados en el objeto CufRequestDto.
        /// </summary>
        /// <param name="pEntidad">Valores de parámetros para el cálculo del CUF</param>
        /// <returns>Objeto CufResponseDto con los parámetros. En caso de error deserializa al objeto validacion</returns>
        public async System.Threading.Tasks.Task<Models.CufResponseDto> ObtenerCufAsync(Models.CufRequestDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/GenerarCuf";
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
