// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// Controlled substances: substance classes, the pool of client IDs (api/ClienteSustancias) and the
// authorizations with their classes and quantities (api/AutorizacionSustancias); quantities already
// invoiced are counted from the stored invoices.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private void RegistrarSustancias()
        {
            R("GET api/ClienteSustancias/{op}/{activo}/{*q}", p =>
            {
                var pool = Filas("ClientesSustancias").Where(c => !p.Activo || B(c, "Activo"));
                switch (p.Op)
                {
                    case 2:
                        // IDs of the pool no invoice of a controlled substance has used yet.
                        var usados = new HashSet<string>(VentasSustancias().Select(v => S(v, "NumeroDocumento")), StringComparer.OrdinalIgnoreCase);
                        return Lista("ClienteSustaConDto", pool.Where(c => !usados.Contains(S(c, "Ci"))), "No existen NIT disponibles para sustancias controladas.");
                    case 3: return Lista("ClienteSustaConDto", Filas("ClientesSustancias").Where(c => Igual(S(c, "Ci"), p.Q)), "No existe el NIT " + p.Q);
                    default: return Error("Opcion no valida: " + p.Op);
                }
            });
            R("POST api/ClienteSustancias", p =>
            {
                var ci = S(p.Obj, "Ci").Trim();
                if (ci == "") return Error("El CI es obligatorio.");
                if (Filas("ClientesSustancias").Any(c => Igual(S(c, "Ci"), ci))) return Error("Ya existe el NIT " + ci);
                var fila = (JObject)Normalizar(p.Obj);
                Poner(fila, "ClienteId", SiguienteId(Filas("ClientesSustancias"), "ClienteId"));
                Poner(fila, "Ci", ci);
                if (I(fila, "SucursalId") == 0) Poner(fila, "SucursalId", SucursalPorDefecto);
                T("ClientesSustancias").Add(fila);
                return Uno("ClienteSustaConDto", fila);
            });

            R("GET api/AutorizacionSustancias/{op}/{activo}/{*q}", ConsultaAutorizaciones);
            R("POST api/AutorizacionSustancias", GrabarAutorizacion);
            R("POST api/AutorizacionSustancias/3", ActivarAutorizacion);
        }

        /// <summary>Substance lines of the invoices not annulled: document, authorization, product, class, quantity.</summary>
        private IEnumerable<JObject> VentasSustancias()
        {
            foreach (var f in Filas("Facturas").Where(f => !B(f, "Anulada")))
            {
                var cab = O(V(f, "Cabecera"));
                var vs = O(V(f, "VentasSustancias"));
                foreach (var d in (V(f, "Detalle") as JArray ?? new JArray()).OfType<JObject>())
                {
                    var prod = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), S(d, "CodigoProducto")));
                    if (prod == null || !B(prod, "SustanciaControlada")) continue;
                    yield return new JObject
                    {
                        ["NumeroDocumento"] = S(cab, "NumeroDocumento"),
                        ["CodigoAutorizacion"] = S(vs, "CodigoAutorizacion"),
                        ["StockProductoId"] = S(prod, "StockProductoId"),
                        ["StockClaseId"] = I(prod, "StockClaseId"),
                        ["Cantidad"] = M(d, "Cantidad")
                    };
                }
            }
        }

        private Respuesta ConsultaAutorizaciones(Pet p)
        {
            JArray Clases(JObject a) => V(a, "Clases") as JArray ?? new JArray();
            switch (p.Op)
            {
                case 1: return Lista("AutorizacionSustaConDto", Filas("Autorizaciones").Select(SinClases));
                case 4:
                    {
                        // Classes already invoiced under the authorization, with the quantity invoiced.
                        var aut = Filas("Autorizaciones").FirstOrDefault(a => Igual(S(a, "CodigoAutorizacion"), p.Q));
                        if (aut == null) return Error("No existe la autorizacion " + p.Q);
                        var vendidas = VentasSustancias().Where(v => Igual(S(v, "CodigoAutorizacion"), p.Q))
                            .GroupBy(v => I(v, "StockClaseId")).Select(g => new JObject
                            {
                                ["StockClaseId"] = g.Key,
                                ["CodigoAutorizacion"] = S(aut, "CodigoAutorizacion"),
                                ["Cantidad"] = g.Sum(v => M(v, "Cantidad")),
                                ["Activo"] = true
                            });
                        return Lista("AutorizacionSustaConClaseDto", vendidas);
                    }
                case 5:
                    {
                        // Quantity of controlled substances already invoiced to a document (FSC reads the first row).
                        var total = VentasSustancias().Where(v => Igual(S(v, "NumeroDocumento"), p.Q)).Sum(v => M(v, "Cantidad"));
                        if (total == 0) return Error("El documento " + p.Q + " no tiene ventas de sustancias controladas.");
                        return Lista("AutorizacionClaseProductoDto", new[] { new JObject
                        {
                            ["StockProductoId"] = "", ["StockClaseId"] = 0, ["CodigoAutorizacion"] = "", ["Cantidad"] = total, ["Activo"] = true
                        } });
                    }
                case 6: return Lista("SustanciaClaseDto", Filas("SustanciaClases").Where(c => !p.Activo || B(c, "Activo")));
                case 7:
                    {
                        // Products the authorization allows: every product of each authorized class, with the class quantity.
                        var aut = Filas("Autorizaciones").FirstOrDefault(a => Igual(S(a, "CodigoAutorizacion"), p.Q) && B(a, "Activo"));
                        if (aut == null) return Error("No existe la autorizacion " + p.Q + " o no esta vigente.");
                        var filas = Clases(aut).OfType<JObject>().Where(c => V(c, "Activo") == null || B(c, "Activo")).SelectMany(c =>
                            Filas("Productos").Where(x => B(x, "SustanciaControlada") && I(x, "StockClaseId") == I(c, "StockClaseId")).Select(x => new JObject
                            {
                                ["StockProductoId"] = S(x, "StockProductoId"),
                                ["StockClaseId"] = I(c, "StockClaseId"),
                                ["CodigoAutorizacion"] = S(aut, "CodigoAutorizacion"),
                                ["Cantidad"] = M(c, "Cantidad"),
                                ["Activo"] = true
                            }));
                        return Lista("AutorizacionClaseProductoDto", filas);
                    }
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private static JObject SinClases(JObject a)
        {
            var v = (JObject)a.DeepClone();
            v.Remove("Clases");
            return v;
        }

        private static JObject ClaseDe(JObject a, JObject c, decimal cantidad) => new JObject
        {
            ["StockClaseId"] = I(c, "StockClaseId"),
            ["CodigoAutorizacion"] = S(a, "CodigoAutorizacion"),
            ["Cantidad"] = cantidad,
            ["Activo"] = V(c, "Activo") == null || B(c, "Activo")
        };

        private Respuesta GrabarAutorizacion(Pet p)
        {
            var cab = O(V(p.Obj, "AutorizacionSustaCon"));
            var clases = (V(p.Obj, "AutorizacionSustaConClase") as JArray ?? new JArray()).OfType<JObject>().ToList();
            var codigo = S(cab, "CodigoAutorizacion").Trim();
            if (codigo == "") return Error("El codigo de autorizacion es obligatorio.");
            if (Filas("Autorizaciones").Any(a => Igual(S(a, "CodigoAutorizacion"), codigo))) return Error("Codigo de Autorización Registrada: " + codigo);
            if (clases.Count == 0) return Error("La autorizacion no tiene clases de sustancias.");
            foreach (var c in clases)
            {
                if (!Filas("SustanciaClases").Any(x => I(x, "StockClaseId") == I(c, "StockClaseId"))) return Error("No existe la clase " + S(c, "StockClaseId"));
                if (M(c, "Cantidad") <= 0) return Error("La cantidad de la clase " + S(c, "StockClaseId") + " debe ser mayor a cero.");
            }
            if (F(cab, "FechaExpiracion") < F(cab, "FechaInicio")) return Error("La fecha de expiracion es anterior a la de inicio.");
            var fila = (JObject)Normalizar(cab);
            Poner(fila, "CodigoAutorizacion", codigo);
            Poner(fila, "Activo", true);
            fila["Clases"] = new JArray(clases.Select(c => (JToken)new JObject
            {
                ["StockClaseId"] = I(c, "StockClaseId"),
                ["Cantidad"] = M(c, "Cantidad"),
                ["Activo"] = true
            }));
            T("Autorizaciones").Add(fila);
            return Uno("AutorizacionSustanciasDto", new JObject
            {
                ["AutorizacionSustaCon"] = SinClases(fila),
                ["AutorizacionSustaConClase"] = new JArray(((JArray)fila["Clases"]).OfType<JObject>().Select(c => ClaseDe(fila, c, M(c, "Cantidad"))))
            });
        }

        /// <summary>POST /3: sets Activo of one authorization; with an empty code it deactivates every expired one.</summary>
        private Respuesta ActivarAutorizacion(Pet p)
        {
            var codigo = S(p.Obj, "CodigoAutorizacion").Trim();
            if (codigo == "")
            {
                var vencidas = Filas("Autorizaciones").Where(a => B(a, "Activo") && F(a, "FechaExpiracion").Date < DateTime.Today).ToList();
                foreach (var a in vencidas) Poner(a, "Activo", false);
                return Uno("AutorizacionSustaConDto", new JObject { ["CodigoAutorizacion"] = "", ["Activo"] = false, ["Desactivadas"] = vencidas.Count });
            }
            var fila = Filas("Autorizaciones").FirstOrDefault(a => Igual(S(a, "CodigoAutorizacion"), codigo));
            if (fila == null) return Error("No existe la autorizacion " + codigo);
            Poner(fila, "Activo", B(p.Obj, "Activo"));
            return Uno("AutorizacionSustaConDto", SinClases(fila));
        }
    }
}
