// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// The local copy of the SIAT catalogues: stored by SincronizacionCatalogos (POST), listed by GET.
// GET api/Catalogos/{op}/{activo}/{q} answers an array holding one envelope (the client reads
// List<ResultadoDto>.First()).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        /// <summary>GET option → SIAT catalogue id, for the catalogues kept as plain code/description rows.</summary>
        private static readonly Dictionary<int, int> CatalogoDeOpcion = new Dictionary<int, int>
        {
            [2] = 3, [3] = 5, [5] = 7, [6] = 8, [7] = 9, [9] = 12, [10] = 13, [11] = 14, [12] = 18, [13] = 17, [14] = 15, [15] = 11, [16] = 16
        };

        private void RegistrarCatalogos()
        {
            R("GET api/Catalogos/{op}/{activo}/{*q}", ConsultaCatalogos, raw: true);
            R("POST api/Catalogos/Actividades", p => Reemplazar("Actividades", p.Arr, "CodigoCaeb"));
            R("POST api/Catalogos/ProductosServicio", p => Reemplazar("CatalogoProductosServicios", p.Arr, "CodigoProducto"));
            R("POST api/Catalogos/Leyendas", p => Reemplazar("Leyendas", p.Arr, "DescripcionLeyenda"));
            R("POST api/Catalogos/{catalogoId}", p =>
            {
                if (!int.TryParse(p["catalogoId"], out var cat)) return Error("Catalogo no valido: " + p["catalogoId"]);
                var filas = p.Arr.OfType<JObject>().ToList();
                if (filas.Any(f => S(f, "Descripcion") == "")) return Error("Hay filas sin descripcion en el catalogo " + cat);
                foreach (var viejo in Filas("CatalogosSiat").Where(f => I(f, "Catalogo") == cat).ToList()) viejo.Remove();
                foreach (var f in filas)
                    T("CatalogosSiat").Add(new JObject
                    {
                        ["Catalogo"] = cat,
                        ["CatalogoId"] = I(f, "CatalogoId"),
                        ["Descripcion"] = S(f, "Descripcion"),
                        ["Activo"] = V(f, "Activo") == null || B(f, "Activo"),
                        ["FechaActualizacion"] = Iso(DateTime.Now)
                    });
                MarcarCatalogo(cat);
                return Ok(new JObject { ["Catalogo"] = cat, ["Filas"] = filas.Count });
            });
        }

        /// <summary>Replaces a whole local catalogue with the list the program fetched from SIAT.</summary>
        private Respuesta Reemplazar(string tabla, JArray lista, string campoObligatorio)
        {
            var filas = lista.OfType<JObject>().ToList();
            if (filas.Any(f => S(f, campoObligatorio) == "")) return Error("Hay filas sin " + campoObligatorio);
            T(tabla).RemoveAll();
            foreach (var f in filas)
            {
                var n = (JObject)Normalizar(f);
                if (V(n, "Activo") == null) n["Activo"] = true;
                T(tabla).Add(n);
            }
            MarcarCatalogo(tabla == "Actividades" ? 1 : tabla == "Leyendas" ? 6 : 10);
            return Ok(new JObject { ["Catalogo"] = tabla, ["Filas"] = filas.Count });
        }

        private void MarcarCatalogo(int cat)
        {
            var fila = Filas("Catalogos").FirstOrDefault(c => I(c, "CatalogoId") == cat);
            if (fila != null) Poner(fila, "FechaActualizacion", Iso(DateTime.Now));
        }

        private string DescripcionCatalogo(int cat, string codigo) =>
            Filas("CatalogosSiat").Where(f => I(f, "Catalogo") == cat && Igual(S(f, "CatalogoId"), codigo)).Select(f => S(f, "Descripcion")).FirstOrDefault() ?? "";

        private static Respuesta Envuelto(Respuesta r) => new Respuesta(r.Estado, "[" + r.Cuerpo + "]");

        private Respuesta ConsultaCatalogos(Pet p)
        {
            bool Vigente(JObject f) => !p.Activo || V(f, "Activo") == null || B(f, "Activo");
            switch (p.Op)
            {
                case 0: return Envuelto(Lista("CatalogoSinDto", Filas("Catalogos").Where(Vigente)));
                case 1: return Envuelto(Lista("CatalogoActividadDto", Filas("Actividades").Where(Vigente)));
                case 4: return Envuelto(Lista("CatalogoLeyendaDto", Filas("Leyendas").Where(Vigente)));
                case 8:
                    {
                        var actividad = p.Parte(0);
                        return Envuelto(Lista("CatalogoProductoServicioDto", Filas("CatalogoProductosServicios")
                            .Where(f => actividad == "" || Igual(S(f, "CodigoActividad"), actividad))));
                    }
                default:
                    if (!CatalogoDeOpcion.TryGetValue(p.Op, out var cat)) return Envuelto(Error("Opcion no valida: " + p.Op));
                    // Rows fit both shapes the forms read (CatalogoDto and ListaDatoCatDto): code, description.
                    return Envuelto(Lista(null, Filas("CatalogosSiat").Where(f => I(f, "Catalogo") == cat && Vigente(f)).Select(f => new JObject
                    {
                        ["CatalogoId"] = I(f, "CatalogoId"),
                        ["Descripcion"] = S(f, "Descripcion"),
                        ["Activo"] = V(f, "Activo") == null || B(f, "Activo"),
                        ["FechaActualizacion"] = S(f, "FechaActualizacion") == "" ? Iso(DateTime.Today) : S(f, "FechaActualizacion")
                    })));
            }
        }
    }
}
