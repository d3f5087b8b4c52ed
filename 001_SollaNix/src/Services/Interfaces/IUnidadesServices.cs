/*
 * Extends IServices with insert and update of UnidadDto, lookup of a UnidadBusquedaDto by int id,
 * and search and help-search listings. Each has an async twin, and ConsultasAsync exists only in
 * async form.
 */
using SollaNix.Services.Interfaces;
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IUnidadesServices : IServices
    {
        UnidadBusquedaDto UnidadBusquedaPorId(int pId);
        ResultadoDto Update(UnidadDto pEntidad);
        ResultadoDto Insert(UnidadDto pEntidad);
        List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre = "");
        /// <summary>
        /// The sync search returns a List of UnidadBusquedaDto directly, as its async twin does
        /// inside a Task.
        /// </summary>
        List<UnidadBusquedaDto> ObtenerBusqueda(bool pActivo, string pNombre = "");
        Task<UnidadBusquedaDto> UnidadesBusquedaPorIdAsync(int pId);
        /// <summary>
        /// The sync ObtenerAyudaBusqueda returns a List of AyudaBusquedaDto, but this async form
        /// returns a ResultadoDto, so changing forms changes how callers read results.
        /// </summary>
        Task<ResultadoDto> ObtenerAyudaBusquedaAsync(bool pActivo, string pNombre = "");
        Task<List<UnidadBusquedaDto>> ObtenerBusquedaAsync(bool pActivo, string pNombre = "");
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> InsertAsync(UnidadDto pEntidad);
        Task<ResultadoDto> UpdateAsync(UnidadDto pEntidad);
    }
}
