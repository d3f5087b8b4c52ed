/*
 * Declares sync lookups returning DTOs directly: a StockProductoDto by string id and a
 * ProductoBusquedaDto list. Insert and update come in sync and async forms, and an async-only
 * query returns ResultadoDto.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IStockProductoServices
    {
        StockProductoDto ObtenerProductoPorId(string pId);
        /// <summary>
        /// Only pNombre is optional, and the list comes back directly with no ResultadoDto wrapper.
        /// </summary>
        List<ProductoBusquedaDto> ObtenerBusqueda(int pOpciones, bool pActivo, string pNombre = "");
        ResultadoDto Insert(StockProductoDto pEntidad);
        ResultadoDto Update(StockProductoDto pEntidad);
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> InsertAsync(StockProductoDto pEntidad);
        Task<ResultadoDto> UpdateAsync(StockProductoDto pEntidad);
    }
}
