// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// Invoices (api/Sfe_FacturaStandard): standard, offline and contingency invoices are stored with the
// sale and the stock they take, listed by the options the forms use, annulled (stock returned),
// reported by dates and by payment type; offline/contingency packages are registered and their SIAT
// codes recorded; CAFC contingency codes are kept.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private void RegistrarFacturas()
        {
            const string b = "api/Sfe_FacturaStandard";
            R($"GET {b}/ListaContingencia/{{op}}/{{activo}}/{{*q}}", ConsultaContingencia);
            R($"PUT {b}/DesactivaCAFC", DesactivarCafc);
            R($"POST {b}/Insert/Contingencia", p => GrabarCafc(p.Obj, true));
            R($"PUT {b}/Update/Contingencia", p => GrabarCafc(p.Obj, false));
            R($"GET {b}/ListaFacturaOffline/{{op}}/{{activo}}/{{*q}}", ConsultaOffline);
            R($"POST {b}/Insert/FacturaOffline", RegistrarPaquete);
            R($"PUT {b}/FacturaOfflineCodigoEnvio", p => ActualizarPaquete(p.Obj, 2));
            R($"PUT {b}/FacturaOfflineVerificaEnvio", p => ActualizarPaquete(p.Obj, 3));
            R($"PUT {b}/FacturaOfflineEstado", EstadoOffline);
            R($"POST {b}/InsertComercial", p => GrabarFactura(p.Obj));
            R($"POST {b}/Insert", p => GrabarFactura(p.Obj));
            R($"POST {b}/Insert/FacturaEmitida", FacturaEmitida);
            R($"POST {b}/AnularFacturaElectronica", AnularFactura);
            R($"GET {b}/{{op}}/{{activo}}/{{*q}}", ConsultaFacturas);
        }

        #region Helpers
        private static JObject Cab(JObject f) => O(V(f, "Cabecera"));
        private static JArray Det(JObject f) => V(f, "Detalle") as JArray ?? new JArray();

        /// <summary>Day of an invoice or note: its emission date (the contingency date for contingency ones).</summary>
        private static DateTime DiaDe(JObject f) => (Fecha(S(f, "FechaEmision")) ?? Fecha(S(Cab(f), "fecha")) ?? DateTime.MinValue).Date;

        private static bool EnRango(JObject f, string desde, string hasta)
        {
            var d1 = Fecha(desde)?.Date ?? DateTime.MinValue;
            var d2 = Fecha(hasta)?.Date ?? DateTime.MaxValue.Date;
            var d = DiaDe(f);
            return d >= d1 && d <= d2;
        }

        private static bool DeSucursal(JObject f, string sucursal) => sucursal == "" || sucursal == "0" || Igual(S(f, "SucursalId"), sucursal);

        private string NombreSucursal(int id) => Filas("Sucursales").Where(s => I(s, "SucursalId") == id).Select(s => S(s, "Nombre")).FirstOrDefault() ?? "";

        private JObject Factura(JObject cuerpo)
        {
            var id = I(cuerpo, "FacturaCabeceraId");
            var suc = I(cuerpo, "SucursalId");
            var cuf = S(cuerpo, "Cuf");
            return Filas("Facturas").FirstOrDefault(f => id > 0 && I(f, "FacturaCabeceraId") == id && (suc == 0 || I(f, "SucursalId") == suc))
                   ?? Filas("Facturas").FirstOrDefault(f => cuf != "" && Igual(S(f, "Cuf"), cuf));
        }

        private JObject FilaListado(JObject f)
        {
            var c = Cab(f);
            var urlQr = Config("WCOD_AMBIENTE") == "1" ? Config("WURL_QR") : Config("WURL_QR_PRUEBA");
            return new JObject
            {
                ["FechaEmision"] = S(f, "FechaEmision"),
                ["Fecha"] = S(c, "fecha"),
                ["Cuf"] = S(f, "Cuf"),
                ["Cufd"] = S(c, "cufd"),
                ["Cafc"] = S(c, "cafc"),
                ["NumeroFactura"] = I(f, "NumeroFactura"),
                ["Cliente"] = S(c, "codigoCliente"),
                ["NombreRazonSocial"] = S(c, "nombreRazonSocial"),
                ["NumeroDocumento"] = S(c, "numeroDocumento"),
                ["MontoTotal"] = M(c, "montoTotal"),
                ["TipoEmision"] = I(f, "TipoEmision") == 1 ? "EN LINEA" : B(f, "Contingencia") ? "CONTINGENCIA" : "OFFLINE",
                ["EnviadoSiat"] = B(f, "EnviadoSin") ? "ENVIADO" : "NO ENVIADO",
                ["Anulada"] = B(f, "Anulada") ? "ANULADA" : "VIGENTE",
                ["NombreSucursal"] = NombreSucursal(I(f, "SucursalId")),
                ["CodigoMetodoPago"] = I(c, "codigoMetodoPago"),
                ["SucursalId"] = I(f, "SucursalId"),
                ["CodigoSucursal"] = I(c, "codigoSucursal"),
                ["FacturaCabeceraId"] = I(f, "FacturaCabeceraId"),
                ["NroHabilitacionCajero"] = I(f, "NroHabilitacionCajero"),
                ["Xml"] = S(f, "Xml"),
                ["Url"] = urlQr + "?nit=" + S(c, "nitEmisor") + "&cuf=" + S(f, "Cuf") + "&numero=" + S(f, "NumeroFactura") + "&t=2"
            };
        }

        /// <summary>The same row in the casing of the offline lists (VerificaFacturaOffline compares "Anulada").</summary>
        private JObject FilaOffline(JObject f)
        {
            var v = FilaListado(f);
            v["Anulada"] = B(f, "Anulada") ? "Anulada" : "Vigente";
            v["EnviadoSIN"] = B(f, "EnviadoSin") ? "Enviado" : "No enviado";
            return v;
        }

        private static Respuesta Anidado(JObject datos) => new Respuesta(200, Sobre(0, Sobre(0, Texto(datos), ""), ""));
        #endregion

        #region Store an invoice
        private Respuesta GrabarFactura(JObject cuerpo)
        {
            var cab = O(V(cuerpo, "FacturaStandardCabeceraDto"));
            var det = (V(cuerpo, "FacturaStandardDetalleDto") as JArray ?? new JArray()).OfType<JObject>().ToList();
            var emit = O(V(cuerpo, "Sfe_FacturaEmitidaDto"));
            var numero = I(cab, "numeroFactura");
            var cuf = S(cab, "cuf").Trim();
            var sucursal = I(cab, "sucursalId") != 0 ? I(cab, "sucursalId") : I(emit, "SucursalId");
            var cafc = S(cab, "cafc").Trim();
            if (numero <= 0) return Error("La factura no tiene numero.");
            if (cuf == "") return Error("La factura " + numero + " no tiene CUF.");
            if (det.Count == 0) return Error("La factura " + numero + " no tiene detalle.");
            if (!Filas("Sucursales").Any(s => I(s, "SucursalId") == sucursal)) return Error("No existe la sucursal " + sucursal);
            if (Filas("Facturas").Any(f => Igual(S(f, "Cuf"), cuf))) return Error("Ya existe una factura con el CUF " + cuf);
            if (Filas("Facturas").Any(f => I(f, "SucursalId") == sucursal && I(f, "NumeroFactura") == numero && Igual(S(Cab(f), "cafc"), cafc)))
                return Error("Ya existe la factura " + numero + (cafc == "" ? "" : " del CAFC " + cafc));
            if (cafc != "" && !Filas("Contingencias").Any(c => Igual(S(c, "CodigoCafc"), cafc) && I(c, "SucursalId") == sucursal))
                return Error("No existe el CAFC " + cafc + " en la sucursal " + sucursal);
            // Every product line must name an active product or a service; the stock of products is drawn down.
            var salidas = det.GroupBy(d => S(d, "codigoProducto")).Select(g => new { Codigo = g.Key, Cantidad = g.Sum(d => M(d, "cantidad")) }).ToList();
            foreach (var s in salidas)
            {
                var prod = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), s.Codigo));
                if (prod == null)
                {
                    if (!Filas("ServiciosBoletaje").Any(x => Igual(S(x, "ServicioId"), s.Codigo))) return Error("No existe el producto " + s.Codigo);
                    continue;
                }
                if (!B(prod, "Activo")) return Error("El producto " + s.Codigo + " esta inactivo.");
            }
            foreach (var s in salidas)
            {
                var prod = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), s.Codigo));
                if (prod != null) Poner(prod, "Stock", M(prod, "Stock") - s.Cantidad);
            }

            var id = SiguienteId(Filas("Facturas"), "FacturaCabeceraId");
            var cabGuardada = (JObject)cab.DeepClone();
            cabGuardada["facturaCabeceraId"] = id;
            cabGuardada["sucursalId"] = sucursal;
            var detGuardado = new JArray(det.Select(d => { var x = (JObject)d.DeepClone(); x["facturaCabeceraId"] = id; return (JToken)x; }));
            var emitGuardada = (JObject)Normalizar(emit);
            Poner(emitGuardada, "FacturaCabeceraId", id);
            var tipoEmision = I(emit, "TipoEmision") == 0 ? 1 : I(emit, "TipoEmision");
            var fila = new JObject
            {
                ["SucursalId"] = sucursal,
                ["FacturaCabeceraId"] = id,
                ["NumeroFactura"] = numero,
                ["Cuf"] = cuf,
                ["FechaEmision"] = S(cab, "fechaEmision") != "" ? S(cab, "fechaEmision") : S(emit, "FechaEmision"),
                ["TipoEmision"] = tipoEmision,
                ["Contingencia"] = B(emit, "FacturaPorContingencia") || cafc != "",
                ["NroHabilitacionCajero"] = I(cab, "nroHabilitacionCajero"),
                ["Anulada"] = false,
                ["EnviadoSin"] = B(emit, "EnviadoSin"),
                ["CodigoRecepcion"] = S(emit, "CodigoRecepcion"),
                ["Xml"] = S(emit, "Xml"),
                ["FechaRegistro"] = Iso(DateTime.Now),
                ["Cabecera"] = cabGuardada,
                ["Detalle"] = detGuardado,
                ["Emitida"] = emitGuardada,
                ["VentaCabecera"] = V(cuerpo, "VentaCabecera")?.DeepClone(),
                ["VentaDetalle"] = V(cuerpo, "VentaDetalle")?.DeepClone(),
                ["VentasSustancias"] = V(cuerpo, "VentasSustanciasDto")?.DeepClone(),
                ["VentaConsorcio"] = V(cuerpo, "VentaConsorcioSytatiaDto")?.DeepClone()
            };
            T("Facturas").Add(fila);
            if (cafc == "")
                AvanzarContador(sucursal, numero);
            return Uno("Sfe_FacturaCabeceraDto", cabGuardada);
        }

        /// <summary>Insert/FacturaEmitida: the emitted-invoice record once SIAT answered (reception code, sent flag).</summary>
        private Respuesta FacturaEmitida(Pet p)
        {
            var emit = O(V(p.Obj, "Sfe_FacturaEmitida"));
            var f = Factura(emit);
            if (f == null) return Error("No existe la factura " + S(emit, "FacturaCabeceraId") + " (CUF " + S(emit, "Cuf") + ")");
            return Uno("Sfe_FacturaEmitidaDto", GuardarEmitida(f, emit, "FacturaCabeceraId"));
        }

        /// <summary>The counter follows the highest number issued, so PUT Sfe_Cufd/5 never repeats one.</summary>
        private void AvanzarContador(int sucursal, int numero)
        {
            var cont = Filas("Contadores").FirstOrDefault(c => I(c, "SucursalId") == sucursal);
            if (cont == null) T("Contadores").Add(cont = new JObject { ["SucursalId"] = sucursal, ["NroFactura"] = 0 });
            if (I(cont, "NroFactura") < numero) Poner(cont, "NroFactura", numero);
        }

        /// <summary>Keeps the emitted record (reception code, sent flag, XML) of a stored invoice or note.</summary>
        private JObject GuardarEmitida(JObject registro, JObject emit, string campoId)
        {
            var guardada = (JObject)V(registro, "Emitida") ?? new JObject();
            Mezclar(guardada, emit);
            Poner(guardada, campoId, I(registro, campoId));
            if (S(emit, "Xml") == "") Poner(guardada, "Xml", S(registro, "Xml"));
            registro["Emitida"] = guardada;
            Poner(registro, "EnviadoSin", B(emit, "EnviadoSin"));
            Poner(registro, "CodigoRecepcion", S(emit, "CodigoRecepcion"));
            if (S(emit, "Xml") != "") Poner(registro, "Xml", S(emit, "Xml"));
            return guardada;
        }

        private Respuesta AnularFactura(Pet p)
        {
            var emit = O(V(p.Obj, "FacturaEmitida"));
            var f = Factura(emit);
            if (f == null) return Error("No existe la factura " + S(emit, "NumeroFactura") + " (CUF " + S(emit, "Cuf") + ")");
            if (B(f, "Anulada")) return Error("La factura " + S(f, "NumeroFactura") + " ya esta anulada.");
            Poner(f, "Anulada", true);
            Poner(f, "FechaAnulacion", Iso(DateTime.Now));
            Poner(f, "CodigoRecepcionAnulacion", S(emit, "CodigoRecepcion"));
            Poner(Cab(f), "anulado", true);
            // Stock comes back for the lines the program sends (none for company type 5).
            foreach (var d in (V(p.Obj, "VentaDetalle") as JArray ?? new JArray()).OfType<JObject>())
            {
                var prod = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), S(d, "StockProductoId")));
                if (prod != null) Poner(prod, "Stock", M(prod, "Stock") + M(d, "Cantidad"));
            }
            return Uno("AnularFacturaDto", new JObject { ["FacturaEmitida"] = V(f, "Emitida")?.DeepClone(), ["VentaDetalle"] = V(p.Obj, "VentaDetalle")?.DeepClone() ?? new JArray() });
        }
        #endregion

        #region Queries
        private Respuesta ConsultaFacturas(Pet p)
        {
            var vigentes = Filas("Facturas").Where(f => !B(f, "Anulada"));
            JObject Emitida(JObject f) => new JObject
            {
                ["Cuf"] = S(f, "Cuf"),
                ["FacturaCabeceraId"] = I(f, "FacturaCabeceraId"),
                ["Fecha"] = S(Cab(f), "fecha"),
                ["FechaEmision"] = S(f, "FechaEmision"),
                ["MontoTotal"] = M(Cab(f), "montoTotal"),
                ["NombreRazonSocial"] = S(Cab(f), "nombreRazonSocial"),
                ["NumeroDocumento"] = S(Cab(f), "numeroDocumento"),
                ["NumeroFactura"] = I(f, "NumeroFactura"),
                ["SucursalId"] = I(f, "SucursalId"),
                ["Xml"] = S(f, "Xml")
            };
            JObject PorId() => Filas("Facturas").FirstOrDefault(f => Igual(S(f, "SucursalId"), p.Parte(0)) && Igual(S(f, "FacturaCabeceraId"), p.Parte(1)));
            var dia = Fecha(p.Parte(0))?.Date;
            switch (p.Op)
            {
                case 1:
                    return Lista("Sfe_FacturaEmitidaAnulacionDto", vigentes.Where(f => DiaDe(f) == dia && Igual(S(f, "NumeroFactura"), p.Parte(1))).Select(Emitida),
                        "No existe la factura " + p.Parte(1) + " vigente del " + p.Parte(0));
                case 2:
                    return Lista("Sfe_FacturaEmitidaAnulacionDto", vigentes.Where(f => DiaDe(f) == dia && Igual(S(Cab(f), "numeroDocumento"), p.Parte(1))).Select(Emitida),
                        "No existen facturas vigentes del documento " + p.Parte(1) + " del " + p.Parte(0));
                case 4:
                    {
                        var f = PorId();
                        if (f == null) return Error("No existe la factura " + p.Parte(1));
                        return Lista("Sfe_DetalleProductosAnulacionDto", Det(f).OfType<JObject>().Select(d => new JObject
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
                        return Lista("ListaFacturaReporteDto", Filas("Facturas").Where(f => EnRango(f, p.Parte(0), p.Parte(1)) && DeSucursal(f, p.Parte(2))
                            && (cajero == "" || cajero == "0" || Igual(S(f, "NroHabilitacionCajero"), cajero))).OrderBy(f => I(f, "NumeroFactura")).Select(FilaListado));
                    }
                case 6:
                    {
                        var f = PorId();
                        return f == null ? Error("No existe la factura " + p.Parte(1)) : Lista("Sfe_FacturaCabeceraDto", new[] { Cab(f) });
                    }
                case 7:
                    {
                        var f = PorId();
                        return f == null ? Error("No existe la factura " + p.Parte(1)) : Lista("Sfe_FacturaDetalleDto", Det(f).OfType<JObject>());
                    }
                case 9:
                    return Lista("ListaFacturasTipoPagoDto", Filas("Facturas").Where(f => EnRango(f, p.Parte(0), p.Parte(1)))
                        .OrderBy(f => I(Cab(f), "codigoMetodoPago")).ThenBy(f => I(f, "NumeroFactura")).Select(FilaListado));
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private Respuesta ConsultaOffline(Pet p)
        {
            // Offline = emitted out of line (type 2) without CAFC; contingency = with CAFC.
            IEnumerable<JObject> Pendientes(bool contingencia, string sucursal) => Filas("Facturas").Where(f => I(f, "TipoEmision") == 2
                && B(f, "Contingencia") == contingencia && !B(f, "EnviadoSin") && !B(f, "Anulada") && DeSucursal(f, sucursal));
            IEnumerable<JObject> Fechas(IEnumerable<JObject> facturas) => facturas.GroupBy(DiaDe).OrderBy(g => g.Key)
                .Select(g => new JObject { ["FechaEmision"] = g.Min(f => Fecha(S(f, "FechaEmision")) ?? g.Key).ToString("yyyy-MM-ddTHH:mm:ss.fff"), ["SucursalId"] = I(g.First(), "SucursalId") });
            switch (p.Op)
            {
                case 1:
                case 9:
                    {
                        var dia = Fecha(p.Parte(0))?.Date;
                        return Lista("ListaFacturaOfflineDto", Pendientes(p.Op == 9, p.Parte(1)).Where(f => DiaDe(f) == dia)
                            .OrderBy(f => S(f, "FechaEmision")).Select(FilaListado));
                    }
                case 2:
                    return Lista("ListaFacturaOfflineReporteDto", Filas("Facturas").Where(f => I(f, "TipoEmision") == 2 && EnRango(f, p.Parte(0), p.Parte(1)) && DeSucursal(f, p.Parte(2)))
                        .OrderBy(f => I(f, "NumeroFactura")).Select(FilaOffline));
                case 7: return Lista("ListaFacturaOfflineDto", Fechas(Pendientes(false, p.Parte(0))));
                case 8: return Lista("ListaFacturaOfflineDto", Fechas(Pendientes(true, p.Parte(0))));
                default: return Error("Opcion no valida: " + p.Op);
            }
        }
        #endregion

        #region Offline packages
        private Respuesta RegistrarPaquete(Pet p)
        {
            var cab = O(V(p.Obj, "Sfe_FacturasEnvioPaquete"));
            var emitidas = (V(p.Obj, "Sfe_FacturaEmitida") as JArray ?? new JArray()).OfType<JObject>().ToList();
            if (emitidas.Count == 0) return Error("El paquete no tiene facturas.");
            var facturas = new List<JObject>();
            foreach (var e in emitidas)
            {
                var f = Factura(e);
                if (f == null) return Error("No existe la factura " + S(e, "NumeroFactura"));
                if (I(f, "TipoEmision") != 2) return Error("La factura " + S(f, "NumeroFactura") + " no es fuera de linea.");
                if (B(f, "EnviadoSin")) return Error("La factura " + S(f, "NumeroFactura") + " ya fue enviada.");
                facturas.Add(f);
            }
            var id = SiguienteId(Filas("PaquetesOffline"), "FacturasEnvioPaqueteId");
            var paquete = (JObject)Normalizar(cab);
            Poner(paquete, "FacturasEnvioPaqueteId", id);
            if (I(paquete, "SucursalId") == 0) Poner(paquete, "SucursalId", I(facturas[0], "SucursalId"));
            if (S(paquete, "FechaEnvio") == "") Poner(paquete, "FechaEnvio", Iso(DateTime.Now));
            paquete["Estado"] = "REGISTRADO";
            paquete["Detalle"] = new JArray(facturas.Select(f => (JToken)new JObject
            {
                ["SucursalId"] = I(f, "SucursalId"),
                ["FacturaCabeceraId"] = I(f, "FacturaCabeceraId"),
                ["FacturasEnvioPaqueteId"] = id,
                ["Verificada"] = false,
                ["Mensaje"] = ""
            }));
            T("PaquetesOffline").Add(paquete);
            foreach (var f in facturas) Poner(f, "FacturasEnvioPaqueteId", id);
            return Uno("Sfe_FacturasEnvioPaqueteDto", paquete);
        }

        /// <summary>Option 2: the package's reception code; option 3: its validation, with each invoice's result.</summary>
        private Respuesta ActualizarPaquete(JObject cuerpo, int opcion)
        {
            var cab = O(V(cuerpo, "Sfe_FacturasEnvioPaquete"));
            var paquete = Filas("PaquetesOffline").FirstOrDefault(x => I(x, "FacturasEnvioPaqueteId") == I(cab, "FacturasEnvioPaqueteId"));
            if (paquete == null) return Error("No existe el paquete " + S(cab, "FacturasEnvioPaqueteId"));
            if (S(cab, "CodigoRecepcionEnvio") != "") Poner(paquete, "CodigoRecepcionEnvio", S(cab, "CodigoRecepcionEnvio"));
            if (S(cab, "CodigoRecepcionValidacion") != "") Poner(paquete, "CodigoRecepcionValidacion", S(cab, "CodigoRecepcionValidacion"));
            if (I(cab, "CodigoEvento") != 0) Poner(paquete, "CodigoEvento", I(cab, "CodigoEvento"));
            Poner(paquete, "Estado", opcion == 2 ? "ENVIADO" : "VERIFICADO");
            var detalle = V(paquete, "Detalle") as JArray ?? new JArray();
            foreach (var d in (V(cuerpo, "Sfe_FacturasEnvioPaqueteDetalle") as JArray ?? new JArray()).OfType<JObject>())
            {
                var fila = detalle.OfType<JObject>().FirstOrDefault(x => I(x, "FacturaCabeceraId") == I(d, "FacturaCabeceraId"));
                if (fila == null) continue;
                Poner(fila, "Verificada", B(d, "Verificada"));
                Poner(fila, "Mensaje", S(d, "Mensaje"));
            }
            if (opcion == 3)
                foreach (var e in (V(cuerpo, "Sfe_FacturaEmitida") as JArray ?? new JArray()).OfType<JObject>())
                {
                    var f = Factura(e);
                    if (f == null) continue;
                    Poner(f, "EnviadoSin", B(e, "EnviadoSin"));
                    if (B(e, "EnviadoSin") && S(paquete, "CodigoRecepcionValidacion") != "") Poner(f, "CodigoRecepcion", S(paquete, "CodigoRecepcionValidacion"));
                }
            return Anidado((JObject)Proyectar("Sfe_FacturasEnvioPaqueteDto", paquete.DeepClone()));
        }

        /// <summary>VerificaFacturaOffline: SIAT does not know an invoice, so it is marked as not sent again.</summary>
        private Respuesta EstadoOffline(Pet p)
        {
            var f = Factura(p.Obj);
            if (f == null) return Error("No existe la factura " + S(p.Obj, "FacturaCabeceraId"));
            Poner(f, "EnviadoSin", B(p.Obj, "EnviadoSin"));
            if (S(p.Obj, "CodigoRecepcion") != "") Poner(f, "CodigoRecepcion", S(p.Obj, "CodigoRecepcion"));
            return Anidado(new JObject { ["FacturaCabeceraId"] = I(f, "FacturaCabeceraId"), ["SucursalId"] = I(f, "SucursalId"), ["EnviadoSin"] = B(f, "EnviadoSin") });
        }
        #endregion

        #region CAFC (contingency codes)
        private Respuesta ConsultaContingencia(Pet p)
        {
            // Every CAFC of the branch, active or not: RegistroContingencia shows the flag, FacturaContingencia filters it.
            var cafcs = Filas("Contingencias").Where(c => p.Q == "" || p.Q == "0" || Igual(S(c, "SucursalId"), p.Q))
                .OrderByDescending(c => I(c, "ContingenciaId"));
            return Lista("ContingenciaDto", cafcs);
        }

        /// <summary>Deactivates the branch's CAFC codes past their validity; answers the branch's codes.</summary>
        private Respuesta DesactivarCafc(Pet p)
        {
            var suc = I(p.Obj, "SucursalId");
            foreach (var c in Filas("Contingencias").Where(c => (suc == 0 || I(c, "SucursalId") == suc) && B(c, "Activo") && F(c, "FechaVigencia").Date < DateTime.Today))
                Poner(c, "Activo", false);
            return Lista("ContingenciaDto", Filas("Contingencias").Where(c => suc == 0 || I(c, "SucursalId") == suc).OrderByDescending(c => B(c, "Activo")));
        }

        private Respuesta GrabarCafc(JObject cuerpo, bool nuevo)
        {
            var codigo = S(cuerpo, "CodigoCafc").Trim();
            if (codigo == "") return Error("El codigo CAFC es obligatorio.");
            var suc = I(cuerpo, "SucursalId");
            if (!Filas("Sucursales").Any(s => I(s, "SucursalId") == suc)) return Error("No existe la sucursal " + suc);
            JObject fila;
            if (nuevo)
            {
                if (Filas("Contingencias").Any(c => Igual(S(c, "CodigoCafc"), codigo))) return Error("Ya existe el CAFC " + codigo);
                fila = (JObject)Normalizar(cuerpo);
                Poner(fila, "ContingenciaId", SiguienteId(Filas("Contingencias"), "ContingenciaId"));
                T("Contingencias").Add(fila);
            }
            else
            {
                fila = Filas("Contingencias").FirstOrDefault(c => I(c, "ContingenciaId") == I(cuerpo, "ContingenciaId"));
                if (fila == null) return Error("No existe la contingencia " + S(cuerpo, "ContingenciaId"));
                if (Filas("Contingencias").Any(c => c != fila && Igual(S(c, "CodigoCafc"), codigo))) return Error("Ya existe el CAFC " + codigo);
                Mezclar(fila, cuerpo);
            }
            Poner(fila, "CodigoCafc", codigo);
            return Uno("ContingenciaDto", fila);
        }
        #endregion
    }
}
