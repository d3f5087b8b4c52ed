/*
 * Declares synchronous query, insert and update operations for CajeroAnticipoDto records, each
 * returning a ResultadoDto.
 */
using Models;

namespace SollaNix.Services.Interfaces
{
    public interface ICajerosAnticiposServices
    {
        ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "");
        ResultadoDto Insert(CajeroAnticipoDto pEntidad);
        ResultadoDto Update(CajeroAnticipoDto pEntidad);
    }
}
