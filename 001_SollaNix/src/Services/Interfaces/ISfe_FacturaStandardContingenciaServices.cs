/*
 * Declares async-only operations: an option-selected query, plus insert, update and deactivation
 * calls each taking a ContingenciaDto, all returning ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_FacturaStandardContingenciaServices
    {
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> Sfe_DesactivarCAFCAsync(ContingenciaDto pEntidad);
        Task<ResultadoDto> InsertCAFCAsync(ContingenciaDto pEntidad);
        Task<ResultadoDto> UpdateCAFCAsync(ContingenciaDto pEntidad);
    }
}
