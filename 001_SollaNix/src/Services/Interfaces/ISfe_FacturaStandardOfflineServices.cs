/*
 * Declares a query in sync and async forms, plus inserts and updates over four types. These are
 * Sfe_EntidadEnvioPaqueteDto, Sfe_FacturaEmitidaDto, FacturaListaModifOfflineDto and
 * Sfe_FacturaModificaOnlineOffline, and most take async-only members.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_FacturaStandardOfflineServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> InsertFacturasOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones);
        /// <summary>
        /// The sync UpdateFacturasOffline takes no pOpciones while its async counterpart requires
        /// one, so the two are not interchangeable.
        /// </summary>
        ResultadoDto UpdateFacturasOffline(Sfe_EntidadEnvioPaqueteDto pEntidad);
        Task<ResultadoDto> UpdateFacturasOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones);
        Task<ResultadoDto> UpdateFacturasOfflineEstadoAsync(Sfe_FacturaEmitidaDto pEntidad);
        Task<ResultadoDto> InsertFacturaOnlineModifOfflineAsync(FacturaListaModifOfflineDto pEntidad);
        Task<ResultadoDto> UpdateFacturaOnlineModifOfflineAsync(Sfe_FacturaModificaOnlineOffline pEntidad);
    }
}
