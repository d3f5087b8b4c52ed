/*
 * Shift (turno) data access in sync and async pairs: search help, insert, update, listing filtered
 * by pActivo, and lookup of one shift by point of sale. pTrycatchActivo defaults to true in every
 * member.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ITurnosRepositorio
    {
        List<AyudaBusquedaDto> AyudaBusqueda(bool pActivo, bool pTrycatchActivo = true);

        Task<List<AyudaBusquedaDto>> AyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true);

        TurnoDto Insert(TurnoDto pEntidad, bool pTrycatchActivo = true);

        Task<TurnoDto> InsertAsync(TurnoDto pEntidad, bool pTrycatchActivo = true);

        List<TurnoDto> ListTurno(bool pActivo, bool pTrycatchActivo = true);

        Task<List<TurnoDto>> ListTurnoAsync(bool pActivo, bool pTrycatchActivo = true);

        /// <summary>
        /// The point-of-sale id is passed as a string, and a single TurnoDto is returned.
        /// </summary>
        TurnoDto Turno(string pPuntoVentaId, bool pTrycatchActivo = true);

        Task<TurnoDto> TurnoAsync(string pPuntoVentaId, bool pTrycatchActivo = true);

        TurnoDto Update(TurnoDto pEntidad, bool pTrycatchActivo = true);

        Task<TurnoDto> UpdateAsync(TurnoDto pEntidad, bool pTrycatchActivo = true);
    }
}
