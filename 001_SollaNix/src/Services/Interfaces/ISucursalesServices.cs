/*
 * Extends IServices with insert and update of SucursalDto, lookup of a SucursalBusquedaDto by int
 * id, and search and help-search listings. Each has an async twin, while ConsultasAsync exists
 * only in async form.
 */
using SollaNix.Services.Interfaces;
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISucursalesServices : IServices
    {
        SucursalBusquedaDto SucursalBusquedaPorId(int pId);
        ResultadoDto Update(SucursalDto pEntidad);
        ResultadoDto Insert(SucursalDto pEntidad);
        List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre = "");
        /// <summary>
        /// The sync search returns a List of SucursalBusquedaDto, and its async twin returns the
        /// same list type wrapped in a Task.
        /// </summary>
        List<SucursalBusquedaDto> ObtenerBusqueda(bool pActivo, string pNombre = "");
        Task<SucursalBusquedaDto> SucursalBusquedaPorIdAsync(int pId);
        /// <summary>
        /// The sync ObtenerAyudaBusqueda returns a List of AyudaBusquedaDto, but this async form
        /// returns a ResultadoDto. Switching between them therefore changes how callers read the
        /// results.
        /// </summary>
        Task<ResultadoDto> ObtenerAyudaBusquedaAsync(bool pActivo, string pNombre = "");
        Task<List<SucursalBusquedaDto>> ObtenerBusquedaAsync(bool pActivo, string pNombre = "");
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> InsertAsync(SucursalDto pEntidad);
        Task<ResultadoDto> UpdateAsync(SucursalDto pEntidad);
    }
}
