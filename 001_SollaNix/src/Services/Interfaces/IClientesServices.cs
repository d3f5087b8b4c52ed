/*
 * Declares query, insert and update of ClienteDto, and insert and update of
 * ClientesNroDocumentoDto. Each is offered as a blocking method and a Task-returning twin with
 * identical parameters and a ResultadoDto result.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IClientesServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Insert(ClienteDto pEntidad);
        Task<ResultadoDto> InsertAsync(ClienteDto pEntidad);
        /// <summary>
        /// ClientesNroDocumentoDto entries go through their own insert and update members, separate
        /// from the ClienteDto ones.
        /// </summary>
        ResultadoDto InsertClientesNroDocumento(ClientesNroDocumentoDto pEntidad);
        Task<ResultadoDto> InsertClientesNroDocumentoAsync(ClientesNroDocumentoDto pEntidad);
        ResultadoDto Update(ClienteDto pEntidad);
        Task<ResultadoDto> UpdateAsync(ClienteDto pEntidad);
        ResultadoDto UpdateClientesNroDocumento(ClientesNroDocumentoDto pEntidad);
        Task<ResultadoDto> UpdateClientesNroDocumentoAsync(ClientesNroDocumentoDto pEntidad);
    }
}
