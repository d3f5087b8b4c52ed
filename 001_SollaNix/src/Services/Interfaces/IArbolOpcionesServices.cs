/*
 * Extends IServices with a lookup of menu option entries under a given parent code.
 */
using Models;
using System.Collections.Generic;

namespace SollaNix.Services.Interfaces
{
    public interface IArbolOpcionesServices : IServices
    {
        List<MenuOpcionesDto> OpcionesCodigoPadre(string pCodigoPadre);
    }
}
