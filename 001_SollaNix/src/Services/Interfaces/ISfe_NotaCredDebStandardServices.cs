/*
 * Shares the shape of ISfe_FacturaStandardServices: query, generic insert, insert from
 * VentaNotaCredDebDto and annulment via AnularNotaCredDebDto. Each comes in sync and async forms
 * with ResultadoDto results.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_NotaCredDebStandardServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        /// <summary>
        /// TEntity is unconstrained, and pTipoEmpresa defaults to 5 when omitted.
        /// </summary>
        ResultadoDto Insert<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5);
        Task<ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5);
        ResultadoDto InsertNotaCredDebEmitidas(VentaNotaCredDebDto pEntidad);
        Task<ResultadoDto> InsertNotaCredDebEmitidasAsync(VentaNotaCredDebDto pEntidad);
        ResultadoDto Sfe_AnularNotaCredDeb(AnularNotaCredDebDto pEntidad);
        Task<ResultadoDto> Sfe_AnularNotaCredDebAsync(AnularNotaCredDebDto pEntidad);
    }
}
