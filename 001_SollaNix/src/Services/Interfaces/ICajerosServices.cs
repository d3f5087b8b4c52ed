/*
 * Declares CierreCajero on a CajeroHabilitadoDto, an option-selected Get and Insert of a
 * CajeroDto. Each comes as a blocking method and a Task-returning twin, all yielding ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ICajerosServices
    {
        ResultadoDto CierreCajero(CajeroHabilitadoDto pEntidad);
        Task<ResultadoDto> CierreCajeroAsync(CajeroHabilitadoDto pEntidad);
        /// <summary>
        /// pBusqueda is optional; pOpciones and pActivo must always be supplied.
        /// </summary>
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Insert(CajeroDto pEntidad);
        Task<ResultadoDto> InsertAsync(CajeroDto pEntidad);
    }
}
