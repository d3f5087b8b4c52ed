/*
 * Sends digital signature requests to the api/Sfe_FirmaDigital routes through the inherited
 * Services helpers. Queries encode the option, active flag and search text in the path, inserts
 * post to the route with segment 1, and token deactivation puts to segment 4. The parameterless
 * constructor prepares only the synchronous client and the HttpClient one only the asynchronous
 * client, so callers pick the constructor that matches the methods they use.
 */
using System;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class Sfe_FirmaDigitalServices : Services, ISfe_FirmaDigitalServices
    {
        public Sfe_FirmaDigitalServices()
        {
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sfe_FirmaDigital";
        }

        public Sfe_FirmaDigitalServices(HttpClient httpClient, bool urlSfe = false)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            InicioUrl = "api/Sfe_FirmaDigital";
        }

        /// <summary>
        /// pActivo defaults to false, so Consultas(2) requests "api/Sfe_FirmaDigital/2/False/".
        /// </summary>
        public ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {
            try
            {
                var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl,pOpciones, pActivo, pBusqueda);
                return Get(url);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #region Asyn

        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {
            try
            {
                var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones, pActivo, pBusqueda);
                // The result of the base GetAsync is returned directly, with no check of Success
                // here.
                return await GetAsync(url, false);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertAsync(Sfe_FirmaDigitalDto pEntidad)
        {
            try
            {
                // The fixed segment 1 gives "api/Sfe_FirmaDigital/1", the same route as the
                // synchronous Insert.
                var url = InicioUrl + "/1";
                return await PostAsync(url, pEntidad, false);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> DesactivaTokenAsync(Sfe_FirmaDigitalDto pEntidad)
        {
            try
            {
                // Segment 4 with PUT; the entity is sent in the body.
                var url = InicioUrl + "/4";
                return await PutAsync(url, pEntidad, false);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion

        public ResultadoDto Insert(Sfe_FirmaDigitalDto pEntidad)
        {
            try
            {
                // Synchronous counterpart of InsertAsync on the same route.
                var url = InicioUrl + "/1";
                return Post(url, pEntidad);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


    }
}
