/*
 * Sends insert and update requests for one SPModifbdDto to the service and returns the text
 * carried in Data on success. A failure throws MensajeError or returns null, depending on
 * pTrycatchActivo.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio {
    public class SPModifbdRepositorio : ISPModifbdRepositorio {
        private ISPModifbdServices _SPModifbdServices;

        /// <summary>
        /// httpClient has no default here, so callers must pass one, even if it is null.
        /// </summary>
        public SPModifbdRepositorio (HttpClient httpClient) {
            _SPModifbdServices = new SPModifbdServices (httpClient, false);
        }

        public async Task<string> InsertAsync (SPModifbdDto pEntidad, bool pTrycatchActivo = true) {
            try {
                ResultadoDto res = await _SPModifbdServices.InsertAsync (pEntidad);

                if (res.Success == 0) {
                    // Data is read as a JSON string value, so the quoted text "ok" becomes ok.
                    string data = JsonConvert.DeserializeObject<string> (res.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);

            }
        }
        public async Task<string> UpdateAsync (SPModifbdDto pEntidad, int pOpciones, bool pTrycatchActivo = true) {
            try {
                // pOpciones is forwarded unchanged to the service, unlike InsertAsync, which takes
                // no option.
                ResultadoDto res = await _SPModifbdServices.UpdateAsync (pEntidad, pOpciones);

                if (res.Success == 0) {
                    string data = JsonConvert.DeserializeObject<string> (res.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);

            }
        }

    }
}
