// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// Credit and debit notes (api/Sfe_NotaCreditoDebito): stored against an existing, not annulled
// invoice (returned goods go back to stock), the emitted-note record, annulment, and the queries of
// AnulaNotaCredDeb, ReporteNotaCredDeb and VerificaNotaCredDebSiat.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private void RegistrarNotas()
        {
            const string b = "api/Sfe_NotaCreditoDebito";
            R($"POST {b}/InsertComercial", p => GrabarNota(p.Obj));
            R($"POST {b}/Insert/NotaEmitida", NotaEmitida);
            R($"POST {b}/AnularNota", AnularNota);
            R($"GET {b}/{{op}}/{{activo}}/{{*q}}", ConsultaNotas);
        }

        private JObject Nota(JObject cuerpo)
        {
            var id = I(cuerpo, "NotaCabeceraId");
            var suc = I(cuerpo, "SucursalId");
            var cuf = S(cuerpo, "Cuf");
            return Filas("Notas").FirstOrDefault(n => id > 0 && I(n, "NotaCabeceraId") == id && (suc == 0 || I(n, "SucursalId") == suc))
                   ?? Filas("Notas").FirstOrDefault(n => cuf != "" && Igual(S(n, "Cuf"), cuf));
        }

        private Respuesta GrabarNota(JObject cuerpo)
        {
            var cab = O(V(cuerpo, "Sfe_NotaCredDebCabeceraDto"));
            var det = (V(cuerpo, "Sfe_NotaCredDebDetalleDto") as JArray ?? new JArray()).OfType<JObject>().ToList();
            var emit = O(V(cuerpo, "Sfe_NotaCredDebEmitidaDto"));
            var numero = I(cab, "numeroNotaCreditoDebito");
            var cuf = S(cab, "cuf").Trim();
            var sucursal = I(cab, "sucursalId") != 0 ? I(cab, "sucursalId") : I(emit, "SucursalId");
            if (numero <= 0) return Error("La nota no tiene numero.");
            if (cuf == "") return Error("La nota " + numero + " no tiene CUF.");
            if (Filas("Notas").Any(n => Igual(S(n, "Cuf"), cuf))) return Error("Ya existe una nota con el CUF " + cuf);
            var factura = Filas("Facturas").FirstOrDefault(f => I(f, "FacturaCabeceraId") == I(cab, "facturaCabeceraId") && I(cab, "facturaCabeceraId") > 0)
                          ?? Filas("Facturas").FirstOrDefault(f => Igual(S(f, "Cuf"), S(cab, "numeroAutorizacionCuf")));
            if (factura == null) return Error("No existe la factura " + S(cab, "numeroFactura") + " de la nota.");
            if (B(factura, "Anulada")) return Error("La factura " + S(factura, "NumeroFactura") + " esta anulada.");
            var devueltas = det.Where(d => I(d, "codigoDetalleTransaccion") == 2).ToList();
            if (devueltas.Count == 0) return Error("La nota no tiene items devueltos.");
            foreach (var g in devueltas.GroupBy(d => S(d, "codigoProducto")))
            {
                var vendido = Det(factura).OfType<JObject>().Where(d => Igual(S(d, "codigoProducto"), g.Key)).Sum(d => M(d, "cantidad"));
                var yaDevuelto = Filas("Notas").Where(n => !B(n, "Anulada") && I(n, "FacturaCabeceraId") == I(factura, "FacturaCabeceraId"))
                    .SelectMany(n => (V(n, "Detalle") as JArray ?? new JArray()).OfType<JObject>())
                    .Where(d => I(d, "codigoDetalleTransaccion") == 2 && Igual(S(d, "codigoProducto"), g.Key)).Sum(d => M(d, "cantidad"));
                if (g.Sum(d => M(d, "cantidad")) + yaDevuelto > vendido)
                    return Error("Se devuelve mas de lo facturado del producto " + g.Key + ": facturado " + vendido + ", ya devuelto " + yaDevuelto);
            }
            foreach (var d in devueltas)
            {
                var prod = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), S(d, "codigoProducto")));
                if (prod != null) Poner(prod, "Stock", M(prod, "Stock") + M(d, "cantidad"));
            }
            var id = SiguienteId(Filas("Notas"), "NotaCabeceraId");
            var cabGuardada = (JObject)cab.DeepClone();
            cabGuardada["notaCabeceraId"] = id;
            cabGuardada["sucursalId"] = sucursal;
            cabGuardada["facturaCabeceraId"] = I(factura, "FacturaCabeceraId");
            var emitGuardada = (JObject)Normalizar(emit);
            Poner(emitGuardada, "NotaCabeceraId", id);
            T("Notas").Add(new JObject
            {
                ["SucursalId"] = sucursal,
                ["NotaCabeceraId"] = id,
                ["NumeroNotaCreditoDebito"] = numero,
                ["FacturaCabeceraId"] = I(factura, "FacturaCabeceraId"),
                ["NumeroFactura"] = I(factura, "NumeroFactura"),
                ["Cuf"] = cuf,
                ["FechaEmision"] = S(cab, "fechaEmision"),
                ["TipoEmision"] = I(emit, "TipoEmision") == 0 ? 1 : I(emit, "TipoEmision"),
                ["NroHabilitacionCajero"] = I(cab, "nroHabilitacionCajero"),
                ["Anulada"] = false,
                ["EnviadoSin"] = B(emit, "EnviadoSin"),
                ["CodigoRecepcion"] = S(emit, "CodigoRecepcion"),
                ["Xml"] = S(emit, "Xml"),
                ["FechaRegistro"] = Iso(DateTime.Now),
                ["Cabecera"] = cabGuardada,
                ["Detalle"] = new JArray(det.Select(d => { var x = (JObject)d.DeepClone(); x["notaCabeceraId"] = id; return (JToken)x; })),
                ["Emitida"] = emitGuardada,
                ["NotasCredDebCabecera"] = V(cuerpo, "NotasCredDebCabecera")?.DeepClone(),
                ["NotasCredDebDetalle"] = V(cuerpo, "NotasCredDebDetalle")?.DeepClone()
            });
            AvanzarContador(sucursal, numero);
            return Uno("Sfe_NotaCredDebCabeceraDto", cabGuardada);
        }

        private Respuesta NotaEmitida(Pet p)
        {
            var emit = O(V(p.Obj, "Sfe_NotaCredDebEmitida"));
            var n = Nota(emit);
            if (n == null) return Error("No existe la nota " + S(emit, "NotaCabeceraId") + " (CUF " + S(emit, "Cuf") + ")");
            return Uno("Sfe_NotaCredDebEmitidaDtos", GuardarEmitida(n, emit, "NotaCabeceraId"));
        }

        private Respuesta AnularNota(Pet p)
        {
            var emit = O(V(p.Obj, "Sfe_NotaCredDebEmitida"));
            var n = Nota(emit);
            if (n == null) return Error("No existe la nota " + S(emit, "NumeroNotaCreditoDebito") + " (CUF " + S(emit, "Cuf") + ")");
            if (B(n, "Anulada")) return Error("La nota " + S(n, "NumeroNotaCreditoDebito") + " ya esta anulada.");
            Poner(n, "Anulada", true);
            Poner(n, "FechaAnulacion", Iso(DateTime.Now));
            Poner(n, "CodigoRecepcionAnulacion", S(emit, "CodigoRecepcion"));
            Poner(O(V(n, "Cabecera")), "anulado", true);
            // Goods the note had taken back leave stock again.
            foreach (var d in (V(n, "Detalle") as JArray ?? new JArray()).OfType<JObject>().Where(d => I(d, "codigoDetalleTransaccion") == 2))
            {
                var prod = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), S(d, "codigoProducto")));
                if (prod != null) Poner(prod, "Stock", M(prod, "Stock") - M(d, "cantidad"));
            }
            return Uno("AnularNotaCredDebDto", new JObject { ["Sfe_NotaCredDebEmitida"] = V(n, "Emitida")?.DeepClone(), ["NotasCredDebDetalle"] = V(p.Obj, "NotasCredDebDetalle")?.DeepClone() ?? new JArray() });
        }

        private Respuesta ConsultaNotas(Pet p)
        {
            var vigentes = Filas("Notas").Where(n => !B(n, "Anulada"));
            JObject Emitida(JObject n) => new JObject
            {
                ["Cuf"] = S(n, "Cuf"),
                ["Fecha"] = S(Cab(n), "fecha"),
                ["FechaEmision"] = S(n, "FechaEmision"),
                ["MontoTotalDevuelto"] = M(Cab(n), "montoTotalDevuelto"),
                ["MontoTotalOriginal"] = M(Cab(n), "montoTotalOriginal"),
                ["NombreRazonSocial"] = S(Cab(n), "nombreRazonSocial"),
                ["NotaCabeceraId"] = I(n, "NotaCabeceraId"),
                ["NumeroDocumento"] = S(Cab(n), "numeroDocumento"),
                ["NumeroNotaCreditoDebito"] = I(n, "NumeroNotaCreditoDebito"),
                ["SucursalId"] = I(n, "SucursalId"),
                ["Xml"] = S(n, "Xml")
            };
            JObject Fila(JObject n)
            {
                var c = Cab(n);
                return new JObject
                {
                    ["FechaEmision"] = S(n, "FechaEmision"),
                    ["Cuf"] = S(n, "Cuf"),
                    ["NumeroNotaCreditoDebito"] = I(n, "NumeroNotaCreditoDebito"),
                    ["NumeroFactura"] = I(n, "NumeroFactura"),
                    ["NombreRazonSocial"] = S(c, "nombreRazonSocial"),
                    ["NumeroDocumento"] = S(c, "numeroDocumento"),
                    ["MontoTotalOriginal"] = M(c, "montoTotalOriginal"),
                    ["MontoTotalDevuelto"] = M(c, "montoTotalDevuelto"),
                    ["TipoEmision"] = I(n, "TipoEmision") == 1 ? "EN LINEA" : "OFFLINE",
                    ["EnviadoSiat"] = B(n, "EnviadoSin") ? "ENVIADO" : "NO ENVIADO",
                    ["Anulada"] = B(n, "Anulada") ? "ANULADA" : "VIGENTE",
                    ["NombreSucursal"] = NombreSucursal(I(n, "SucursalId")),
                    ["CodigoMetodoPago"] = I(c, "codigoMetodoPago"),
                    ["SucursalId"] = I(n, "SucursalId"),
                    ["CodigoSucursal"] = I(c, "codigoSucursal"),
                    // The report opens a note by this column.
                    ["FacturaCabeceraId"] = I(n, "NotaCabeceraId")
                };
            }
            JObject PorId() => Filas("Notas").FirstOrDefault(n => Igual(S(n, "SucursalId"), p.Parte(0)) && Igual(S(n, "NotaCabeceraId"), p.Parte(1)));
            var dia = Fecha(p.Parte(0))?.Date;
            switch (p.Op)
            {
                case 1:
                    return Lista("Sfe_NotaCredDebEmitidaAnulacionDto", vigentes.Where(n => DiaDe(n) == dia && Igual(S(n, "NumeroNotaCreditoDebito"), p.Parte(1))).Select(Emitida),
                        "No existe la nota " + p.Parte(1) + " vigente del " + p.Parte(0));
                case 2:
                    return Lista("Sfe_NotaCredDebEmitidaAnulacionDto", vigentes.Where(n => DiaDe(n) == dia && Igual(S(Cab(n), "numeroDocumento"), p.Parte(1))).Select(Emitida),
                        "No existen notas vigentes del documento " + p.Parte(1) + " del " + p.Parte(0));
                case 9:
                    // VerificaNotaCredDebSiat: the notes of a day, or one of them by number (0 = all).
                    return Lista("Sfe_NotaCredDebEmitidaAnulacionDto", Filas("Notas").Where(n => DiaDe(n) == dia
                        && (p.Parte(1) == "" || p.Parte(1) == "0" || Igual(S(n, "NumeroNotaCreditoDebito"), p.Parte(1)))).Select(Emitida),
                        "No existen notas del " + p.Parte(0));
                case 4:
                    {
                        var n = PorId();
                        if (n == null) return Error("No existe la nota " + p.Parte(1));
                        return Lista("Sfe_DetalleProductosAnulacionDto", (V(n, "Detalle") as JArray ?? new JArray()).OfType<JObject>()
                            .Where(d => I(d, "codigoDetalleTransaccion") == 2).Select(d => new JObject
                            {
                                ["CodigoProducto"] = S(d, "codigoProducto"),
                                ["Descripcion"] = S(d, "descripcion"),
                                ["Cantidad"] = M(d, "cantidad"),
                                ["PrecioUnitario"] = M(d, "precioUnitario"),
                                ["MontoDescuento"] = M(d, "montoDescuento"),
                                ["SubTotal"] = M(d, "subTotal")
                            }));
                    }
                case 5:
                    {
                        var cajero = p.Parte(3);
                        return Lista("ListaNotaReporteDto", Filas("Notas").Where(n => EnRango(n, p.Parte(0), p.Parte(1)) && DeSucursal(n, p.Parte(2))
                            && (cajero == "" || cajero == "0" || Igual(S(n, "NroHabilitacionCajero"), cajero))).OrderBy(n => I(n, "NumeroNotaCreditoDebito")).Select(Fila));
                    }
                case 6:
                    {
                        var n = PorId();
                        return n == null ? Error("No existe la nota " + p.Parte(1)) : Lista("Sfe_NotaCredDebCabeceraDto", new[] { Cab(n) });
                    }
                case 7:
                    {
                        var n = PorId();
                        return n == null ? Error("No existe la nota " + p.Parte(1)) : Lista("Sfe_NotaCredDebDetalleDto", (V(n, "Detalle") as JArray ?? new JArray()).OfType<JObject>());
                    }
                default: return Error("Opcion no valida: " + p.Op);
            }
        }
    }
}
