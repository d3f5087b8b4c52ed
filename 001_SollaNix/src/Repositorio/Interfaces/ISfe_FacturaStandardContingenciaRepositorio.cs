/*
 * Asynchronous contract for ContingenciaDto records per branch: listing, insert, update and
 * deactivation. All four members default pTrycatchActivo to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ISfe_FacturaStandardContingenciaRepositorio
	{
		/// <summary>
		/// Deactivation returns a ContingenciaDto, whereas insert and update below report through a
		/// ResultadoDto.
		/// </summary>
		Task<ContingenciaDto> Sfe_DesactivarCAFCAsync(ContingenciaDto pEntidad, bool pTrycatchActivo = true);

		Task<List<ContingenciaDto>> GetContingenciaAsync(int pSucursalId, bool pTrycatchActivo = true);

		Task<ResultadoDto> InsertCAFCAsync(ContingenciaDto pEntidad, bool pTrycatchActivo = true);

		Task<ResultadoDto> UpdateCAFCAsync(ContingenciaDto pEntidad, bool pTrycatchActivo = true);
	}
}
