/*
 * Sale authorisation services: integer-selected queries returning ResultadoDto in sync and async
 * forms, insertion of substance authorisations, and deactivation of an authorisation.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IAutorizacionVentaServices
    {
        /// <summary>
        /// Only pOpciones is required; pActivo and pBusqueda default to false and an empty string.
        /// </summary>
        ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "");

        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "");

        Task<ResultadoDto> InsertAutoriSustanAsync(AutorizacionSustanciasDto pEntidad);

        Task<ResultadoDto> DesactivarAutorizacionAsync(AutorizacionSustaConDto pEntidad);
    }
}
