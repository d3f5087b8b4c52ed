/*
 * Declares async insert and option-selected async update of SPModifbdDto records, both returning
 * ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ISPModifbdServices
    {
        Task<ResultadoDto> InsertAsync(SPModifbdDto pEntidad);
        Task<ResultadoDto> UpdateAsync(SPModifbdDto pEntidad, int pOpciones);
    }
}
