/*
 * Declares query and insert for Sfe_FirmaDigitalDto in sync and async forms, plus an async-only
 * DesactivaTokenAsync taking the same entity type.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_FirmaDigitalServices
    {
        /// <summary>
        /// pActivo defaults to false and pBusqueda is optional, so passing only pOpciones is valid.
        /// </summary>
        ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "");
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "");
        ResultadoDto Insert(Sfe_FirmaDigitalDto pEntidad);
        Task<ResultadoDto> InsertAsync(Sfe_FirmaDigitalDto pEntidad);
        Task<ResultadoDto> DesactivaTokenAsync(Sfe_FirmaDigitalDto pEntidad);
    }
}
