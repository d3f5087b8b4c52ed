/*
 * Two async calls: one submits a UsuarioLoginDto and yields a ResultadoDto, the other lists
 * AccesosUsuarioDto entries for a user code string.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ILoginRepositorio
	{
		Task<ResultadoDto> LoginUsuarioAsync(UsuarioLoginDto user, bool pTrycatchActivo = true);

		Task<List<AccesosUsuarioDto>> AccesosUsuarioAsync(string pCodUsuario, bool pTrycatchActivo = true);
	}
}
