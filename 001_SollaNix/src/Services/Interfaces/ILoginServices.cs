/*
 * Declares login of a UsuarioLoginDto and access lookup by user code, both sync and async, plus an
 * async-only query. Token and TimeOut are settable state on the implementing object.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface ILoginServices
    {
        string Token { get; set; }
        int TimeOut { get; set; }
        /// <summary>
        /// Access lookups return a List of AccesosUsuarioDto directly rather than a ResultadoDto.
        /// </summary>
        List<AccesosUsuarioDto> AccesosUsuario(string pCodUsuario);
        Task<List<AccesosUsuarioDto>> AccesosUsuarioAsync(string pCodUsuario);
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto LoginUsuario(UsuarioLoginDto user);
        Task<ResultadoDto> LoginUsuarioAsync(UsuarioLoginDto user);
    }
}
