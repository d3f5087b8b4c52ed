/*
 * Builds request URLs for the api/Sfe_Cufd routes and hands them to the inherited Services
 * helpers, returning their ResultadoDto untouched. Each constructor sets only one of WebApi or
 * WebApiAsync: the parameterless one sets the synchronous client, and the HttpClient one sets the
 * asynchronous client. Reads encode the option, active flag and search text as path segments.
 * Inserts post to the base route, and updates put to the base route plus the option. Every
 * exception is rethrown as a plain Exception that keeps the original as InnerException.
 */
using System;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class Sfe_CufdServices : Services, ISfe_CufdServices
    {
        public Sfe_CufdServices()
        {
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sfe_Cufd";
        }

        /// <summary>
        /// urlSfe is passed straight to ClienteWebApiAsync and defaults to false.
        /// </summary>
        public Sfe_CufdServices(HttpClient httpClient, bool urlSfe = false)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            InicioUrl = "api/Sfe_Cufd";
        }

        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // Option 2, active true and search "X" give "api/Sfe_Cufd/2/True/X"; string.Format
                // writes the bool as True or False, and an empty search leaves a trailing slash.
                var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones, pActivo, pBusqueda);
                ResultadoDto res = Get(url);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(Sfe_CufdDto pEntidad)
        {
            try
            {
                // Inserts use the bare base route with no option segment.
                var url = InicioUrl;
                var res = Post(url, pEntidad);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Update(Sfe_CufdDto pEntidad, int pOpciones)
        {
            try
            {
                // Option 3 gives "api/Sfe_Cufd/3", and the entity travels in the PUT body.
                var url = string.Format("{0}/{1}", InicioUrl, pOpciones);
                var res = Put(url, pEntidad);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #region Asyn

        public async Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones, pActivo, pBusqueda);
                // Builds the same URL as the synchronous Get; false is passed to the base
                // GetAsync, as in every async call of these services.
                var res = await GetAsync(url, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertAsync(Sfe_CufdDto pEntidad)
        {
            try
            {
                var url = InicioUrl;
                var res = await PostAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateAsync(Sfe_CufdDto pEntidad, int pOpciones)
        {
            try
            {
                // Same route rule as Update: the option is the only segment after the base route.
                var url = string.Format("{0}/{1}", InicioUrl, pOpciones);
                var res = await PutAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion
    }
}
