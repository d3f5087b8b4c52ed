/*
 * Declares a single member, an async option-selected query returning ResultadoDto.
 */
using System.Threading.Tasks;
using Models;

namespace SollaNix.Services.Interfaces
{
    public interface IServiciosBoletajeServices
    {
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
    }
}
