/*
 * Declares query and insert of Sfe_TokenSistemaDto in sync and async forms, plus an async-only
 * deactivation taking the same type.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_TokenSistemasServices
    {
        /// <summary>
        /// pActivo defaults to false, so only pOpciones is required.
        /// </summary>
        ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "");
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "");
        ResultadoDto Insert(Sfe_TokenSistemaDto pEntidad);
        Task<ResultadoDto> InsertAsync(Sfe_TokenSistemaDto pEntidad);
        Task<ResultadoDto> DesactivaTokenAsync(Sfe_TokenSistemaDto pEntidad);
    }
}
