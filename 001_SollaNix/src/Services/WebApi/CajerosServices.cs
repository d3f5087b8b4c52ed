/*
 * Exposes the endpoints under api/Cajeros in both sync and async forms. The parameterless
 * constructor assigns only WebApi and the HttpClient constructor assigns only WebApiAsync, so an
 * instance carries only the client its constructor set. Every method builds its URL from InicioUrl
 * and returns the ResultadoDto from the inherited helper unchanged. Any failure is rethrown as an
 * Exception wrapping the original.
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
    public class CajerosServices : Services, ICajerosServices
    {
        public CajerosServices()
        {

            WebApi = new ClienteWebApi();
            InicioUrl = "api/Cajeros";
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves WebApi unassigned, and the
        /// HttpClient comes from the caller.
        /// </summary>
        public CajerosServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient,false);
            InicioUrl = "api/Cajeros";
        }


        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // For example, (1, false, "juan") gives api/Cajeros/1/False/juan, while an empty
                // pBusqueda ends the URL with a slash.
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                var vRes = Get(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                // Awaiting inside the try means a faulted request lands in the catch and is
                // rewrapped, just as in the sync Get.
                var vRes = await GetAsync(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(CajeroDto pEntidad)
        {
            try
            {
                // Insert and CierreCajero both hit the bare prefix api/Cajeros; only the verb,
                // POST here and PUT in CierreCajero, separates them.
                var vUrl = InicioUrl + "";
                var vRes = Post<CajeroDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto CierreCajero(CajeroHabilitadoDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                // The PUT body is a CajeroHabilitadoDto, not the CajeroDto that Insert posts to
                // the same route.
                var vRes = Put<CajeroHabilitadoDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        #region METODOS ASYNC

        public async Task<ResultadoDto> InsertAsync(CajeroDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                // Same route and body as Insert; an error surfaces when the awaited task faults
                // and is rewrapped below.
                var resultado = await PostAsync<CajeroDto>(vUrl, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> CierreCajeroAsync(CajeroHabilitadoDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                // Async twin of CierreCajero, with the same route, verb and body type.
                var resultado = await PutAsync<CajeroHabilitadoDto>(vUrl, pEntidad);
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
