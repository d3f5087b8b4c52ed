/*
 * Persists and reads system tokens (Sfe_TokenSistemaDto) with the same member names as
 * ISfe_FirmaDigitalRepositorio: insert, lookup by record id or byte system id filtered by pActivo,
 * listing and deactivation. Sync and async pairs are offered, and pTrycatchActivo defaults to
 * false except in one member.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ISfe_TokenSistemasRepositorio
    {
        Sfe_TokenSistemaDto Insert(Sfe_TokenSistemaDto pEntidad, bool pTrycatchActivo = false);

        Task<Sfe_TokenSistemaDto> InsertAsync(Sfe_TokenSistemaDto pEntidad, bool pTrycatchActivo = false);

        Sfe_TokenSistemaDto ObtenerPorId(int pId, bool pActivo, bool pTrycatchActivo = false);

        Task<Sfe_TokenSistemaDto> ObtenerPorIdAsync(int pId, bool pActivo, bool pTrycatchActivo = false);

        Sfe_TokenSistemaDto ObtenerPorSistemaId(byte pId, bool pActivo, bool pTrycatchActivo = false);

        /// <summary>
        /// This async lookup defaults pTrycatchActivo to true, unlike the other members.
        /// </summary>
        Task<Sfe_TokenSistemaDto> ObtenerPorSistemaIdAsync(byte pId, bool pActivo, bool pTrycatchActivo = true);

        /// <summary>
        /// Listing takes a byte system id as well as pActivo.
        /// </summary>
        List<Sfe_TokenSistemaDto> ObtenerTodos(byte pId, bool pActivo, bool pTrycatchActivo = false);

        Task<List<Sfe_TokenSistemaDto>> ObtenerTodosAsync(byte pId, bool pActivo, bool pTrycatchActivo = false);

        /// <summary>
        /// Deactivation receives the full entity and returns it.
        /// </summary>
        Task<Sfe_TokenSistemaDto> DesactivaTokenAsync(Sfe_TokenSistemaDto pEntidad, bool pTrycatchActivo = false);
    }
}
