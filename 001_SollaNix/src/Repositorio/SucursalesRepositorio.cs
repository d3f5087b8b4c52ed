/*
 * Reads and writes SucursalDto records through SucursalesServices: an active list, one record by
 * numeric id, search-help rows, and insert and update. Insert and update return the record the
 * service sends back. Every method checks for Success 0 and deserializes Data, otherwise throws
 * MensajeError or returns null depending on pTrycatchActivo. Any exception is rewrapped with its
 * message kept.
 */
using SollaNix.Repositorio.Interfaces.Configuraciones;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio {
    public class SucursalesRepositorio : ISucursalesRepositorio {

        private ISucursalesServices _SucursalesServices;

        public SucursalesRepositorio(HttpClient httpClient = null) {
            _SucursalesServices = new SucursalesServices(httpClient, false);
        }

        /// <summary>
        /// SucursalBusquedaDto is the method's type parameter here, not the model class, so the
        /// caller fixes the element type; the call uses option 2 with pActivo true.
        /// </summary>
        public async Task<List<SucursalBusquedaDto>> SucursalListaActivoAsync<SucursalBusquedaDto>(bool pTrycatchActivo = true) {
            try {
                ResultadoDto res = await _SucursalesServices.ConsultasAsync(2, true, "");

                if (res.Success == 0) {

                    List<SucursalBusquedaDto> data = JsonConvert.DeserializeObject<List<SucursalBusquedaDto>>(res.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new Exception(res.MensajeError);

                return null;
            } catch (Exception ex) {
                throw new Exception(ex.Message, ex);
            }
        }
        public async Task<SucursalBusquedaDto> SucursalBusquedaPorIdAsync(int pId, bool pTrycatchActivo = true) {
            try {
                // The integer id travels as search text: pId 15 is sent as "15" under option 3
                // with pActivo false.
                ResultadoDto res = await _SucursalesServices.ConsultasAsync(3, false, pId.ToString());

                if (res.Success == 0) {

                    // Only the first row is kept; an empty list makes First throw and the catch
                    // wraps it, so a missing id raises an exception even when pTrycatchActivo is
                    // false.
                    SucursalBusquedaDto data = JsonConvert.DeserializeObject<List<SucursalBusquedaDto>>(res.Data).First();
                    return data;
                }

                if (pTrycatchActivo) throw new Exception(res.MensajeError);

                return null;
            } catch (Exception ex) {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Uses a dedicated service call with pActivo true and empty search text; AyudaBusquedaDto
        /// is again the caller's type parameter.
        /// </summary>
        public async Task<List<AyudaBusquedaDto>> ObtenerAyudaBusquedaAsync<AyudaBusquedaDto>(bool pTrycatchActivo = true) {
            try {
                ResultadoDto res = await _SucursalesServices.ObtenerAyudaBusquedaAsync(true, "");

                if (res.Success == 0) {
                    List<AyudaBusquedaDto> data = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(res.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new Exception(res.MensajeError);

                return null;
            } catch (Exception ex) {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// pTrycatchActivo has no default, so callers must always state whether a failure throws or
        /// yields null.
        /// </summary>
        public async Task<SucursalDto> InsertAsync(SucursalDto pEntidad, bool pTrycatchActivo) {
            try {
                ResultadoDto res = await _SucursalesServices.InsertAsync(pEntidad);

                if (res.Success == 0) {
                    // On success Data holds one JSON object, not a list, and it is read back as
                    // the saved SucursalDto.
                    SucursalDto data = JsonConvert.DeserializeObject<SucursalDto>(res.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new Exception(res.MensajeError);

                return null;
            } catch (Exception ex) {
                throw new Exception(ex.Message, ex);
            }

        }
        public async Task<SucursalDto> UpdateAsync(SucursalDto pEntidad, bool pTrycatchActivo) {
            try {
                // Same single-object result as InsertAsync; the service call takes only the
                // entity, with no option number.
                ResultadoDto res = await _SucursalesServices.UpdateAsync(pEntidad);

                if (res.Success == 0) {
                    SucursalDto data = JsonConvert.DeserializeObject<SucursalDto>(res.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new Exception(res.MensajeError);

                return null;
            } catch (Exception ex) {
                throw new Exception(ex.Message, ex);
            }

        }
    }
}
