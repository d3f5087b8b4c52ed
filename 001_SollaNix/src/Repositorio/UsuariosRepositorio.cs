/*
 * Reads and writes user records through the usuarios service. List and lookup reads are blocking
 * calls on Get, and one active list is an awaited call. Reads use numeric options and deserialize
 * the JSON in Data, while writes send the whole UsuarioDto and return the service's ResultadoDto.
 * A non-zero Success throws MensajeError unless pTrycatchActivo is false, in which case null comes
 * back. Each exception is rewrapped keeping its message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;

namespace SollaNix.Repositorio {
    public class UsuariosRepositorio : IUsuariosRepositorio {
        private IUsuariosServices _UsuariosServices;
        private IPerfilesServices _PerfilesServices;

        /// <summary>
        /// new UsuariosRepositorio() with no argument runs this constructor, because C# prefers the
        /// overload that needs no default arguments; the HttpClient constructor runs only when an
        /// argument is passed.
        /// </summary>
        public UsuariosRepositorio () {
            _UsuariosServices = new UsuariosServices ();
            _PerfilesServices = new PerfilesServices ();

        }
        public UsuariosRepositorio (HttpClient httpClient = null) {
            _UsuariosServices = new UsuariosServices (httpClient, false);
            _PerfilesServices = new PerfilesServices (httpClient, false);
        }

        /// <summary>
        /// UsuarioDto is the method's own type parameter, so the element type comes from the
        /// caller; the call uses option 7 with pActivo true.
        /// </summary>
        public async Task<List<UsuarioDto>> UsuarioListaActivoAsync<UsuarioDto> (bool pTrycatchActivo = true) {
            try {
                ResultadoDto res = await _UsuariosServices.ConsultasAsync (7, true, "");

                if (res.Success == 0) {
                    List<UsuarioDto> data = JsonConvert.DeserializeObject<List<UsuarioDto>> (res.Data);
                    return data;
                }
                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);

                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }

        }

        /// <summary>
        /// Here UsuarioDto is the model type, because the method is not generic; the call uses
        /// option 2 with pActivo forwarded.
        /// </summary>
        public List<UsuarioDto> GetUsuarios (bool pActivo, bool pTrycatchActivo = true) {

            try {
                ResultadoDto c = _UsuariosServices.Get (2, pActivo, "");
                if (c.Success == 0) {

                    List<UsuarioDto> p = JsonConvert.DeserializeObject<List<UsuarioDto>> (c.Data);
                    return p;

                }

                if (pTrycatchActivo) throw new System.Exception (c.MensajeError);
                return null;
            } catch (System.Exception x) {
                throw new System.Exception (x.Message, x);
            }
        }
        /// <summary>
        /// Option 1 with the id as search text; First throws on an empty answer and the catch wraps
        /// it, so an unknown id raises an exception regardless of pTrycatchActivo.
        /// </summary>
        public UsuarioDto GetUsuarioPorId (string pUsuarioId, bool pTrycatchActivo = true) {

            try {
                ResultadoDto c = _UsuariosServices.Get (1, false, pUsuarioId);
                if (c.Success == 0) {

                    List<UsuarioDto> p = JsonConvert.DeserializeObject<List<UsuarioDto>> (c.Data);
                    return p.First ();

                }

                if (pTrycatchActivo) throw new System.Exception (c.MensajeError);
                return null;
            } catch (System.Exception x) {
                throw new System.Exception (x.Message, x);
            }
        }

        public List<Models.AyudaBusquedaDto> GetAyudaBusqueda (bool pActivo, bool pTrycatchActivo = true) {
            try {
                // Option 6 returns search-help rows as Models.AyudaBusquedaDto.
                ResultadoDto c = _UsuariosServices.Get (6, pActivo, "");
                if (c.Success == 0) {

                    List<AyudaBusquedaDto> p = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>> (c.Data);
                    return p;

                }

                if (pTrycatchActivo) throw new System.Exception (c.MensajeError);
                return null;
            } catch (System.Exception x) {
                throw new System.Exception (x.Message, x);
            }
        }

        public async Task<ResultadoDto> InsertAsync (UsuarioDto pEntidad, bool pTrycatchActivo = true) {

            try {
                // Option 1 is sent with the insert, and option 2 with the update below.
                ResultadoDto res = await _UsuariosServices.InsertAsync (pEntidad, 1);

                if (res.Success == 0) {
                    return res;
                }

                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateAsync (UsuarioDto pEntidad, bool pTrycatchActivo = true) {
            try {
                ResultadoDto res = await _UsuariosServices.UpdateAsync (pEntidad, 2);

                if (res.Success == 0) {
                    return res;
                }

                if (pTrycatchActivo) throw new System.Exception (res.MensajeError);
                return null;
            } catch (System.Exception ex) {
                throw new System.Exception (ex.Message, ex);
            }

        }

        /// <summary>
        /// There is no pTrycatchActivo parameter: a non-zero Success always throws, and the result
        /// is returned only on success.
        /// </summary>
        public async Task<ResultadoDto> UpdateUsuarioPerfilAsync (UsuarioDto pEntidad) {
            try {
                ResultadoDto res = await _UsuariosServices.UpdateUsuarioPerfilAsync (pEntidad);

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
