/*
 * Async client for the ServiciosBoletaje endpoint. It has one query method, which builds a path
 * from options, the active flag and a search term, then returns the ResultadoDto envelope from the
 * base GetAsync.
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class ServiciosBoletajeServices : Services, IServiciosBoletajeServices
    {
        public ServiciosBoletajeServices()
        {
            WebApi = new ClienteWebApi();
            // No trailing slash here, so the query method adds its own "/".
            InicioUrl = "api/ServiciosBoletaje";
        }

        public ServiciosBoletajeServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/ServiciosBoletaje";
        }

        public async Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda  = "")
        {
            try
            {
                // For example, (1, false) gives "api/ServiciosBoletaje/1/False/". This overload
                // takes an int, so the call below resolves to the base GetAsync(string).
                var url = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                var resultado = await GetAsync(url);
                return resultado;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }

        }
    }
}
