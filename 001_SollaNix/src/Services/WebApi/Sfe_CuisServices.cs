/*
 * Calls the api/Sfe_Cuis routes through the inherited Services helpers and returns each
 * ResultadoDto unchanged. The two constructors set up either the synchronous WebApi client or the
 * asynchronous client over a given HttpClient. Reads put the option, active flag and search text
 * in the path, and inserts post to the base route. The DesactivaCuis methods take no arguments and
 * send a newly created Sfe_CuisDto, so no values come from the caller.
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
    public class Sfe_CuisServices : Services, ISfe_CuisServices
    {
        public Sfe_CuisServices()
        {
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sfe_Cuis";
        }

        /// <summary>
        /// urlSfe is forwarded to ClienteWebApiAsync unchanged.
        /// </summary>
        public Sfe_CuisServices(HttpClient httpClient, bool urlSfe = false)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient,urlSfe);
            InicioUrl = "api/Sfe_Cuis";
        }

        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // Option 1, active false and an empty search give "api/Sfe_Cuis/1/False/".
                var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones, pActivo, pBusqueda);
                ResultadoDto res = Get(url);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(Sfe_CuisDto pEntidad)
        {
            try
            {
                var url = InicioUrl;
                var res = Post(url, pEntidad);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Update(Sfe_CuisDto pEntidad)
        {
            try
            {
                // The synchronous update uses the bare base route with no option segment.
                var url = InicioUrl;
                var res = Put(url, pEntidad);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pra Sacar cuis Vencidos
        /// de La Empresa
        /// </summary>
        /// <returns></returns>
        public ResultadoDto DesactivaCuis()
        {
            try
            {
                // The body is a fresh DTO with default field values.
                Sfe_CuisDto pEntidad = new Sfe_CuisDto();
                var url = InicioUrl;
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
                // Same URL as the synchronous Get; false is passed to the base GetAsync, as in
                // every async call here.
                var res = await GetAsync(url,false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertAsync(Sfe_CuisDto pEntidad)
        {
            try
            {
                var url = InicioUrl;
                // Posts to the base route, like the synchronous Insert.
                var res = await PostAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateAsync(Sfe_CuisDto pEntidad)
        {
            try
            {
                // Appends option 3, giving "api/Sfe_Cuis/3".
                var url = InicioUrl + "/3";
                var res = await PutAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> DesactivaCuisAsync()
        {
            try
            {
                // A new default DTO is posted to the base route, and the caller supplies nothing.
                Sfe_CuisDto entidad = new Sfe_CuisDto();
                var url = InicioUrl;
                var res = await PostAsync(url, entidad, false);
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
