namespace SollaNix.Services.WebApi
{
    /// <summary>
    /// Client for catalog synchronisation under api/Sincronizacion. Callers choose the catalog
    /// route through pUrl, and the token goes in the query string.
    /// </summary>
    public class ApiSincronizacionServices : Services, Interfaces.IApiSincronizacionServices
    {
        public ApiSincronizacionServices(System.Net.Http.HttpClient httpClient)
        {
            WebApiAsync = new Herramientas.ClienteWebApiAsync(httpClient, true);
            InicioUrl = "api/Sincronizacion";

            // The token is captured at construction, so a renewed FMain.TokenSfe is not seen by an
            // existing instance.
            Token = Formularios.Principal.FMain.TokenSfe;
        }

      
        /* 
         * Async V 8  
         */   
        
        /// <summary>
        /// Permite sincronizar los datos Modalidad factura, Evento de acuerdo a la posicion del Combobox del emisor
        /// Sincroniza los codigos propios del impuestos con la box de nuestro emisor 
        /// </summary>
        /// <typeparam name="TResult">Tipo de parámetros que devolverá el método</typeparam>
        /// <param name="pUrl">Responsa la opcion a utilizar metodo </param>
        /// <param name="pEntidad">Contendra todo lo que se envia al api de impuestos, codigos</param>
        /// <returns>TResult</returns>        
        public async System.Threading.Tasks.Task<TResult> ObtenerListaDatosAsync<TResult>(string pUrl, Models.ListaRequestDto pEntidad)
        {
            try
            {
                // pUrl is inserted without escaping and must be a bare route segment. A pUrl that
                // already contains a '?' would produce a second query separator in front of token.
                string url = $"{ InicioUrl }/{ pUrl }?token={ Token }";
                TResult res = await PostAsync<Models.ListaRequestDto, TResult>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Permite sincronizar los datos de Municipios de acuerdo al departamento seleccionado, se toma el codigo que se asigne en departamento de nuestro emisor       
        /// </summary>
        /// <typeparam name="TResponse">Tipo de parámetros que devolverá el método</typeparam>
        /// <typeparam name="TRequest">TResult Del tipo de dato de un municipio</typeparam>
        /// <param name="pUrl">Responsa la opcion a utilizar metodo </param>
        /// <param name="pEntidad">Contendra todo lo que se envia al api de impuestos, codigos</param>
        /// <returns>TResult</returns>        
        public async System.Threading.Tasks.Task<TResponse> ObtenerListaDatosAsync<TRequest, TResponse>(string pUrl, TRequest pEntidad)
        {
            try
            {
                // Generic overload for catalogs whose request is not ListaRequestDto. It builds
                // the url the same way, so the same rules for pUrl apply.
                string url = $"{ InicioUrl }/{ pUrl }?token={ Token }";
                TResponse res = await PostAsync<TRequest, TResponse>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<TResult> ObtenerListaLeyendaAsync<TResult>(string pUrl, Models.ListaRequestDto pEntidad)
        {
            try
            {
                // Same request and url as the single-type ObtenerListaDatosAsync; only the method
                // name differs.
                string url = $"{ InicioUrl }/{ pUrl }?token={ Token }";
                TResult res = await PostAsync<Models.ListaRequestDto, TResult>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }


         /* Fecha y hora sin*/

        public async System.Threading.Tasks.Task<Models.FechaHoraResponseDto> ObtenerFechaHoraSinAsync(Models.ListaRequestDto pEntidad)
        {
            try
            {
                // Fixed FechaHora route, which returns the date and time as a
                // FechaHoraResponseDto.
                string url = $"{ InicioUrl }/FechaHora?token={ Token }";
                Models.FechaHoraResponseDto res = await PostAsync<Models.ListaRequestDto, Models.FechaHoraResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad)
        {
            try
            {
                // Insert and update post to the bare InicioUrl with no token, unlike the catalog
                // methods.
                Models.ResultadoDto resultado = await PostAsync<TEntity>(InicioUrl, pEntidad, true);
                return resultado;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.ResultadoDto> UpdateAsync<TEntity>(TEntity pEntidad)
        {
            try
            {
                Models.ResultadoDto resultado = await PutAsync<TEntity>(InicioUrl, pEntidad, true);
                return resultado;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }
       
    }
}
