/*
 * Declares one void callback that receives a string code.
 */
namespace SollaNix.FormInterfaces
{
	public interface IFormAyudaBusqueda
	{
		void ObternerDatos(string pCodigo);
	}
}
