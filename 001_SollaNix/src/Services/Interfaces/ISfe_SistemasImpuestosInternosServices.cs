/*
 * Declares its own settable Token and TimeOut without extending IServices, so it has no InicioUrl.
 * It also declares a sync and async query returning ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISfe_SistemasImpuestosInternosServices
    {
        string Token { get; set; }
        int TimeOut { get; set; }
        ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "");
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "");
    }
}
