/*
 * Asynchronously returns a list of reference-type entities for a string code. A class that also
 * implements IFormAyudaBusqueda must implement one of the two ObternerDatos methods explicitly,
 * because they differ only by return type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.FormInterfaces
{
	public interface IFormInterface<TEntity> where TEntity : class
	{
		Task<List<TEntity>> ObternerDatos(string pCodigo);
	}
}
