namespace SollaNix.Services.WebApi
{
    /// <summary>
    /// Client for gateway operations under api/Operaciones: authentication, connection and NIT
    /// checks, CUIS and CUFD requests, point-of-sale and event registration, and closings. Apart
    /// from the authentication calls, every route carries the token as a query string parameter.
    /// </summary>
    public class ApiOperacionesServices : Services, Interfaces.IApiOperacionesServices
    {
        public ApiOperacionesServices(System.Net.Http.HttpClient httpClient)
        {
            WebApiAsync = new Herramientas.ClienteWebApiAsync(httpClient, true);
            InicioUrl = "api/Operaciones";

            // The token is copied once, when the object is built. If FMain.TokenSfe changes later,
            // for example after calling AutorizacionAsync, this instance keeps sending the old
            // value until a new instance is created.
            Token = Formularios.Principal.FMain.TokenSfe;
        }

        public Models.AutorizacionResponseDto Autorizacion(Models.AutorizacionRequestDto pEntidad)
        {            
            // Authentication is posted to the root-relative route autenticar, not under InicioUrl,
            // and without a token, since it is the call that obtains one.
            string url = $"autenticar";
            return Post<Models.AutorizacionRequestDto, Models.AutorizacionResponseDto>(url, pEntidad);           
        }

        public Models.VerificarConexionReponseDto VerificarConexion()
        {
            // The token is interpolated into the query without escaping, so it must contain only
            // characters that are valid in a url.
            string url = $"{ InicioUrl }/VerificarConexion?token={ Token }";
            // This call has no body; only the url with the token is posted.
            return Post<Models.VerificarConexionReponseDto>(url);
        }

        public Models.VerificaNitResponseDto VerificarNit(Models.VerificaNitRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/VerificarNit?token={ Token }";
            return Post<Models.VerificaNitRequestDto, Models.VerificaNitResponseDto>(url, pEntidad);

        }

        public Models.CuisResponseDto SolicitudCuis(Models.CuisRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/SolicitudCuis?token={ Token }";
            return Post<Models.CuisRequestDto, Models.CuisResponseDto>(url,pEntidad);

        }

        public Models.CufdResponseDto SolicitudCufd(Models.CufdRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/SolicitudCufd?token={ Token }";
            return Post<Models.CufdRequestDto, Models.CufdResponseDto>(url,pEntidad);
        }

        public Models.ListCufdMasivoResponseDto SolicitudCufdMasivo(Models.CufdMasivoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/SolicitudCufdMasivo?token={ Token }";
            return Post<Models.CufdMasivoRequestDto, Models.ListCufdMasivoResponseDto>(url, pEntidad);
        }

        public Models.RegistroPuntoVentaResponseDto RegistroPuntoVenta(Models.RegistroPuntoVentaRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/RegistroPuntoVenta?token={ Token }";
            return Post<Models.RegistroPuntoVentaRequestDto, Models.RegistroPuntoVentaResponseDto>(url, pEntidad);
        }

        public Models.RegistroEventoResponseDto RegistroEvento(Models.RegistroEventoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/RegistroEvento?token={ Token }";
            return Post<Models.RegistroEventoRequestDto, Models.RegistroEventoResponseDto>(url, pEntidad);
        }

        public Models.ConsultaEventoResponseDto ConsultaEvento(Models.ConsultaEventoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/ConsultaEvento?token={ Token }";
            return Post<Models.ConsultaEventoRequestDto, Models.ConsultaEventoResponseDto>(url, pEntidad);
        }

        public Models.ConsultaPuntoResponseDto ConsultaPunto(Models.ConsultaPuntoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/ConsultaPuntoVenta?token={ Token }";
            return Post<Models.ConsultaPuntoRequestDto, Models.ConsultaPuntoResponseDto>(url, pEntidad);
        }

        public Models.CierrePuntoVentaResponseDto CierrePuntoVenta(Models.CierrePuntoVentaRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/CierrePuntoVenta?token={ Token }";
            return Post<Models.CierrePuntoVentaRequestDto, Models.CierrePuntoVentaResponseDto>(url, pEntidad);
        }

        public Models.CierreSistemaResponseDto CierreSistema(Models.CierreSistemaRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/CierreSistema?token={ Token }"; 
            return Post<Models.CierreSistemaRequestDto, Models.CierreSistemaResponseDto>(url, pEntidad);
        }



        /// <summary>
        /// Crea la entidad enviada en el parámetro pEntidad
        /// </summary>
        /// <typeparam name="TEntity">Tipo de la entidad enviada en el parámetro pEntidad</typeparam>
        /// <param name="pEntidad">Entidad a ser creada</param>
        /// <returns>ResultadoDto(EsExitoso, Mensaje, Dato)</returns>
        public Models.ResultadoDto Insert<TEntity>(TEntity pEntidad)
        {
            // Insert and Update use the bare InicioUrl with no token in the query, unlike the
            // operation methods.
            return Post<TEntity>(InicioUrl, pEntidad);
        }

        public Models.ResultadoDto Update<TEntity>(TEntity pEntidad)
        {
            // Update sends a PUT to the same path that Insert posts to.
            return Put<TEntity>(InicioUrl, pEntidad);
        }

        /* 
         * Async V 8  
         */

        public async System.Threading.Tasks.Task<Models.ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad)
        {
            Models.ResultadoDto resultado = await PostAsync<TEntity>(InicioUrl, pEntidad, true);
            return resultado;
        }

        public async System.Threading.Tasks.Task<Models.ResultadoDto> UpdateAsync<TEntity>(TEntity pEntidad)
        {
            Models.ResultadoDto resultado = await PutAsync<TEntity>(InicioUrl, pEntidad, true);
            return resultado;
        }

        /// <summary>
        /// Obtiene un token para inicar valores con el api de impuestos. Se pasa el codigo de empresa y de sucursal
        /// </summary>
        /// <param name="pEntidad">Obtiene un token para usar el aoi en todas las opciones </param>
        /// <returns>Objeto AutorizacionResponseDto(Expira, Mensaje, Token)</returns>
        public async System.Threading.Tasks.Task<Models.AutorizacionResponseDto> AutorizacionAsync(Models.AutorizacionRequestDto pEntidad)
        {
            try
            {
                // Same root-relative, token-free route as Autorizacion.
                string url = $"autenticar";
                Models.AutorizacionResponseDto res = await PostAsync<Models.AutorizacionRequestDto, Models.AutorizacionResponseDto>(url, pEntidad, true);
                return res;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene la respuesta del verificación de la conexion con la web api de impuestos
        /// </summary>        
        /// <returns>VerificarConexionReponseDto(Mensaje, CodigoHttp, CodigoSifde, EsExitoso, Mensaje, XmlHttpResponse)</returns>
        public async System.Threading.Tasks.Task<Models.VerificarConexionReponseDto> VerificarConexionAsync()
        {            
            string url = $"{ InicioUrl }/VerificarConexion?token={ Token }";
            // The async form passes true as the helper's flag, matching the value given to
            // ClienteWebApiAsync in this client's constructor.
            Models.VerificarConexionReponseDto res = await PostAsync<Models.VerificarConexionReponseDto>(url, true);
            return res;
        }

        /// <summary>
        /// Verifica  un numero de nit con los parametros enunciados por la  web api de impuesto.
        /// </summary>
        /// <param name="pEntidad">Asigna un nit, sucursal y municipio.</param>
        /// <returns>VerificaNitResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.VerificaNitResponseDto> VerificarNitAsync(Models.VerificaNitRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/VerificarNit?token={ Token }";
            Models.VerificaNitResponseDto res = await PostAsync<Models.VerificaNitRequestDto,Models.VerificaNitResponseDto>(url,pEntidad,true);                         
            return res;
               
        }

        /// <summary>
        /// Obtiene un cuis para el evento especificado
        /// </summary>
        /// <param name="pEntidad">Asigna un punto de venta, municipio y codigo de ambiente.</param>
        /// <returns>CuisResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.CuisResponseDto> SolicitudCuisAsync(Models.CuisRequestDto pEntidad)
        {
          
            string url = $"{ InicioUrl }/SolicitudCuis?token={ Token }";
            Models.CuisResponseDto res = await PostAsync<Models.CuisRequestDto, Models.CuisResponseDto>(url,pEntidad,true);
            return res;         

        }

       /// <summary>
       /// Obtiene un cufd de acuerdo al comercio se toman los datos del Cuis obtenido y se envía el actual enviado en url -Token
       /// </summary>
       /// <param name="pEntidad">Asigna un nit, sucursal, municipio, fecha incial y fecha final </param>
       /// <returns>CufdResponseDto</returns>
        public async System.Threading.Tasks.Task<Models.CufdResponseDto> SolicitudCufdAsync(Models.CufdRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/SolicitudCufd?token={ Token }";
            Models.CufdResponseDto res = await PostAsync<Models.CufdRequestDto, Models.CufdResponseDto>(url,pEntidad,true);
            return res;
         
        }

        /// <summary>
        /// Obtiene una lista de todos los Cufd del datetimepicker seleccionado
        /// </summary>
        /// <param name="pEntidad">Tipo de moneda, nit, fecha incial y fecha final</param>
        /// <returns>ListCufdMasivoResponseDto </returns>
        public async System.Threading.Tasks.Task<Models.ListCufdMasivoResponseDto> SolicitudCufdMasivoAsync(Models.CufdMasivoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/SolicitudCufdMasivo?token={ Token }";
            Models.ListCufdMasivoResponseDto res = await PostAsync<Models.CufdMasivoRequestDto, Models.ListCufdMasivoResponseDto>(url,pEntidad,true);                           
            return res;            

        }

      
        /// <summary>
        /// Obtiene un registro punto de venta de acuerdo a sus especificaciones. Datos obtenidos del API de impuestos
        /// </summary>
        /// <param name="pEntidad">Nit, sucursal, lugar de registro, tipo de factura aceptado, observaciones (opcional), modelo </param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<Models.RegistroPuntoVentaResponseDto> RegistroPuntoVentaAsync(Models.RegistroPuntoVentaRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/RegistroPuntoVenta?token={ Token }";            
            Models.RegistroPuntoVentaResponseDto res = await PostAsync<Models.RegistroPuntoVentaRequestDto, Models.RegistroPuntoVentaResponseDto>(url,pEntidad,true);                           
            return res;
        }

        /// <summary>
        /// Obtiene un registro de un evento o contingencia para web api de impuestos
        /// </summary>
        /// <param name="pEntidad">Nit, sucursal, municipio, ambiente (demo o prod), descripción del evento y modalidad</param>
        /// <returns></returns> RegistroEventoResponseDto
        public async System.Threading.Tasks.Task<Models.RegistroEventoResponseDto> RegistroEventoAsync(Models.RegistroEventoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/RegistroEvento?token={ Token }";            
            Models.RegistroEventoResponseDto res = await PostAsync<Models.RegistroEventoRequestDto, Models.RegistroEventoResponseDto>(url,pEntidad,true);                          
            return res;            

        }

        /// <summary>
        /// Obtiene la lista de eventos o contingencias emitidas por el tiempo y la fecha que seleccionamos fecha incio y fichal 
        /// </summary>
        /// <param name="pEntidad">Nit, sucursal, municipio, ambiente (demo o prod), fecha inicial, fecha final </param>
        /// <returns>Lista de Eventos</returns> ConsultaEventoResponseDto
        public async System.Threading.Tasks.Task<Models.ConsultaEventoResponseDto> ConsultaEventoAsync(Models.ConsultaEventoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/ConsultaEvento?token={ Token }";
            Models.ConsultaEventoResponseDto res = await PostAsync<Models.ConsultaEventoRequestDto, Models.ConsultaEventoResponseDto>(url ,pEntidad,true); 
            return res;
            
        }

        /// <summary>
        /// Obtiene la lista de puntos de venta o sistemas
        /// </summary>
        /// <param name="pEntidad">Nit y sucursal</param>
        /// <returns></returns> ConsultaPuntoResponseDto
        public async System.Threading.Tasks.Task<Models.ConsultaPuntoResponseDto> ConsultaPuntoAsync(Models.ConsultaPuntoRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/ConsultaPuntoVenta?token={ Token }";
            Models.ConsultaPuntoResponseDto res = await PostAsync<Models.ConsultaPuntoRequestDto, Models.ConsultaPuntoResponseDto>(url, pEntidad,true); 
            
            return res;
        }

        /// <summary>
        /// Hace un Cierre de punto de venta, demo o producción
        /// </summary>
        /// <param name="pEntidad">Nit, sucursal, codigo del pdv, municipio, ambiente</param>
        /// <returns>CierrePuntoVentaResponseDto </returns>
        public async System.Threading.Tasks.Task<Models.CierrePuntoVentaResponseDto> CierrePuntoVentaAsync(Models.CierrePuntoVentaRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/CierrePuntoVenta?token={ Token }";          
            Models.CierrePuntoVentaResponseDto res = await PostAsync<Models.CierrePuntoVentaRequestDto, Models.CierrePuntoVentaResponseDto>(url,pEntidad,true);                          
            return res;            

        }

        /// <summary>
        /// Obtiene un cierre d operaciones del sistema 
        /// </summary>
        /// <param name="pEntidad">Nit, sucursal, municipio, ambiente (demo o producción)</param>
        /// <returns>CierreSistemaResponseDto </returns>
        public async System.Threading.Tasks.Task<Models.CierreSistemaResponseDto> CierreSistemaAsync(Models.CierreSistemaRequestDto pEntidad)
        {
            string url = $"{ InicioUrl }/CierreSistema?token={ Token }";
             Models.CierreSistemaResponseDto res = await PostAsync<Models.CierreSistemaRequestDto, Models.CierreSistemaResponseDto>(url,pEntidad,true);                      
            return res;                

        }

    }
}
