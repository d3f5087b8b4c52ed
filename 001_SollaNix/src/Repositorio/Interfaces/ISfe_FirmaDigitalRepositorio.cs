/*
 * Stores and reads digital-signature records (Sfe_FirmaDigitalDto): insert, lookup by record id or
 * by a byte system id filtered by pActivo, listing by system id, and deactivation. Most members
 * come in sync and async pairs, and pTrycatchActivo defaults to false.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ISfe_FirmaDigitalRepositorio
    {
        Sfe_FirmaDigitalDto Insert(Sfe_FirmaDigitalDto pEntidad, bool pTrycatchActivo = false);

        Task<Sfe_FirmaDigitalDto> InsertAsync(Sfe_FirmaDigitalDto pEntidad, bool pTrycatchActivo = false);

        Sfe_FirmaDigitalDto ObtenerPorId(int pId, bool pActivo, bool pTrycatchActivo = false);

        Task<Sfe_FirmaDigitalDto> ObtenerPorIdAsync(int pId, bool pActivo, bool pTrycatchActivo = false);

        Sfe_FirmaDigitalDto ObtenerPorSistemaId(byte pId, bool pActivo, bool pTrycatchActivo = false);

        /// <summary>
        /// This is the one member whose pTrycatchActivo defaults to true, unlike its synchronous
        /// twin.
        /// </summary>
        Task<Sfe_FirmaDigitalDto> ObtenerPorSistemaIdAsync(byte pId, bool pActivo, bool pTrycatchActivo = true);

        List<Sfe_FirmaDigitalDto> ObtenerTodos(byte pId, bool pActivo, bool pTrycatchActivo = false);

        Task<List<Sfe_FirmaDigitalDto>> ObtenerTodosAsync(byte pId, bool pActivo, bool pTrycatchActivo = false);

        /// <summary>
        /// Takes the whole entity and returns it, not just an id.
        /// </summary>
        Task<Sfe_FirmaDigitalDto> DesactivaTokenAsync(Sfe_FirmaDigitalDto pEntidad, bool pTrycatchActivo = false);
    }
}
