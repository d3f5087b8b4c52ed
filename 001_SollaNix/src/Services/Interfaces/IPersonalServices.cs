/*
 * Declares only synchronous lookups returning data directly: two AyudaBusquedaDto lists, a
 * PersonalNombreSucursalDto list and one PersonalDto by string id.
 */
using Models;
using System.Collections.Generic;

namespace SollaNix.Services.Interfaces
{
    /// <summary>
    /// With no access modifier this interface is internal, usable only within its own assembly.
    /// </summary>
    interface IPersonalServices
    {
        List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre);
        List<AyudaBusquedaDto> ObtenerAyudaBusquedaNoSisitema(bool pActivo, string pNombre);
        List<PersonalNombreSucursalDto> ObtenerPersonalNombreSucursal(bool pActivo, string pNombre);
        PersonalDto ObtenerPersonalPorId(string pId);
    }
}
