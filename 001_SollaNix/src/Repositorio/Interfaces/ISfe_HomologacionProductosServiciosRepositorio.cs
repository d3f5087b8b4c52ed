/*
 * Contract for product and service homologation data: search-help lists, homologated product
 * lists, priced product lists in general, per-client and controlled-substance forms, and insert
 * and update of homologation records. Several members have sync and async forms. Every member
 * except Insert and Update takes pActivo, and pTrycatchActivo defaults to true throughout.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ISfe_HomologacionProductosServiciosRepositorio
    {
        List<AyudaBusquedaDto> GetAyudaBusqueda(bool pActivo, bool pTrycatchActivo = true);

        Task<List<AyudaBusquedaDto>> GetAyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true);

        /// <summary>
        /// Substance search help exists only in async form.
        /// </summary>
        Task<List<AyudaBusquedaDto>> GetAyudaBusquedaSustanciaAsync(bool pActivo, bool pTrycatchActivo = true);

        List<HomologacionMostrarDatosDto> GetListaProductosHomologados(bool pActivo, bool pTrycatchActivo = true);

        Task<List<HomologacionMostrarDatosDto>> GetListaProductosHomologadosAsync(bool pActivo, bool pTrycatchActivo = true);

        /// <summary>
        /// pCodigo and pTodos default to an empty string and true, so a caller may pass only
        /// pActivo.
        /// </summary>
        List<StockProductosPrecioDto> GetProductosConPrecios(bool pActivo, string pCodigo = "", bool pTodos = true, bool pTrycatchActivo = true);

        Task<List<StockProductosPrecioDto>> GetProductosConPreciosAsync(bool pActivo, string pCodigo = "", bool pTodos = true, bool pTrycatchActivo = true);

        /// <summary>
        /// The client variants insert pCodigoCliente before pTodos, so a positional call copied
        /// from the non-client form would bind pTodos to the wrong parameter.
        /// </summary>
        Task<List<StockProductosPrecioDto>> GetProductosConPreciosClienteAsync(bool pActivo, string pCodigo = "", string pCodigoCliente = "", bool pTodos = true, bool pTrycatchActivo = true);

        Task<List<StockProductosPrecioDto>> GetProdSustanciasConPreciosAsync(bool pActivo, string pCodigo = "", bool pTodos = true, bool pTrycatchActivo = true);

        Task<List<StockProductosPrecioDto>> GetProdSustanciasConPreciosClienteAsync(bool pActivo, string pCodigo = "", string pCodigoCliente = "", bool pTodos = true, bool pTrycatchActivo = true);

        /// <summary>
        /// Insert takes and returns Sfe_HomologaProductos, while Update works with
        /// Sfe_HomologacionProductosDto.
        /// </summary>
        Sfe_HomologaProductos Insert(Sfe_HomologaProductos pEntidad, bool pTrycatchActivo = true);

        Task<Sfe_HomologaProductos> InsertAsync(Sfe_HomologaProductos pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// pOpciones is a required integer passed alongside the entity; the signature does not fix
        /// its allowed values.
        /// </summary>
        Sfe_HomologacionProductosDto Update(Sfe_HomologacionProductosDto pEntidad, int pOpciones, bool pTrycatchActivo = true);

        Task<Sfe_HomologacionProductosDto> UpdateAsync(Sfe_HomologacionProductosDto pEntidad, int pOpciones, bool pTrycatchActivo = true);
    }
}
