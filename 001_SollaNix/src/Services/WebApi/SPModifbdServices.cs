/*
 * Sends SPModifbdDto records to the "api/SPModifbd" web API asynchronously. InsertAsync posts the
 * DTO to the bare prefix, and UpdateAsync puts it to a route ending in the option number. Both
 * rethrow failures wrapped in a plain Exception.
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
    /// <summary>
    /// Servicios aplicados a las modificaciones de base de datos.
    /// </summary>
    public class SPModifbdServices : Services, ISPModifbdServices
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="SPModifbdServices" /> clase.
        /// </summary>
        public SPModifbdServices()
        {
            this.WebApi = new ClienteWebApi();
            InicioUrl = "api/SPModifbd";
        }

        public SPModifbdServices(HttpClient httpClient, bool urlSfe = false)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            InicioUrl = "api/SPModifbd";
        }

        public async Task<ResultadoDto> InsertAsync(SPModifbdDto pEntidad)
        {
            try
            {
                string url = this.InicioUrl ?? "";
                ResultadoDto res = await this.PostAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                // Wrapping keeps the message and the InnerException but changes the reported type
                // to Exception.
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateAsync(SPModifbdDto pEntidad, int pOpciones)
        {
            try
            {
                // pOpciones selects the route, so 2 gives "api/SPModifbd/2", and the whole
                // SPModifbdDto is sent as the PUT body.
                string url = $"{this.InicioUrl}/{pOpciones}";       
                ResultadoDto res = await this.PutAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
