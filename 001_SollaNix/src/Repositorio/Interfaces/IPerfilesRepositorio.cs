/*
 * Two generic listing calls and one package execution keyed by a string id.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IPerfilesRepositorio
	{
		/// <summary>
		/// The method type parameter named PerfilesDto hides any Models type of the same name
		/// inside this signature, so the caller chooses the element type. PaqueteListaActivoAsync
		/// below works the same way.
		/// </summary>
		Task<List<PerfilesDto>> PerfilListaActivoAsync<PerfilesDto>(bool pTrycatchActivo = true);

		Task<List<PaqueteDto>> PaqueteListaActivoAsync<PaqueteDto>(bool pTrycatchActivo = true);

		/// <summary>
		/// Unlike every other member here, this one has no pTrycatchActivo parameter.
		/// </summary>
		Task<ResultadoDto> EjecutaPaqueteAsync(string PaqueteId);
	}
}
