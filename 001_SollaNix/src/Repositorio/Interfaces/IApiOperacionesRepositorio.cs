/*
 * Offers each of two operations in a blocking form and a Task-returning form: inserting a
 * Sfe_CufdDto and checking a NIT request. Every member defaults pTrycatchActivo to true.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface IApiOperacionesRepositorio
	{
		Sfe_CufdDto Insert(Sfe_CufdDto pRequest, bool pTrycatchActivo = true);

		Task<Sfe_CufdDto> InsertAsync(Sfe_CufdDto pRequest, bool pTrycatchActivo = true);

		VerificaNitResponseDto VerificarNit(VerificaNitRequestDto pRequest, bool pTrycatchActivo = true);

		Task<VerificaNitResponseDto> VerificarNitAsync(VerificaNitRequestDto pRequest, bool pTrycatchActivo = true);
	}
}
