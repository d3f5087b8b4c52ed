/*
 * Queries the ServiciosBoletaje service with a numeric option and turns the JSON list in Data into
 * DTO lists. The lists are all records, records for one TipoServicioId, search-help rows, and
 * ProductoHomologadoDto rows. Each method returns the whole list on Success 0, otherwise throws
 * MensajeError or returns null depending on pTrycatchActivo. Any exception is rewrapped with its
 * message kept.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio {
    public class ServiciosBoletajeRepositorio : IServiciosBoletajeRepositorio {
        private IServiciosBoletajeServices _ServiciosBoletajeServices;

        public ServiciosBoletajeRepositorio (HttpClient httpClient) {
            // The service is built from the HttpClient alone, with no second argument, and the
            // constructor parameter has no default.
            _ServiciosBoletajeServices = new ServiciosBoletajeServices (httpClient);
        }

        public async Task<List<ServiciosBoletajeDto>> TodosAsync (bool pActivo, bool pTrycatchActivo = true) {
            try {
                // Option 1 with empty search text; pActivo is passed through as given.
                ResultadoDto resultado = await _ServiciosBoletajeServices.GetAsync (1, pActivo, "");
                if (resultado.Success == 0) {
                    List<ServiciosBoletajeDto> res = JsonConvert.DeserializeObject<List<ServiciosBoletajeDto>> (resultado.Data);
                    return res;
                }

                if (pTrycatchActivo) throw new System.Exception (resultado.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }
        }
        public async Task<List<ServiciosBoletajeDto>> ConsultaporTipoServicioIdAsync (bool pActivo, string pTipoServicioId, bool pTrycatchActivo = true) {
            try {
                ResultadoDto resultado = await _ServiciosBoletajeServices.GetAsync (2, pActivo, pTipoServicioId);
                if (resultado.Success == 0) {
                    List<ServiciosBoletajeDto> res = JsonConvert.DeserializeObject<List<ServiciosBoletajeDto>> (resultado.Data);
                    return res;
                }

                if (pTrycatchActivo) throw new System.Exception (resultado.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }
        }
        public async Task<List<AyudaBusquedaDto>> AyudabusquedaAsync (bool pActivo, string pTipoServicioId, bool pTrycatchActivo = true) {
            try {
                // Option 3 with the same search text, but rows are read as AyudaBusquedaDto.
                ResultadoDto resultado = await _ServiciosBoletajeServices.GetAsync (3, pActivo, pTipoServicioId);
                if (resultado.Success == 0) {
                    List<AyudaBusquedaDto> res = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>> (resultado.Data);
                    return res;
                }

                if (pTrycatchActivo) throw new System.Exception (resultado.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }
        }
        public async Task<List<ProductoHomologadoDto>> ListaAyudaBusquedaNoHomologadosAsync (bool pActivo, bool pTrycatchActivo = true) {
            try {
                // Option 5 with empty search text; rows are read as ProductoHomologadoDto.
                ResultadoDto res = await _ServiciosBoletajeServices.GetAsync (5, pActivo, "");
                if (res.Success == 0) {
                    List<ProductoHomologadoDto> data = JsonConvert.DeserializeObject<List<ProductoHomologadoDto>> (res.Data);
                    return data;
                }

                // A failed result with pTrycatchActivo false returns null, which callers cannot
                // tell apart from a successful response whose Data is the JSON null.
                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }
        }

    }
}
