/*
 * Declares query, insert and option-selected update of Sfe_CufdDto records, each in sync and
 * Task-returning forms with ResultadoDto results.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_CufdServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Insert(Sfe_CufdDto pEntidad);
        Task<ResultadoDto> InsertAsync(Sfe_CufdDto pEntidad);
        /// <summary>
        /// Unlike Insert, Update requires an option value alongside the entity.
        /// </summary>
        ResultadoDto Update(Sfe_CufdDto pEntidad, int pOpciones);
        Task<ResultadoDto> UpdateAsync(Sfe_CufdDto pEntidad, int pOpciones);
    }
}
