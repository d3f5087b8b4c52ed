/*
 * Extends IServices with user search, lookup by string id, queries, and insert and update of
 * UsuarioDto. The async insert and update also take an option value, and UpdateUsuarioPerfilAsync
 * has no sync twin.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IUsuariosServices : IServices
    {
        /// <summary>
        /// Search returns a List of UsuarioBusquedaDto directly, and both arguments are required
        /// here.
        /// </summary>
        List<UsuarioBusquedaDto> ObtenerBusqueda(bool pActivo, string pNombre);
        UsuarioDto ObtenerUsuarioPorId(string pId);
        /// <summary>
        /// The optional third parameter is named pNombre rather than pBusqueda, which matters for
        /// callers using named arguments.
        /// </summary>
        ResultadoDto Get(int pOpciones, bool pActivo, string pNombre = "");
        Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Update(UsuarioDto pEntidad);
        ResultadoDto Insert(UsuarioDto pEntidad);
        Task<ResultadoDto> InsertAsync(UsuarioDto pEntidad, int pOpciones);
        Task<ResultadoDto> UpdateAsync(UsuarioDto pEntidad, int pOpciones);
        Task<ResultadoDto> UpdateUsuarioPerfilAsync(UsuarioDto pEntidad);
    }
}
