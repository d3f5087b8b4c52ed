/*
 * Typed client for the profiles endpoints, built on the shared Services base class. Each instance
 * is set up for one of two paths, chosen by its constructor. The parameterless constructor uses
 * the blocking client, which the Insert and Update methods need. The HttpClient constructor uses
 * the async client, which the two query methods need. Every URL is built by appending segments to
 * "api/Perfiles/".
 */
using System;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System.Threading.Tasks;
using static SollaNix.Formularios.Principal;
using System.Net.Http;

namespace SollaNix.Services.WebApi
{
    public class PerfilesServices: Services, IPerfilesServices
    {
        /// <summary>
        /// Sets up the blocking WebApi client, which the base class uses for Insert and Update;
        /// WebApiAsync stays null, so the async queries cannot run on this instance.
        /// </summary>
        public PerfilesServices()
        {
            // Inicializamos el cliente Http
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Perfiles/";
        }

        /// <summary>
        /// Sets up the async client only; urlSfe is passed on to ClienteWebApiAsync, and WebApi
        /// stays null, so Insert and Update cannot run on this instance.
        /// </summary>
        public PerfilesServices(HttpClient httpClient, bool urlSfe = false)
        {
            // Inicializamos el cliente Http
            WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            InicioUrl = "api/Perfiles/";
        }

        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // For example, (2, true, "abc") gives "api/Perfiles/Perfil/2/True/abc"; with the
                // default empty search the URL ends in "True/".
                var url = $"{InicioUrl}Perfil/{pOpciones}/{pActivo}/{pBusqueda}";
                var resultado = await GetAsync(url);
                if (resultado == null) return null;
                return resultado;
            }
            catch (Exception e)
            {
                // Rethrows with the same message and keeps the original as InnerException, so
                // callers always receive a plain Exception.
                throw new Exception(e.Message, e);
            }
        }

        public async Task<ResultadoDto> ConsultasPaqueteAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // Same pattern as ConsultasAsync but under the "PaqueteSSIS" segment, e.g. (1,
                // false) gives "api/Perfiles/PaqueteSSIS/1/False/".
                var url = $"{InicioUrl}PaqueteSSIS/{pOpciones}/{pActivo}/{pBusqueda}";
                var resultado = await GetAsync(url);
                if (resultado == null) return null;
                return resultado;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        public ResultadoDto Insert(PerfilesDto pEntidad)
        {
            // POSTs the entity to InicioUrl; a null result means either an empty body or a 404.
            var resultado = InsertEntidad(pEntidad);
            return resultado;
        }

        public ResultadoDto Update(PerfilesDto pEntidad)
        {
            var resultado = UpdateEntidad(pEntidad);
            return resultado;
        }
    }
}
