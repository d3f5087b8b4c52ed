/*
 * Fetches product lists through a stock web API and deserializes them into DTO lists. The
 * constructor wraps the caller's HttpClient in a StockProductoServices. Each async method requests
 * one option number with the caller's active flag and no search text, and treats Success 0 as the
 * only valid reply. Otherwise it either throws with MensajeError or returns null, according to
 * pTrycatchActivo.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using System;
using System.Collections.Generic;
using Models;
using Newtonsoft.Json;
using SollaNix.Services.WebApi;
using System.Threading.Tasks;
using System.Net.Http;

namespace SollaNix.Repositorio
{
    public class StockProductoRepositorio : IStockProductoRepositorio
    {
        /// <summary>
        /// Built once in the constructor; every method below calls its GetAsync.
        /// </summary>
        private IStockProductoServices _StockProductoServices;

        public StockProductoRepositorio(HttpClient httpClient)
        {
            _StockProductoServices = new StockProductoServices(httpClient);
        }

        #region Asyn
 
        public async Task<List<StockProductoDto>> ListaProductosAsync(bool pActivo,bool pTrycatchActivo = true)
        {
            try
            {
                // Option 1 returns StockProductoDto entries.
                var res = await _StockProductoServices.GetAsync(1,pActivo, "");
                if (res.Success == 0)
                {
                    List<StockProductoDto> data = JsonConvert.DeserializeObject<List<StockProductoDto>>(res.Data);
                    return data;
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

		public async Task<List<ProductoHomologadoDto>> ListaAyudaBusquedaNoHomologadosAsync(bool pActivo, bool pTrycatchActivo = true)
		{
			try
			{
                // Options 5 and 6 both return ProductoHomologadoDto arrays, so the two methods
                // differ only in the option number they send.
                var res = await _StockProductoServices.GetAsync(5, pActivo, "");

                if (res.Success == 0)
				{
					List<ProductoHomologadoDto> data = JsonConvert.DeserializeObject<List<ProductoHomologadoDto>>(res.Data);
					return data;
				}
				if (pTrycatchActivo)
					throw new Exception(res.MensajeError);
				return null;
			}
			catch (Exception ex)
			{
				// Any failure, including the MensajeError exception above, is rewrapped with the
				// original kept as InnerException.
				throw new Exception(ex.Message, ex);
			}
		}

        public async Task<List<ProductoHomologadoDto>> ListaProductoSustanciaControladaAsync(bool pActivo, bool pTrycatchActivo = true)
        {
            try
            {
                var res = await _StockProductoServices.GetAsync(6, pActivo, "");

                if (res.Success == 0)
                {
                    List<ProductoHomologadoDto> data = JsonConvert.DeserializeObject<List<ProductoHomologadoDto>>(res.Data);
                    return data;
                }
                if (pTrycatchActivo)
                    throw new Exception(res.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion

    }
}
