/*
 * Contract for client lookups and for client document-number records. Each operation has a
 * blocking and a Task-returning form, except GetClientesSytatiaAsync, which exists only as async.
 * Every member defaults pTrycatchActivo to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IClientesRepositorio
	{
		List<AyudaBusquedaDto> GetAyudaBusqueda(bool pActivo, bool pTrycatchActivo = true);

		Task<List<AyudaBusquedaDto>> GetAyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true);

		ClienteDto GetClienteId(int pClienteId, bool pTrycatchActivo = true);

		Task<ClienteDto> GetClienteIdAsync(int pClienteId, bool pTrycatchActivo = true);

		/// <summary>
		/// pOpciones is a bool here, so it selects between just two variants of the listing.
		/// </summary>
		List<ClientesNroDocumentoDto> GetClientesNroDocumento(bool pOpciones, bool pTrycatchActivo = true);

		Task<List<ClientesNroDocumentoDto>> GetClientesNroDocumentoAsync(bool pOpciones, bool pTrycatchActivo = true);

		/// <summary>
		/// The document number is keyed as a string and yields a single record, unlike
		/// GetClienteId, which uses an int id.
		/// </summary>
		ClientesNroDocumentoDto GetClientesNroDocumentoId(string pNroDocumento, bool pTrycatchActivo = true);

		Task<ClientesNroDocumentoDto> GetClientesNroDocumentoIdAsync(string pNroDocumento, bool pTrycatchActivo = true);

		Task<List<ClienteSytatiaDto>> GetClientesSytatiaAsync(bool pActivo, bool pTrycatchActivo = true);

		ClientesNroDocumentoDto InsertClientesNroDocumento(ClientesNroDocumentoDto pEntidad, bool pTrycatchActivo = true);

		Task<ClientesNroDocumentoDto> InsertClientesNroDocumentoAsync(ClientesNroDocumentoDto pEntidad, bool pTrycatchActivo = true);
	}
}
