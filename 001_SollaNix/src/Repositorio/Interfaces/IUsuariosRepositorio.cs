/*
 * User data access: active list, search help, lookup by string id, full list filtered by pActivo,
 * and insert, update and profile update reporting through ResultadoDto instead of returning the
 * entity.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface IUsuariosRepositorio
    {
        /// <summary>
        /// UsuarioDto here is the method's own type parameter, so the caller picks the element
        /// type.
        /// </summary>
        Task<List<UsuarioDto>> UsuarioListaActivoAsync<UsuarioDto>(bool pTrycatchActivo = true);

        List<AyudaBusquedaDto> GetAyudaBusqueda(bool pActivo, bool pTrycatchActivo = true);

        UsuarioDto GetUsuarioPorId(string pUsuarioId, bool pTrycatchActivo = true);

        List<UsuarioDto> GetUsuarios(bool pActivo, bool pTrycatchActivo = true);

        Task<ResultadoDto> InsertAsync(UsuarioDto pEntidad, bool pTrycatchActivo = true);

        Task<ResultadoDto> UpdateAsync(UsuarioDto pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// This is the only member without a pTrycatchActivo parameter.
        /// </summary>
        Task<ResultadoDto> UpdateUsuarioPerfilAsync(UsuarioDto pEntidad);
    }
}
