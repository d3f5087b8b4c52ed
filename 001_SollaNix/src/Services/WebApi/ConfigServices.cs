/*
 * Reads configuration records from the "api/Config" web API and sends a ConfigDto with PUT to
 * "api/Config/Version". Get builds a path from the option, active flag and search text and hands
 * it to the inherited string-based Get. GetAsync does the same through the inherited GetAsync.
 * Errors are rethrown wrapped in a plain Exception.
 */
using SollaNix;
using SollaNix.Services.Interfaces;
using SollaNix.Herramientas;
using Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class ConfigServices : Services, IConfigServices
    {
        public ConfigServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/Config";

        }

        public ConfigServices(HttpClient httpClient, bool urlSfe = false)
        {
            // urlSfe passes straight to ClienteWebApiAsync.
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            this.InicioUrl = "api/Config";
        }
        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                string rutaWebApi = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                // The string argument binds this call to the inherited single-parameter Get, not
                // back to this three-parameter overload, so there is no recursion.
                var resultado = this.Get(rutaWebApi);
                return resultado;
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
                string url = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                // Likewise, this binds to the inherited GetAsync(string, bool) because the first
                // argument is a string.
                ResultadoDto response = await this.GetAsync(url, false);
                return response;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateVersionAsync(ConfigDto pEntidad, int pOpciones)
        {
            try
            {
                string url = this.InicioUrl + "/Version";
                ResultadoDto resultado = await this.PutAsync(url, pEntidad, false);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
