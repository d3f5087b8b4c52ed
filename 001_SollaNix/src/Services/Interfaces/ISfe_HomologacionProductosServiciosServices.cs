/*
 * Declares query, insert and option-selected update, each in sync and async forms returning
 * ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_HomologacionProductosServiciosServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        /// <summary>
        /// Insert takes Sfe_HomologaProductos while Update takes Sfe_HomologacionProductosDto, so
        /// the two calls expect different entity types.
        /// </summary>
        ResultadoDto Insert(Sfe_HomologaProductos pEntidad);
        Task<ResultadoDto> InsertAsync(Sfe_HomologaProductos pEntidad);
        ResultadoDto Update(Sfe_HomologacionProductosDto pEntidad, int pOpciones);
        Task<ResultadoDto> UpdateAsync(Sfe_HomologacionProductosDto pEntidad, int pOpciones);
    }
}
