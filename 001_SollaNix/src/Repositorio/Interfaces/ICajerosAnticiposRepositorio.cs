/*
 * Synchronous contract for CajeroAnticipoDto records: fetch by an int number, list by a date
 * string, and insert or update, each returning a DTO. All four members default pTrycatchActivo to
 * true.
 */
using Models;
using System.Collections.Generic;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ICajerosAnticiposRepositorio
	{
		List<CajeroAnticipoDto> GetCajeroAnticipo(int pNroHabilitacioncajero, bool pTrycatchActivo = true);

		List<CajeroAnticipoDto> GetListCajerosAnticipos(string pFecha, bool pTrycatchActivo = true);

		CajeroAnticipoDto Insert(CajeroAnticipoDto pEntidad, bool pTrycatchActivo = true);

		CajeroAnticipoDto Update(CajeroAnticipoDto pEntidad, bool pTrycatchActivo = true);
	}
}
