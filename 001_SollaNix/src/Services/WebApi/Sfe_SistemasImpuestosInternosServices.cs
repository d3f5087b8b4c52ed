/*
 * Runs read-only queries against the api/Sfe_SistemasImpuestosInternos routes, with a synchronous
 * and an asynchronous form that build the same URL. Each constructor prepares only the client for
 * its own call style.
 */
using System;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class Sfe_SistemasImpuestosInternosServices : Services, ISfe_SistemasImpuestosInternosServices
    {

		public Sfe_SistemasImpuestosInternosServices()
		{
			WebApi = new ClienteWebApi();
			InicioUrl = "api/Sfe_SistemasImpuestosInternos";
		}

		public Sfe_SistemasImpuestosInternosServices(HttpClient httpClient, bool urlSfe = false)
		{
			WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
			InicioUrl = "api/Sfe_SistemasImpuestosInternos";
		}

		public ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "")
		{
			try
			{
				// With pActivo left at its default of false, Consultas(5) requests
				// "api/Sfe_SistemasImpuestosInternos/5/False/".
				var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones, pActivo, pBusqueda);
				var res = Get(url);
				return res;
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
                var res = await GetAsync(url, false);
                // A null result is passed back as null, and Success is not checked here.
                return res != null ? res : null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion
    }
}
