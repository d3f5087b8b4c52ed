/*
 * Declares an option-selected Get in sync and async forms and an async-only UpdateVersionAsync
 * taking a ConfigDto plus an option value.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IConfigServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> UpdateVersionAsync(ConfigDto pEntidad, int pOpciones);
    }
}
