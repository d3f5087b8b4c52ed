/*
 * Exposes the endpoints under api/Turnos for reading, inserting and updating TurnoDto records, in
 * sync and async pairs. The parameterless constructor assigns only WebApi, and the HttpClient
 * constructor only WebApiAsync. Reads encode pOpciones, pActivo and pBusqueda as path segments.
 * Inserts POST to /Insert and updates PUT to the bare prefix. Each method returns the helper's
 * ResultadoDto unchanged and rethrows any failure wrapped in a plain Exception.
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
    public class TurnoServices : Services, ITurnosServices
    {
        public TurnoServices()
        {

            WebApi = new ClienteWebApi();
            InicioUrl = "api/Turnos";
        }

        /// <summary>
        /// This constructor leaves WebApi unassigned and wraps the supplied HttpClient.
        /// </summary>
        public TurnoServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/Turnos";
        }


        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // For example, (3, true, "ana") gives api/Turnos/3/True/ana, and an empty search
                // ends the URL with a slash.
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
                // The await keeps a faulted request inside this try, so it is rewrapped like the
                // sync path.
                var vRes = await GetAsync(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        public ResultadoDto Insert(TurnoDto pEntidad)
        {
            try
            {
                // Insert and Update differ in both path and verb: a POST to /Insert versus a PUT
                // to the bare prefix.
                var vUrl = InicioUrl + "/Insert";
                var vRes = Post<TurnoDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Update(TurnoDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                var vRes = Put<TurnoDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        #region METODOS ASYNC

        public async Task<ResultadoDto> InsertAsync(TurnoDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "/Insert";
                // Same /Insert subroute and POST verb as the sync Insert.
                var resultado = await PostAsync<TurnoDto>(vUrl, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateAsync(TurnoDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                // Same bare-prefix PUT as the sync Update.
                var resultado = await PutAsync<TurnoDto>(vUrl, pEntidad);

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
