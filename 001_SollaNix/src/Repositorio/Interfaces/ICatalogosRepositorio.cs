/*
 * Asynchronous contract for bulk-inserting catalog lists and reading them back. It has typed
 * inserts for activities, legends and products or services, a generic insert, and a generic read
 * selected by an int option. Every insert reports through a ResultadoDto.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ICatalogosRepositorio
	{
		Task<ResultadoDto> InsertCatalogosAsync(List<CatalogoSinDto> pEntidad, int pOpciones, bool pTrycatchActivo = true);

		Task<ResultadoDto> InsertActividadesAsync(List<CatalogoActividadDto> pEntidad, bool pTrycatchActivo = true);

		Task<ResultadoDto> InsertLeyendasAsync(List<CatalogoLeyendaDto> pEntidad, bool pTrycatchActivo = true);

		Task<ResultadoDto> InsertProductosServicioAsync(List<CatalogoProductoServicioDto> pEntidad, bool pTrycatchActivo = true);

		/// <summary>
		/// TEntity has no constraint, so any element type compiles here. Whether a given type
		/// matches the int option is left to the implementation.
		/// </summary>
		Task<ResultadoDto> InsertCatalogosSiatAsync<TEntity>(List<TEntity> pEntidad, int pOpciones, bool pTrycatchActivo = true);

		/// <summary>
		/// The optional pActivo and pBusqueda parameters come before pTrycatchActivo, so a caller
		/// who wants to set only pTrycatchActivo must use a named argument.
		/// </summary>
		Task<List<TEntity>> CatalogosSiatAsync<TEntity>(int pOpciones, bool pActivo = false, string pBusqueda = "", bool pTrycatchActivo = true);
	}
}
