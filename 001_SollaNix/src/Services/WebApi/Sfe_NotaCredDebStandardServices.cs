namespace SollaNix.Services.WebApi
{
    /// <summary>
    /// Client for the local SFE note routes under api/Sfe_NotaCreditoDebito. Its synchronous and
    /// asynchronous paths use different transports, so which constructor was used decides which
    /// methods can work.
    /// </summary>
    public class Sfe_NotaCredDebStandardServices : Services, Interfaces.ISfe_NotaCredDebStandardServices
    {
        /// <summary>
        /// The parameterless constructor only sets WebApi, so it supports the synchronous methods;
        /// the async ones need the HttpClient overload, which sets WebApiAsync instead.
        /// </summary>
        public Sfe_NotaCredDebStandardServices()
        {
            WebApi = new Herramientas.ClienteWebApi();
            InicioUrl = "api/Sfe_NotaCreditoDebito";
        }
        public Sfe_NotaCredDebStandardServices(System.Net.Http.HttpClient httpClient)
        {
            // false is passed where the gateway clients pass true, and the async calls below
            // likewise pass false as the last argument of GetAsync and PostAsync.
            WebApiAsync = new Herramientas.ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/Sfe_NotaCreditoDebito";
        }

        /// <summary>
        /// Permite obtener la lista de codigos, descripción y otros parámetros de las entidades OperadorServicio, SfeGraficoMonedaDescripciones, SfeGraficoMonedaLeyendas
        /// </summary>
        /// <param name="pOpciones">Opción de acuerdo a lo que necesita para la aplicación </param>
        /// <param name="pActivo">Registros activos o inactivos</param>
        /// <param name="pBusqueda">Valor del filtro de busqueda</param>
        /// <returns>ResultadoDto(EsExitoso, Mensaje, Dato)</returns>
        public Models.ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // Every value is placed in the path. pActivo is rendered as True or False, and
                // with the default empty pBusqueda the url ends in a trailing slash, for example
                // api/Sfe_NotaCreditoDebito/3/True/.
                string url = $"{ InicioUrl }/{ pOpciones }/{ pActivo }/{ pBusqueda }";
                Models.ResultadoDto res = Get(url);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Permite obtener la lista de codigos, descripción y otros parámetros de las entidades OperadorServicio, SfeGraficoMonedaDescripciones, SfeGraficoMonedaLeyendas
        /// </summary>
        /// <param name="pOpciones">Opción de acuerdo a lo que necesita para la aplicación </param>
        /// <param name="pActivo">Registros activos o inactivos</param>
        /// <param name="pBusqueda">Valor del filtro de busqueda</param>
        /// <returns>ResultadoDto(EsExitoso, Mensaje, Dato)</returns>
        public async System.Threading.Tasks.Task<Models.ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                string url = $"{ InicioUrl }/{ pOpciones }/{ pActivo }/{ pBusqueda }";
                Models.ResultadoDto resultado = await GetAsync(url, false);
                return resultado;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Crea la entidad enviada en el parámetro pEntidad
        /// </summary>
        /// <typeparam name="TEntity">Tipo de la entidad enviada en el parámetro pEntidad</typeparam>
        /// <param name="pEntidad">Entidad a ser creada</param>
        /// <param name="pTipoEmpresa">Tipo de empresa Comercial = 1,  Servicios = 5 </param>
        /// <returns>ResultadoDto(EsExitoso, Mensaje, Dato)</returns>
        public Models.ResultadoDto Insert<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5)
        {
            try
            {
                string url = "";
                // Only 1 (InsertComercial) and 5 (Insert) select a route. Any other byte leaves
                // url empty, and the post then goes to the empty path.
                switch (pTipoEmpresa)
                {
                    case 1:
                        url = $"{ InicioUrl }/InsertComercial";
                        break;
                    case 5:
                        url = $"{ InicioUrl }/Insert";
                        break;
                }
                return Post<TEntity>(url, pEntidad);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Genera una nota de crédito débito emitida que puede ser una nota normal o una nota en contingencia
        /// </summary>
        /// <param name="pEntidad">Datos del la factura a generarse</param>
        /// <returns>ResultadoDto(EsExitoso, Mensaje, Dato)</returns>
        public Models.ResultadoDto InsertNotaCredDebEmitidas(Models.VentaNotaCredDebDto pEntidad)
        {
            try
            {
                // The synchronous insert posts to Insert/FacturaEmitida, while
                // InsertNotaCredDebEmitidasAsync posts to Insert/NotaEmitida, so the two methods
                // reach different routes.
                string url = $"{ InicioUrl }/Insert/FacturaEmitida";
                Models.ResultadoDto res =  Post<Models.VentaNotaCredDebDto>(url, pEntidad);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Da de baja a una factura electrónica emitida con API SFE local
        /// </summary>
        /// <param name="pEntidad">Datos de la factura a modificar</param>
        /// <returns>ResultadoDto</returns>
        public Models.ResultadoDto Sfe_AnularNotaCredDeb(Models.AnularNotaCredDebDto pEntidad)
        {
            try
            {
                // The synchronous cancel uses AnularFacturaElectronica, while
                // Sfe_AnularNotaCredDebAsync uses AnularNota.
                string url = $"{ InicioUrl }/AnularFacturaElectronica";
                Models.ResultadoDto res = Post<Models.AnularNotaCredDebDto>(url, pEntidad);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// This method is not async and returns the helper's task as is. The try/catch only covers
        /// building the request, and failures during the awaited request reach the caller without
        /// the wrapping that the other methods apply.
        /// </summary>
        public System.Threading.Tasks.Task<Models.ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5)
        {
            try
            {
                string url = "";
                switch (pTipoEmpresa)
                {
                    case 1:
                        url = $"{ InicioUrl }/InsertComercial";
                        break;
                    case 5:
                        url = $"{ InicioUrl }/Insert";
                        break;
                }
                return PostAsync<TEntity>(url, pEntidad, false);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.ResultadoDto> InsertNotaCredDebEmitidasAsync(Models.VentaNotaCredDebDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/Insert/NotaEmitida";
                Models.ResultadoDto resultado = await PostAsync<Models.VentaNotaCredDebDto>(url, pEntidad, false);
                return resultado;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async System.Threading.Tasks.Task<Models.ResultadoDto> Sfe_AnularNotaCredDebAsync(Models.AnularNotaCredDebDto pEntidad)
        {
            try
            {
                string url = $"{ InicioUrl }/AnularNota";
                Models.ResultadoDto resultado = await PostAsync<Models.AnularNotaCredDebDto>(url, pEntidad, false);
                return resultado;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }
    }
}
