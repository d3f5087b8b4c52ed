// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// Config keys, server date, licence (always VENCIDO), version, branches.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private void RegistrarConfig()
        {
            R("GET api/Config/{op}/{activo}/{*q}", ConsultaConfig);
            R("PUT api/Config/Version", GrabarVersion);

            R("GET api/Sucursales/Busqueda/{activo}/{*q}", p => RawLista("SucursalBusquedaDto", BuscarSucursales(p)), raw: true);
            R("GET api/Sucursales/{op}/{activo}/{*q}", p =>
            {
                switch (p.Op)
                {
                    case 2: return Lista("SucursalBusquedaDto", Filas("Sucursales").Where(s => !p.Activo || B(s, "Activo")));
                    case 3: return Lista("SucursalBusquedaDto", Filas("Sucursales").Where(s => Igual(S(s, "SucursalId"), p.Q)), "No existe la sucursal " + p.Q);
                    default: return Error("Opcion no valida: " + p.Op);
                }
            });
        }

        private Respuesta ConsultaConfig(Pet p)
        {
            var claves = Filas("Config").Where(c => !p.Activo || !(V(c, "Activo") != null && !B(c, "Activo")));
            switch (p.Op)
            {
                case 3: return Lista("ConfigListDto", claves.Select(c => new JObject { ["ConfigId"] = S(c, "ConfigId"), ["Valor"] = S(c, "Valor") }));
                case 5:
                    var ahora = DateTime.Now;
                    return Lista("FechaServidorDto", new[] { new JObject { ["Fecha"] = Dia(ahora), ["FechaHora"] = Iso(ahora) } });
                case 6:
                    // The licence query always refuses: no data, date or setting changes this answer.
                    return Lista("ConfigDto", new[] { new JObject
                    {
                        ["ConfigId"] = "WLICENCIA",
                        ["Valor"] = "VENCIDO",
                        ["Descripcion"] = "La licencia del sistema esta vencida",
                        ["FechaRegistro"] = Iso(DateTime.Now)
                    } });
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private Respuesta GrabarVersion(Pet p)
        {
            var valor = S(p.Obj, "Valor").Trim();
            if (valor == "") return Error("La version es obligatoria.");
            var fila = Filas("Config").FirstOrDefault(c => Igual(S(c, "ConfigId"), "WVERSION"));
            if (fila == null) T("Config").Add(fila = new JObject { ["ConfigId"] = "WVERSION", ["Activo"] = true });
            Poner(fila, "Valor", valor);
            Poner(fila, "Descripcion", S(p.Obj, "Descripcion"));
            Poner(fila, "FechaRegistro", V(p.Obj, "FechaRegistro")?.DeepClone() ?? Iso(DateTime.Now));
            T("VersionesRegistradas").Add(new JObject { ["Valor"] = valor, ["Terminal"] = S(p.Obj, "Descripcion"), ["FechaHora"] = Iso(DateTime.Now) });
            return Uno("ConfigDto", fila);
        }

        /// <summary>Busqueda/{activo}/{nombre}: the client also passes a branch id as the name (ObtenerCufd, ObtenerCuis).</summary>
        private System.Collections.Generic.IEnumerable<JObject> BuscarSucursales(Pet p)
        {
            var activas = Filas("Sucursales").Where(s => !p.Activo || B(s, "Activo")).ToList();
            var porId = activas.Where(s => Igual(S(s, "SucursalId"), p.Q)).ToList();
            return porId.Count > 0 ? porId : activas.Where(s => Contiene(S(s, "Nombre"), p.Q));
        }
    }
}
