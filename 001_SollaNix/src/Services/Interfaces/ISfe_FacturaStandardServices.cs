/*
 * Declares query, generic insert, insert from a VentaDto and Sfe_AnularFactura via
 * AnularFacturaDto. Each is a sync method plus a Task-returning twin yielding ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_FacturaStandardServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        /// <summary>
        /// TEntity is unconstrained, so any entity type compiles; pTipoEmpresa is an optional byte
        /// defaulting to 5.
        /// </summary>
        ResultadoDto Insert<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5);
        Task<ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5);
        ResultadoDto InsertFacturasEmitidas(VentaDto pEntidad);
        Task<ResultadoDto> InsertFacturasEmitidasAsync(VentaDto pEntidad);
        ResultadoDto Sfe_AnularFactura(AnularFacturaDto pEntidad);
        Task<ResultadoDto> Sfe_AnularFacturaAsync(AnularFacturaDto pEntidad);
    }
}
