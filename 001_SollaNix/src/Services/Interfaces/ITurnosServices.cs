/*
 * Declares query, insert and update of TurnoDto, each as a blocking method and a Task-returning
 * twin, all returning ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ITurnosServices
    {
        /// <summary>
        /// pBusqueda is optional; the other two arguments are required.
        /// </summary>
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Insert(TurnoDto pEntidad);
        Task<ResultadoDto> InsertAsync(TurnoDto pEntidad);
        ResultadoDto Update(TurnoDto pEntidad);
        Task<ResultadoDto> UpdateAsync(TurnoDto pEntidad);
    }
}
