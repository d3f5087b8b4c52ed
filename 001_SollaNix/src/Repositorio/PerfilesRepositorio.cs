/*
 * Loads active profile and package lists and runs a package through the profile service. It uses
 * the same Success 0 check and exception wrapping as the other repositories.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;

namespace SollaNix.Repositorio {
    public class PerfilesRepositorio : IPerfilesRepositorio {

        private IPerfilesServices _PerfilesServices;

        public PerfilesRepositorio (HttpClient httpClient = null) {
            _PerfilesServices = new PerfilesServices (httpClient, false);

        }
        /// <summary>
        /// PerfilesDto here is the method's own type parameter, so the caller chooses the element
        /// type that Data is deserialized into; the call uses option 6 with pActivo true and no
        /// search text.
        /// </summary>
        public async Task<List<PerfilesDto>> PerfilListaActivoAsync<PerfilesDto> (bool pTrycatchActivo = true) {
            try {
                ResultadoDto res = await _PerfilesServices.ConsultasAsync (6, true, "");

                if (res.Success == 0) {
                    List<PerfilesDto> data = JsonConvert.DeserializeObject<List<PerfilesDto>> (res.Data);
                    return data;
                }
                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);

                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }

        }
        public async Task<List<PaqueteDto>> PaqueteListaActivoAsync<PaqueteDto> (bool pTrycatchActivo = true) {
            try {
                // Package queries go through a separate service call, ConsultasPaqueteAsync;
                // option 1 lists the packages.
                ResultadoDto res = await _PerfilesServices.ConsultasPaqueteAsync (1, true, "");

                if (res.Success == 0) {
                    List<PaqueteDto> data = JsonConvert.DeserializeObject<List<PaqueteDto>> (res.Data);
                    return data;
                }
                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);

                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }

        }
        /// <summary>
        /// Option 2 with the package id as search text; there is no pTrycatchActivo here, so any
        /// non-zero Success ends in an exception and never in null.
        /// </summary>
        public async Task<ResultadoDto> EjecutaPaqueteAsync (string PaqueteId) {
            try {
                ResultadoDto res = await _PerfilesServices.ConsultasPaqueteAsync (2, true, PaqueteId);

                if (res.Success == 0) {
                    return res;
                }

                throw new System.Exception (res.MensajeError);
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }

        }
    }
}
