/*
 * Declares query, insert and update for PuntoVentaDto, each as a blocking method and a
 * Task-returning twin, all returning ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IPuntosVentaServices
    {
        /// <summary>
        /// pBusqueda is optional; pOpciones and pActivo are always required.
        /// </summary>
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Insert(PuntoVentaDto pEntidad);
        Task<ResultadoDto> InsertAsync(PuntoVentaDto pEntidad);
        ResultadoDto Update(PuntoVentaDto pEntidad);
        Task<ResultadoDto> UpdateAsync(PuntoVentaDto pEntidad);
    }
}
