/*
 * Reads, creates and updates product and service homologation records through the
 * api/Sfe_HomologacionProductosServicios routes. Each method formats a URL and passes it, with any
 * entity, to the inherited Get, Post or Put helper or its async form, then returns the
 * ResultadoDto unchanged. Every exception is rewrapped with the original as InnerException.
 * Inserts take a Sfe_HomologaProductos while updates take a Sfe_HomologacionProductosDto, so the
 * two request bodies are different types.
 */
using System;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class Sfe_HomologacionProductosServiciosServices : Services, ISfe_HomologacionProductosServiciosServices
    {

		public Sfe_HomologacionProductosServiciosServices()
		{
			WebApi = new ClienteWebApi();
			InicioUrl = "api/Sfe_HomologacionProductosServicios";
		}
		/// <summary>
		/// Unlike the other Sfe services, this constructor has no urlSfe parameter and always
		/// passes false to ClienteWebApiAsync.
		/// </summary>
		public Sfe_HomologacionProductosServiciosServices(HttpClient httpClient)
		{
			WebApiAsync = new ClienteWebApiAsync(httpClient,false);
			InicioUrl = "api/Sfe_HomologacionProductosServicios";
		}

		public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
		{
			try
			{
				// Option 4, active true and search "A1" give
				// "api/Sfe_HomologacionProductosServicios/4/True/A1".
				var url = string.Format("{0}/{1}/{2}/{3}", InicioUrl, pOpciones,pActivo,pBusqueda);
				ResultadoDto res = Get(url);
				return res;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}

		public ResultadoDto Insert(Sfe_HomologaProductos pEntidad)
		{
			try
			{
				// Inserts post to the bare base route with no option segment.
				var url = InicioUrl;
				var res = Post(url, pEntidad);
				return res;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}

		/// <summary>
		/// ahi va la opcion de update que viene del Get de listas de todo
		/// </summary>
		/// <param name="pEntidad"></param>
		/// <param name="pOpciones"></param>
		public ResultadoDto Update(Sfe_HomologacionProductosDto pEntidad, int pOpciones)
		{
			try
			{
				// The option chosen by the caller becomes the only path segment after the base
				// route.
				var url = string.Format("{0}/{1}", InicioUrl,pOpciones);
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
                // Same URL as the synchronous Get, sent with the false flag used in all async
                // calls here.
                var res = await GetAsync(url, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertAsync(Sfe_HomologaProductos pEntidad)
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

        public async Task<ResultadoDto> UpdateAsync(Sfe_HomologacionProductosDto pEntidad, int pOpciones)
        {
            try
            {
                // Same route rule as Update, so both forms hit the same endpoint for a given
                // option.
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
