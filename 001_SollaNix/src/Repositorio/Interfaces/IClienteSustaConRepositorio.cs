/*
 * Asynchronous contract for ClienteSustaConDto records: a full listing, a NIT lookup in list and
 * single forms, an insert and a deactivation. Only the full listing defaults pTrycatchActivo to
 * true; the others default it to false.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IClienteSustaConRepositorio
	{
		Task<List<ClienteSustaConDto>> GetClienteSustaConAsync(bool pTrycatchActivo = true);

		Task<List<ClienteSustaConDto>> NitNoUsadosParaSustanciasAsync(string pId, bool pActivo, bool pTrycatchActivo = false);

		Task<ClienteSustaConDto> InsertClienteSustaConAsync(ClienteSustaConDto pEntidad, bool pTrycatchActivo = false);

		Task<ClienteSustaConDto> DesactivarClienteSustaConAsync(ClienteSustaConDto pEntidad, bool pTrycatchActivo = false);

		/// <summary>
		/// Takes the same parameters as NitNoUsadosParaSustanciasAsync but yields one DTO instead
		/// of a list.
		/// </summary>
		Task<ClienteSustaConDto> VeriNitNoUsadosParaSustanciasAsync(string pId, bool pActivo, bool pTrycatchActivo = false);
	}
}
