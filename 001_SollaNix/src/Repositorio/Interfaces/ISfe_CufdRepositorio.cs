/*
 * Asynchronous contract for Sfe_CufdDto records per branch: active record, lookups by id, date,
 * code or contingency date, an insert, an option-driven update, and a separate API request. Every
 * member defaults pTrycatchActivo to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ISfe_CufdRepositorio
	{
		Task<Sfe_CufdDto> GetCufdActivoAsync(int pSucursalId, bool pTrycatchActivo = true);

		Task<Sfe_CufdDto> GetIdAsync(int pCufdId, int pSucursalId, bool pTrycatchActivo = true);

		Task<List<Sfe_CufdDto>> GetPorFechaAsync(int pSucursalId, string pFecha, bool pActivo, bool pTrycatchActivo = true);

		Task<Sfe_CufdDto> GetCufdSucursalCodigoAsync(string pCodigoCufd, int pSucursalId, bool pTrycatchActivo = true);

		Task<Sfe_CufdDto> GetCufdContingenciaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true);

		Task<Sfe_CufdDto> InsertAsync(Sfe_CufdDto pEntidad, bool pTrycatchActivo = true);

		/// <summary>
		/// The int option is passed alongside the entity, so one method serves more than one kind
		/// of update.
		/// </summary>
		Task<Sfe_CufdDto> UpdateAsync(Sfe_CufdDto pEntidad, int pOpciones, bool pTrycatchActivo = true);

		/// <summary>
		/// Works with CufdRequestDto and CufdResponseDto rather than Sfe_CufdDto, so its result
		/// must be mapped before it can be stored through InsertAsync.
		/// </summary>
		Task<CufdResponseDto> ApiObtenerCufdAsync(CufdRequestDto pEntidad, bool pTrycatchActivo = true);
	}
}
