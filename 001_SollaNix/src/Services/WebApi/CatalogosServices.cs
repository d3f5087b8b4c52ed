/*
 * Reads and bulk-loads catalog lists through the endpoints under api/Catalogos. Reads go to
 * {prefix}/{pOpciones}/{pActivo}, with a pBusqueda segment only in the async form, and take the
 * first element of the returned sequence of ResultadoDto. Writes POST whole lists. Generic catalog
 * rows go to {prefix}/{pOpciones}, while the three typed lists go to the fixed subroutes
 * /Actividades, /ProductosServicio and /Leyendas. Each constructor sets only one client, WebApi or
 * WebApiAsync, alongside the prefix, and every failure is rethrown as an Exception wrapping the
 * original.
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class CatalogosServices : Services, ISfe_CatalogosServices
    {
        public CatalogosServices()
        {

            WebApi = new ClienteWebApi();
            InicioUrl = "api/Catalogos";
        }

        public CatalogosServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/Catalogos";
        }

        /// <summary>
        /// Unlike CatalogosSinAsync, this URL has no pBusqueda segment; for example, (4) gives
        /// api/Catalogos/4/False with no trailing slash.
        /// </summary>
        public ResultadoDto CatalogosSin(int pOpciones, bool pActivo = false)
        {
            try
            {
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}";
                // The generic Get yields a sequence. FirstOrDefault gives the default value (null
                // for a reference type) when that sequence is empty, so callers should check the
                // result.
                var vRes = Get<ResultadoDto>(vUrl).FirstOrDefault();
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto InsertCatalogos(List<CatalogoSinDto> pEntidad, int pOpciones)
        {

            try
            {
                // pOpciones is the only varying part of the route; for example, 7 posts the whole
                // list to api/Catalogos/7.
                var vUrl = $"{InicioUrl}/{pOpciones}";
                var vRes = Post<List<CatalogoSinDto>>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto InsertActividades(List<CatalogoActividadDto> pEntidad)
        {

            try
            {
                // Here the list type, not pOpciones, decides the route: api/Catalogos/Actividades.
                var vUrl = InicioUrl + "/Actividades";
                var vRes = Post(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto InsertProductosServicio(List<CatalogoProductoServicioDto> pEntidad)
        {

            try
            {
                // The fixed subroute api/Catalogos/ProductosServicio receives the whole list in
                // one POST.
                var vUrl = InicioUrl + "/ProductosServicio";
                var vRes = Post(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        public ResultadoDto InsertLeyendas(List<CatalogoLeyendaDto> pEntidad)
        {

            try
            {
                // The fixed subroute api/Catalogos/Leyendas receives the whole list in one POST.
                var vUrl = InicioUrl + "/Leyendas";
                var vRes = Post(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #region METODOS ASYNC

        public async Task<ResultadoDto> CatalogosSinAsync(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {

            try
            {
                // An empty pBusqueda leaves a trailing slash: (3, false) gives
                // api/Catalogos/3/False/, unlike the sync form's api/Catalogos/3/False.
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                var vRes = await GetAsync<ResultadoDto>(vUrl);
                // This takes the same first-element pick as CatalogosSin, and an empty sequence
                // yields the default value.
                var resultado = vRes.FirstOrDefault();
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertCatalogosAsync(List<CatalogoSinDto> pEntidad, int pOpciones)
        {
            try
            {
                // Posts to the same {prefix}/{pOpciones} route as InsertCatalogos, with the await
                // placing failures inside the try.
                var vUrl = $"{InicioUrl}/{pOpciones}";
                var resultado = await PostAsync(vUrl, pEntidad);
                return resultado;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Generic twin of InsertCatalogosAsync. Any element type can be posted to the same
        /// {prefix}/{pOpciones} route, so lists other than CatalogoSinDto go through without a
        /// dedicated method.
        /// </summary>
        public async Task<ResultadoDto> InsertCatalogosSiatAsync<TEntity>(List<TEntity> pEntidad, int pOpciones)
        {
            try
            {
                var vUrl = $"{InicioUrl}/{pOpciones}";
                var resultado = await PostAsync(vUrl, pEntidad);
                return resultado;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertActividadesAsync(List<CatalogoActividadDto> pEntidad)
        {
            try
            {
                // Awaited version of InsertActividades, using the same Actividades subroute.
                var vUrl = InicioUrl + "/Actividades";
                var resultado = await PostAsync(vUrl, pEntidad);
                return resultado;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertProductosServicioAsync(List<CatalogoProductoServicioDto> pEntidad)
        {
            try
            {
                // Awaited version of InsertProductosServicio, using the same ProductosServicio
                // subroute.
                var vUrl = InicioUrl + "/ProductosServicio";
                var resultado = await PostAsync(vUrl, pEntidad);
                return resultado;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertLeyendasAsync(List<CatalogoLeyendaDto> pEntidad)
        {
            try
            {
                // Awaited version of InsertLeyendas, using the same Leyendas subroute.
                var vUrl = InicioUrl + "/Leyendas";
                var resultado = await PostAsync(vUrl, pEntidad);
                return resultado;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        #endregion
    }
}
