/*
 * Contract for opening and closing cashiers and for querying enabled-cashier records by date,
 * number, user or branch. Opening and closing come in blocking and Task-returning pairs, and every
 * query is asynchronous only. Every member defaults pTrycatchActivo to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ICajerosRepositorio
	{
		/// <summary>
		/// Closing takes and returns a CajeroHabilitadoDto, while enabling takes and returns a
		/// CajeroDto, so the two operations work on different record types.
		/// </summary>
		CajeroHabilitadoDto CierreCajero(CajeroHabilitadoDto pEntidad, bool pTrycatchActivo = true);

		CajeroDto HabilitarCajero(CajeroDto pEntidad, bool pTrycatchActivo = true);

		Task<CajeroHabilitadoDto> CierreCajeroAsync(CajeroHabilitadoDto pEntidad, bool pTrycatchActivo = true);

		Task<CajeroDto> HabilitarCajeroAsync(CajeroDto pEntidad, bool pTrycatchActivo = true);

		Task<List<AyudaBusquedaDto>> ObtenerDatosUsuarioAsync(string pCodigo, bool pTrycatchActivo = true);

		/// <summary>
		/// Dates are passed as strings, so the expected text format is set by the implementation
		/// and its data source, not by this signature.
		/// </summary>
		Task<List<CajerosSinCierreDto>> GetCajerosSinCierreAsync(string pFecha, bool pTrycatchActivo = true);

		Task<List<AyudaBusquedaDto>> ObtenerAyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true);

		Task<List<CajeroHabilitadoDto>> ObtenerCajeroHabilitadoPorFechaAsync(string pFecha, bool pActivo, bool pTrycatchActivo = true);

		/// <summary>
		/// The enablement number is a string here, but ObtenerCajeroHabilitadoNroHabCajeroAsync
		/// below takes it as an int.
		/// </summary>
		Task<List<CajeroHabilitadoDto>> ObtenerMontoVendidoAsync(string pNroHabilitacion, bool pActivo, bool pTrycatchActivo = true);

		Task<List<CajeroHabilitadoDto>> ObtenerCajeroHabilitadosAsync(bool pTrycatchActivo = true);

		Task<CajeroHabilitadoDto> ObtenerCajeroHabilitadoNroHabCajeroAsync(int pNroHabCajero, bool pActivo, bool pTrycatchActivo = true);

		/// <summary>
		/// Returns a single record for a user id string, not a list, and has no active-flag
		/// parameter.
		/// </summary>
		Task<CajeroHabilitadoDto> ObtenerCajeroHabilitadoUsuarioIdAsync(string pUsuarioId, bool pTrycatchActivo = true);

		Task<List<CajeroHabilitadoDto>> ObtenerCajeroReporteVentaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true);
	}
}
