/*
 * Extends IServices with two async option-selected queries and synchronous insert and update of
 * PerfilesDto, all returning ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IPerfilesServices : IServices
    {
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> ConsultasPaqueteAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Update(PerfilesDto pEntidad);
        ResultadoDto Insert(PerfilesDto pEntidad);
    }
}
