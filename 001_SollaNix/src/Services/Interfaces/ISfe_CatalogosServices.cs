/*
 * Extends IServices with the CatalogosSin query and bulk inserts that each take a whole List:
 * CatalogoActividadDto, CatalogoLeyendaDto, CatalogoProductoServicioDto and CatalogoSinDto lists.
 * Most of these come as sync and async pairs, and all return ResultadoDto.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_CatalogosServices : IServices
    {
        /// <summary>
        /// Unlike its async counterpart, this sync CatalogosSin has no pBusqueda parameter, so it
        /// cannot pass a search string.
        /// </summary>
        ResultadoDto CatalogosSin(int pOpciones, bool pActivo = false);
        Task<ResultadoDto> CatalogosSinAsync(int pOpciones, bool pActivo = false, string pBusqueda = "");
        ResultadoDto InsertActividades(List<CatalogoActividadDto> pEntidad);
        Task<ResultadoDto> InsertActividadesAsync(List<CatalogoActividadDto> pEntidad);
        ResultadoDto InsertCatalogos(List<CatalogoSinDto> pEntidad, int pOpciones);
        Task<ResultadoDto> InsertCatalogosAsync(List<CatalogoSinDto> pEntidad, int pOpciones);
        /// <summary>
        /// This generic insert is the only one without a synchronous counterpart. TEntity is
        /// unconstrained, so any element type compiles.
        /// </summary>
        Task<ResultadoDto> InsertCatalogosSiatAsync<TEntity>(List<TEntity> pEntidad, int pOpciones);
        ResultadoDto InsertLeyendas(List<CatalogoLeyendaDto> pEntidad);
        Task<ResultadoDto> InsertLeyendasAsync(List<CatalogoLeyendaDto> pEntidad);
        ResultadoDto InsertProductosServicio(List<CatalogoProductoServicioDto> pEntidad);
        Task<ResultadoDto> InsertProductosServicioAsync(List<CatalogoProductoServicioDto> pEntidad);
    }
}
