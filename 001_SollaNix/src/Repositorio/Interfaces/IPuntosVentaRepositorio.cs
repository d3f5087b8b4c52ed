/*
 * Contract for PuntoVentaDto records, with insert, update, an active-filtered listing and a lookup
 * by string id. Each has a blocking and a Task-returning form, and all default pTrycatchActivo to
 * true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IPuntosVentaRepositorio
	{
		PuntoVentaDto Insert(PuntoVentaDto pEntidad, bool pTrycatchActivo = true);

		Task<PuntoVentaDto> InsertAsync(PuntoVentaDto pEntidad, bool pTrycatchActivo = true);

		PuntoVentaDto Update(PuntoVentaDto pEntidad, bool pTrycatchActivo = true);

		Task<PuntoVentaDto> UpdateAsync(PuntoVentaDto pEntidad, bool pTrycatchActivo = true);

		List<PuntoVentaDto> ListPuntoVenta(bool pActivo, bool pTrycatchActivo = true);

		Task<List<PuntoVentaDto>> ListPuntoVentaAsync(bool pActivo, bool pTrycatchActivo = true);

		/// <summary>
		/// Returns a single record for a string id, where ListPuntoVenta filters only by the active
		/// flag.
		/// </summary>
		PuntoVentaDto PuntoVenta(string pPuntoVentaId, bool pTrycatchActivo = true);

		Task<PuntoVentaDto> PuntoVentaAsync(string pPuntoVentaId, bool pTrycatchActivo = true);
	}
}
