/*
 * Contract for Sfe_CuisDto records, with inserts, updates, lookups by branch, system or code, a
 * deactivation and an API request. Some members have both blocking and async forms, and
 * ObtenerTodos, ObtenerPorCodigoCuis and DesactivaCuis are blocking only. The defaults for
 * pTrycatchActivo differ: true for the two async writes and the API calls, false for every other
 * member.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ISfe_CuisRepositorio
	{
		Task<Sfe_CuisDto> InsertAsync(Sfe_CuisDto pEntidad, bool pTrycatchActivo = true);

		Task<Sfe_CuisDto> UpdateAsync(Sfe_CuisDto pEntidad, bool pTrycatchActivo = true);

		/// <summary>
		/// pTrycatchActivo defaults to false from here through ObtenerPorSistemaIdAsync, unlike the
		/// async insert and update above.
		/// </summary>
		List<Sfe_CuisDto> ObtenerTodos(bool pTrycatchActivo = false);

		List<Sfe_CuisDto> ObtenerPorSucursalId(int pSucursalId, bool pActivo, bool pTrycatchActivo = false);

		List<Sfe_CuisDto> ObtenerPorSistemaId(byte pSistemaId, bool pActivo, bool pTrycatchActivo = false);

		List<Sfe_CuisDto> ObtenerPorCodigoCuis(string pCodigoCuis, bool pTrycatchActivo = false);

		Sfe_CuisDto Insert(Sfe_CuisDto pEntidad, bool pTrycatchActivo = false);

		Sfe_CuisDto Update(Sfe_CuisDto pEntidad, bool pTrycatchActivo = false);

		/// <summary>
		/// Takes no entity or key, only the flag, so which records it affects is fixed by the
		/// implementation.
		/// </summary>
		Sfe_CuisDto DesactivaCuis(bool pTrycatchActivo = false);

		Task<List<Sfe_CuisDto>> ObtenerPorSucursalIdAsync(int pSucursalId, bool pActivo, bool pTrycatchActivo = false);

		Task<List<Sfe_CuisDto>> ObtenerPorSistemaIdAsync(byte pSistemaId, bool pActivo, bool pTrycatchActivo = false);

		/// <summary>
		/// pTrycatchActivo defaults back to true for both API forms.
		/// </summary>
		Task<CuisResponseDto> ApiObtenerCuisAsync(CuisRequestDto pEntidad, bool pTrycatchActivo = true);

		CuisResponseDto ApiObtenerCuis(CuisRequestDto pEntidad, bool pTrycatchActivo = true);
	}
}
