/*
 * Declares a query in sync and async forms, plus async-only insert and deactivation of
 * ClienteSustaConDto entries, all returning ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IClienteSustaConServices
    {
        /// <summary>
        /// Both pActivo and pBusqueda have defaults, so a call may pass only pOpciones.
        /// </summary>
        ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "");
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "");
        Task<ResultadoDto> InsertClienteSustaConAsync(ClienteSustaConDto pEntidad);  
        Task<ResultadoDto> DesactivarClienteSustaConAsync(ClienteSustaConDto pEntidad);  
    }
}
