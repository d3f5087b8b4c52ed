/*
 * Insert and update for SPModifbdDto, both yielding a string result.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ISPModifbdRepositorio
	{
		Task<string> InsertAsync(SPModifbdDto pEntidad, bool pTrycatchActivo = true);

		/// <summary>
		/// Update adds an int option that insert lacks.
		/// </summary>
		Task<string> UpdateAsync(SPModifbdDto pEntidad, int pOpciones, bool pTrycatchActivo = true);
	}
}
