/*
 * Reads stock product lists filtered by pActivo: non-homologated products and controlled-substance
 * products as ProductoHomologadoDto, and the full product list as StockProductoDto.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface IStockProductoRepositorio
    {
        Task<List<ProductoHomologadoDto>> ListaAyudaBusquedaNoHomologadosAsync(bool pActivo, bool pTrycatchActivo = true);

        /// <summary>
        /// Only this list returns StockProductoDto.
        /// </summary>
        Task<List<StockProductoDto>> ListaProductosAsync(bool pActivo, bool pTrycatchActivo = true);
        
        Task<List<ProductoHomologadoDto>> ListaProductoSustanciaControladaAsync(bool pActivo, bool pTrycatchActivo = true);
    }
}
