/*
 * Contract for server date, configuration listings and lookups, a license check and a version
 * update. Most reads come in blocking and Task-returning pairs; ValidaLicenciaAsync and
 * UpdateVersionAsync are async only. Every member defaults pTrycatchActivo to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IConfigRepositorio
	{
		Task<FechaServidorDto> GetFechaServidorAsync(bool pTrycatchActivo = true);

		FechaServidorDto GetFechaServidor(bool pTrycatchActivo = true);

		Task<ConfigDto> ValidaLicenciaAsync(bool pTrycatchActivo = true);

		/// <summary>
		/// GetList yields ConfigListDto items, while GetTodos yields full ConfigDto items, for the
		/// same active-flag filter.
		/// </summary>
		Task<List<ConfigListDto>> GetListAsync(bool pActivo, bool pTrycatchActivo = true);

		List<ConfigListDto> GetList(bool pActivo, bool pTrycatchActivo = true);

		ConfigDto GetId(string pConfigId, bool pTrycatchActivo = true);

		Task<ConfigDto> GetIdAsync(string pConfigId, bool pTrycatchActivo = true);

		Task<List<ConfigDto>> GetTodosAsync(bool pActivo, bool pTrycatchActivo = true);

		List<ConfigDto> GetTodos(bool pActivo, bool pTrycatchActivo = true);

		/// <summary>
		/// Takes a full ConfigDto and reports through a ResultadoDto rather than returning the
		/// updated entity.
		/// </summary>
		Task<ResultadoDto> UpdateVersionAsync(ConfigDto pEntidad, bool pTrycatchActivo = true);
	}
}
