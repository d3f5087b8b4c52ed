/*
 * Extends IServices, so implementers also carry Token, InicioUrl and TimeOut. It adds synchronous
 * PaisDto lookup, listing, help-search, insert and update.
 */
using Models;
using System.Collections.Generic;

namespace SollaNix.Services.Interfaces
{
    public interface IPaisesServices : IServices
    {
        PaisDto ObetenerDatosPais(string pPaisId);
        List<PaisDto> ObetenerDatosPaises(bool pActivo, string pNombre);
        List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre);
        ResultadoDto Update(PaisDto pEntidad);
        ResultadoDto Insert(PaisDto pEntidad);
    }
}
