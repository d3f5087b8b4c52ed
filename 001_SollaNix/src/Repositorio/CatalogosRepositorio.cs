/*
 * Wraps the catalog service behind repository methods. Each method awaits one call on the service
 * created in the constructor and treats Success equal to 0 as success. On failure it either throws
 * with the service's MensajeError or returns null, depending on pTrycatchActivo. The read method
 * turns the JSON text in Data into a list of the caller's type, while the insert methods return
 * the service's ResultadoDto as received. Every exception, including the one thrown for a failed
 * result, is caught and rethrown wrapped with the same message, with the original as
 * InnerException.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;

namespace SollaNix.Repositorio
{
    public class CatalogosRepositorio : ICatalogosRepositorio
    {
        /// <summary>
        /// Created once per repository and shared by all methods; the HttpClient given to the
        /// constructor, possibly null, is passed straight to it.
        /// </summary>
        private ISfe_CatalogosServices _CatalogosServices;
        public bool TrycatchActivo { get; set; }

        public CatalogosRepositorio(HttpClient httpClient = null)
        {
            _CatalogosServices = new CatalogosServices(httpClient);
        }

        /// <summary>
        /// pOpciones, pActivo and pBusqueda are forwarded unchanged; on success Data is read as a
        /// JSON array of TEntity, so TEntity must match the shape the chosen option returns.
        /// </summary>
        public async Task<List<TEntity>> CatalogosSiatAsync<TEntity>(int pOpciones, bool pActivo = false, string pBusqueda = "", bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto resultado = await _CatalogosServices.CatalogosSinAsync(pOpciones, pActivo, pBusqueda);
                if (resultado.Success == 0)
                {
                    List<TEntity> res = JsonConvert.DeserializeObject<List<TEntity>>(resultado.Data);
                    return res;
                }

                // With pTrycatchActivo false a failed result yields null rather than an exception,
                // so callers using that mode must check for null.
                if (pTrycatchActivo) throw new System.Exception(resultado.MensajeError);
                return null;
            }
            catch (System.Exception ex)
            {
                // This also catches the exception thrown just above, so a failure surfaces as an
                // Exception whose InnerException is another Exception carrying the same
                // MensajeError text.
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertCatalogosAsync(List<CatalogoSinDto> pEntidad, int pOpciones, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto response = await _CatalogosServices.InsertCatalogosAsync(pEntidad, pOpciones);
                // The test is written the other way round from the read method, but the rule is
                // the same: any non-zero Success is a failure.
                if (response.Success != 0)
                {
                    if (pTrycatchActivo) throw new System.Exception(response.MensajeError);
                    return null;
                }

                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same flow as InsertCatalogosAsync, but the list element type is left to the caller and
        /// passed on to the service as a generic argument.
        /// </summary>
        public async Task<ResultadoDto> InsertCatalogosSiatAsync<TEntity>(List<TEntity> pEntidad, int pOpciones, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto response = await _CatalogosServices.InsertCatalogosSiatAsync<TEntity>(pEntidad, pOpciones);
                if (response.Success != 0)
                {
                    if (pTrycatchActivo) throw new System.Exception(response.MensajeError);
                    return null;
                }

                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }


        public async Task<ResultadoDto> InsertActividadesAsync(List<CatalogoActividadDto> pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto response = await _CatalogosServices.InsertActividadesAsync(pEntidad);
                if (response.Success != 0)
                {
                    if (pTrycatchActivo) throw new System.Exception(response.MensajeError);
                    return null;
                }

                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertProductosServicioAsync(List<CatalogoProductoServicioDto> pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto response = await _CatalogosServices.InsertProductosServicioAsync(pEntidad);
                if (response.Success != 0)
                {
                    if (pTrycatchActivo) throw new System.Exception(response.MensajeError);
                    return null;
                }

                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertLeyendasAsync(List<CatalogoLeyendaDto> pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto response = await _CatalogosServices.InsertLeyendasAsync(pEntidad);
                if (response.Success != 0)
                {
                    if (pTrycatchActivo) throw new System.Exception(response.MensajeError);
                    return null;
                }

                return response;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }
    }
}
