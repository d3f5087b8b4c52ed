/*
 * Declares async branch (sucursal) storage: insert and update of SucursalDto, lookup by integer
 * id, and two list queries.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces.Configuraciones
{
    public interface ISucursalesRepositorio
    {
        Task<SucursalDto> InsertAsync(SucursalDto pEntidad, bool pTrycatchActivo);

        /// <summary>
        /// Generic: within this signature SucursalBusquedaDto names the method's own type
        /// parameter, so the caller picks the list element type.
        /// </summary>
        Task<List<SucursalBusquedaDto>> SucursalListaActivoAsync<SucursalBusquedaDto>(bool pTrycatchActivo = true);

        Task<SucursalBusquedaDto> SucursalBusquedaPorIdAsync(int pId, bool pTrycatchActivo = true);

        Task<List<AyudaBusquedaDto>> ObtenerAyudaBusquedaAsync<AyudaBusquedaDto>(bool pTrycatchActivo = true);

        Task<SucursalDto> UpdateAsync(SucursalDto pEntidad, bool pTrycatchActivo);
    }
}
