/*
 * Asynchronous queries over service records: a lookup list and a full list per service-type id, a
 * list of products without homologation, and an unfiltered-by-type listing. Here pActivo comes
 * before the string argument, and all members default pTrycatchActivo to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IServiciosBoletajeRepositorio
	{
		Task<List<AyudaBusquedaDto>> AyudabusquedaAsync(bool pActivo, string pTipoServicioId, bool pTrycatchActivo = true);

		Task<List<ServiciosBoletajeDto>> ConsultaporTipoServicioIdAsync(bool pActivo, string pTipoServicioId, bool pTrycatchActivo = true);

		/// <summary>
		/// Yields ProductoHomologadoDto items and takes no service-type id.
		/// </summary>
		Task<List<ProductoHomologadoDto>> ListaAyudaBusquedaNoHomologadosAsync(bool pActivo, bool pTrycatchActivo = true);

		Task<List<ServiciosBoletajeDto>> TodosAsync(bool pActivo, bool pTrycatchActivo = true);
	}
}
