/*
 * Declares query, insert, update and a parameterless deactivation for Sfe_CuisDto data. Each is a
 * sync method with a Task-returning twin.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_CuisServices
    {
        /// <summary>
        /// DesactivaCuis takes no arguments, so its target is decided entirely by the
        /// implementation.
        /// </summary>
        ResultadoDto DesactivaCuis();
        Task<ResultadoDto> DesactivaCuisAsync();
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Insert(Sfe_CuisDto pEntidad);
        Task<ResultadoDto> InsertAsync(Sfe_CuisDto pEntidad);
        ResultadoDto Update(Sfe_CuisDto pEntidad);
        Task<ResultadoDto> UpdateAsync(Sfe_CuisDto pEntidad);
    }
}
