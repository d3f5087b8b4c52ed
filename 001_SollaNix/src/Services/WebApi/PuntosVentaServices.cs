/*
 * Exposes the endpoints under api/PuntosVenta for reading, inserting and updating PuntoVentaDto
 * records, in both sync and async forms. The parameterless constructor gives an instance WebApi,
 * while the HttpClient constructor gives it WebApiAsync; neither sets both. Each method only
 * assembles a URL from InicioUrl and passes it, with the entity as body, to the matching inherited
 * helper. Any exception is rethrown as an Exception carrying the original as InnerException.
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class PuntosVentaServices : Services, IPuntosVentaServices
    {
        public PuntosVentaServices()
        {

            WebApi = new ClienteWebApi();
            InicioUrl = "api/PuntosVenta";
        }

        /// <summary>
        /// This constructor leaves WebApi unassigned and wraps the caller's HttpClient in
        /// ClienteWebApiAsync.
        /// </summary>
        public PuntosVentaServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/PuntosVenta";
        }


        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // For example, (2, true, "") gives api/PuntosVenta/2/True/, with the empty search
                // leaving a trailing slash.
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                var vRes = Get(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                // Rewrapping keeps the message but changes the thrown type to Exception, so the
                // original type is reachable only through InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                // The awaited call lets a failed request reach this catch instead of escaping on
                // the returned task.
                var vRes = await GetAsync(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(PuntoVentaDto pEntidad)
        {
            try
            {
                // Insert POSTs to the /Insert subroute while Update PUTs to the bare prefix, so
                // the two differ in both path and verb.
                var vUrl = InicioUrl + "/Insert";
                var vRes = Post<PuntoVentaDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Update(PuntoVentaDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                var vRes = Put<PuntoVentaDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        #region METODOS ASYNC

        public async Task<ResultadoDto> InsertAsync(PuntoVentaDto pEntidad)
        {
            try
            {
                // Same /Insert subroute and POST verb as the sync Insert.
                var vUrl = InicioUrl + "/Insert";
                var resultado = await PostAsync<PuntoVentaDto>(vUrl, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateAsync(PuntoVentaDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                // Same bare-prefix PUT as the sync Update.
                var resultado = await PutAsync<PuntoVentaDto>(vUrl, pEntidad);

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
