/*
 * Asynchronous contract for authorization records and their related substance classes, products
 * and NITs: two unfiltered getters, five lookups keyed by an id or NIT plus an active flag, one
 * insert and one deactivation.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IAutorizacionVentaRepositorio
	{
		Task<List<AutorizacionSustaConDto>> GetAutorizacionSusConAsync(bool pTrycatchActivo = true);

		Task<List<SustanciaClaseDto>> GetSustanciaClaseAsync(bool pTrycatchActivo = true);

		/// <summary>
		/// From here down pTrycatchActivo defaults to false, while the two getters above default it
		/// to true. Calls made through this interface that omit the argument get these interface
		/// defaults, whatever the implementing class declares.
		/// </summary>
		Task<List<AutorizacionSustaConDto>> ObtenerAutorizacionAsync(byte pId, bool pActivo, bool pTrycatchActivo = false);

		Task<List<AutorizacionSustaConClaseDto>> ObtenerAutorizacionClaseAsync(string pId, bool pActivo, bool pTrycatchActivo = false);

		Task<List<AutorizacionClaseProductoDto>> ObtenerAutorizacionProductoAsync(string pId, bool pActivo, bool pTrycatchActivo = false);

		Task<List<AutorizacionClaseProductoDto>> ObtenerProductoVendidoNitAsync(string pNit, bool pActivo, bool pTrycatchActivo = false);

		Task<List<AutorizacionSustaConClaseDto>> ObtenerAutorizacionClaseFacturadoAsync(string pId, bool pActivo, bool pTrycatchActivo = false);

		/// <summary>
		/// The insert takes and returns an AutorizacionSustanciasDto, a different type from the
		/// AutorizacionSustaConDto used by the lookups and the deactivation.
		/// </summary>
		Task<AutorizacionSustanciasDto> InsertAutoriSustanAsync(AutorizacionSustanciasDto pEntidad, bool pTrycatchActivo = false);

		Task<AutorizacionSustaConDto> DesactivarAutorizacionAsync(AutorizacionSustaConDto pEntidad, bool pTrycatchActivo = false);
	}
}
