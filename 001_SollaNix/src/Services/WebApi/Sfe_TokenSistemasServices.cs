/*
 * Queries, registers and deactivates system tokens through the api/Sfe_TokenSistemas routes,
 * returning each ResultadoDto from the inherited Services helpers unchanged. Queries place the
 * option, active flag and search text in the path, inserts post to segment 1, and deactivation
 * puts to segment 3. The parameterless constructor sets only the synchronous client and the
 * HttpClient constructor only the asynchronous one.
 */
using System;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class Sfe_TokenSistemasServices : Services, ISfe_TokenSistemasServices
    {
        #region sync

        public Sfe_TokenSistemasServices()
        {
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sfe_TokenSistemas";
        }
		/// <summary>
		/// urlSfe goes straight to ClienteWebApiAsync and defaults to false.
		/// </summary>
		public Sfe_TokenSistemasServices(HttpClient httpClient, bool urlSfe = false)
		{
			WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
			InicioUrl = "api/Sfe_TokenSistemas";
		}

		public ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {
            try
            {
                // Consultas(2, true, "abc") requests "api/Sfe_TokenSistemas/2/True/abc".
                var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones, pActivo, pBusqueda);
                return Get(url);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(Sfe_TokenSistemaDto pEntidad)
        {
            try
            {
                // Segment 1 is shared by the synchronous and asynchronous inserts.
                var url = InicioUrl + "/1";
                return Post(url, pEntidad);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion

        #region Asyn

        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {
            try
            {
                var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones, pActivo, pBusqueda);
                return await GetAsync(url, false);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertAsync(Sfe_TokenSistemaDto pEntidad)
        {
            try
            {
                var url = InicioUrl + "/1";
                return await PostAsync(url, pEntidad, false);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> DesactivaTokenAsync(Sfe_TokenSistemaDto pEntidad)
        {
            try
            {
                // Segment 3 here, whereas the signature service deactivates on segment 4, so the
                // two routes are not interchangeable.
                var url = InicioUrl + "/3";
                return await PutAsync(url, pEntidad, false);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion
    }
}
