// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// Countries, units, products with stock and prices, clients and their documents, tourism services,
// product homologations (Sfe_HomologacionProductosServicios), turns and points of sale.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private void RegistrarMaestros()
        {
            // Countries (sync client: RAW lists).
            R("GET api/Paises/Todos/{activo}/{*q}", p => RawLista("PaisDto", Filas("Paises").Where(x => (!p.Activo || B(x, "Activo")) &&
                (Contiene(S(x, "Nombre"), p.Q) || Contiene(S(x, "PaisId"), p.Q)))), raw: true);
            R("GET api/Paises/{id}", p => RawLista("PaisDto", Filas("Paises").Where(x => Igual(S(x, "PaisId"), p["id"]))), raw: true);
            R("POST api/Paises", p => GrabarSimple("Paises", "PaisId", "PaisDto", p.Obj, true, "el pais"));
            R("PUT api/Paises", p => GrabarSimple("Paises", "PaisId", "PaisDto", p.Obj, false, "el pais"));

            // Units.
            R("GET api/Unidades/AyudaBusqueda/Todos/{activo}/{*q}", p => RawLista("AyudaBusquedaDto", Filas("Unidades")
                .Where(x => (!p.Activo || B(x, "Activo")) && Contiene(S(x, "Nombre"), p.Q))
                .Select(x => new JObject { ["Codigo"] = S(x, "UnidadId"), ["Nombre"] = S(x, "Nombre") })), raw: true);

            // Products.
            R("GET api/StockProducto/{op}/{activo}/{*q}", ConsultaStockProducto);
            R("GET api/StockProducto/{id}", p => RawLista("StockProductoDto", Filas("Productos").Where(x => Igual(S(x, "StockProductoId"), p["id"]))), raw: true);
            R("POST api/StockProducto", p => GrabarProducto(p.Obj, true));
            R("PUT api/StockProducto", p => GrabarProducto(p.Obj, false));

            // Clients.
            R("GET api/Clientes/{op}/{activo}/{*q}", ConsultaClientes);
            R("POST api/Clientes/ClientesNroDocumento", p => GrabarNroDocumento(p.Obj));

            // Tourism services (FacturarTurismo, HomologacionProductos for company types 5/6).
            R("GET api/ServiciosBoletaje/{op}/{activo}/{*q}", p =>
            {
                var serv = Filas("ServiciosBoletaje").Where(x => !p.Activo || B(x, "Activo"));
                switch (p.Op)
                {
                    case 3: return Lista("AyudaBusquedaDto", serv.Where(x => p.Q == "" || Igual(S(x, "TipoServicioId"), p.Q))
                        .Select(x => new JObject { ["Codigo"] = S(x, "ServicioId"), ["Nombre"] = S(x, "Nombre") }));
                    case 5: return Lista("ProductoHomologadoDto", serv.Select(x => ProductoHomologado(S(x, "ServicioId"), S(x, "Nombre"), I(x, "UnidadId"))));
                    default: return Error("Opcion no valida: " + p.Op);
                }
            });

            // Homologations and the price lists built on them.
            R("GET api/Sfe_HomologacionProductosServicios/{op}/{activo}/{*q}", ConsultaHomologacion);
            R("POST api/Sfe_HomologacionProductosServicios", GrabarHomologaciones);

            // Turns and points of sale (HabilitacionCajero).
            R("GET api/Turnos/{op}/{activo}/{*q}", p => p.Op != 2 ? Error("Opcion no valida: " + p.Op)
                : Lista("TurnoDto", Filas("Turnos").Where(x => !p.Activo || B(x, "Activo"))));
            R("GET api/PuntosVenta/{op}/{activo}/{*q}", p => p.Op != 2 ? Error("Opcion no valida: " + p.Op)
                : Lista("PuntoVentaDto", Filas("PuntosVenta").Where(x => !p.Activo || B(x, "Activo"))));
        }

        /// <summary>Insert (refusing a duplicate key) or update (refusing an unknown key) of a one-table entity.</summary>
        private Respuesta GrabarSimple(string tabla, string clave, string dto, JObject cuerpo, bool nuevo, string nombre)
        {
            var id = S(cuerpo, clave).Trim();
            if (id == "") return Error("El codigo de " + nombre + " es obligatorio.");
            var fila = Filas(tabla).FirstOrDefault(x => Igual(S(x, clave), id));
            if (nuevo && fila != null) return Error("Ya existe " + nombre + " " + id);
            if (!nuevo && fila == null) return Error("No existe " + nombre + " " + id);
            if (fila == null) T(tabla).Add(fila = new JObject());
            Mezclar(fila, cuerpo);
            Poner(fila, clave, id);
            return Uno(dto, fila);
        }

        #region Products
        private string NombreUnidad(int unidadId) => Filas("Unidades").Where(u => I(u, "UnidadId") == unidadId).Select(u => S(u, "Nombre")).FirstOrDefault() ?? "";

        private JObject Homologacion(string productoId) =>
            Filas("Homologaciones").FirstOrDefault(h => Igual(S(h, "ProductoId"), productoId) && B(h, "Activo"));

        private JObject ProductoHomologado(string codigo, string nombre, int unidadId)
        {
            var u = Filas("Unidades").FirstOrDefault(x => I(x, "UnidadId") == unidadId) ?? new JObject();
            var h = Homologacion(codigo);
            return new JObject
            {
                ["Codigo"] = codigo,
                ["Nombre"] = nombre,
                ["UnidadId"] = unidadId,
                ["Unidad"] = S(u, "Nombre"),
                ["UnidadIdSin"] = I(u, "UnidadIdSin"),
                ["UnidadSin"] = DescripcionCatalogo(16, S(u, "UnidadIdSin")),
                ["Homologado"] = h != null,
                ["CodigoActividad"] = h == null ? "" : S(h, "CodigoActividadId"),
                ["CodigoIdSin"] = h == null ? "" : S(h, "ProductoIdSin")
            };
        }

        private Respuesta ConsultaStockProducto(Pet p)
        {
            var prods = Filas("Productos").Where(x => !p.Activo || B(x, "Activo"));
            switch (p.Op)
            {
                // Productos and CrearModificarProducto's search help: the products whose code or name holds the text.
                case 1: return Lista("StockProductoDto", prods.Where(x => Contiene(S(x, "StockProductoId"), p.Q) || Contiene(S(x, "Nombre"), p.Q)));
                // HomologacionProductos: every product with its homologation flag (the form filters on it).
                case 5: return Lista("ProductoHomologadoDto", prods.Select(x => ProductoHomologado(S(x, "StockProductoId"), S(x, "Nombre"), I(x, "UnidadId"))));
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private Respuesta GrabarProducto(JObject cuerpo, bool nuevo)
        {
            var id = S(cuerpo, "StockProductoId").Trim();
            if (id == "") return Error("El codigo del producto es obligatorio.");
            if (V(cuerpo, "UnidadId") != null && !Filas("Unidades").Any(u => I(u, "UnidadId") == I(cuerpo, "UnidadId")))
                return Error("No existe la unidad " + S(cuerpo, "UnidadId"));
            var fila = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), id));
            if (nuevo && fila != null) return Error("Ya existe el producto " + id);
            if (!nuevo && fila == null) return Error("No existe el producto " + id);
            if (fila == null) T("Productos").Add(fila = new JObject { ["Stock"] = 0m, ["PrecioMayorista"] = 0m, ["PrecioEspecial"] = 0m, ["PrecioOtros"] = 0m, ["SustanciaControlada"] = false });
            Mezclar(fila, cuerpo);
            Poner(fila, "StockProductoId", id);
            return Uno("StockProductoDto", fila);
        }

        /// <summary>A product as the invoice forms list it: prices (client price as PrecioEspecial) and stock.</summary>
        private JObject ProductoConPrecio(JObject x, string clienteId)
        {
            var especial = M(x, "PrecioEspecial");
            if (clienteId != "")
            {
                var pc = Filas("PreciosCliente").FirstOrDefault(c => Igual(S(c, "ClienteId"), clienteId) && Igual(S(c, "StockProductoId"), S(x, "StockProductoId")));
                if (pc != null) especial = M(pc, "Precio");
            }
            var h = Homologacion(S(x, "StockProductoId"));
            return new JObject
            {
                ["Codigo"] = S(x, "StockProductoId"),
                ["Nombre"] = S(x, "Nombre"),
                ["Unidad"] = NombreUnidad(I(x, "UnidadId")),
                ["PrecioStandard"] = M(x, "Precio"),
                ["PrecioMayorista"] = M(x, "PrecioMayorista"),
                ["PrecioEspecial"] = especial,
                ["PrecioOtros"] = M(x, "PrecioOtros"),
                ["Stock"] = M(x, "Stock"),
                ["Cantidad"] = M(x, "Stock"),
                ["StockClaseId"] = I(x, "StockClaseId"),
                ["CodigoActividad"] = h == null ? "" : S(h, "CodigoActividadId"),
                ["CodigoIdSin"] = h == null ? "" : S(h, "ProductoIdSin")
            };
        }
        #endregion

        #region Homologations
        private Respuesta ConsultaHomologacion(Pet p)
        {
            // Products that can be invoiced: active and homologated; substances apart.
            IEnumerable<JObject> Vendibles(bool sustancia) => Filas("Productos")
                .Where(x => (!p.Activo || B(x, "Activo")) && B(x, "SustanciaControlada") == sustancia && Homologacion(S(x, "StockProductoId")) != null);
            JObject Vendible(string codigo, bool sustancia) => Vendibles(sustancia).FirstOrDefault(x => Igual(S(x, "StockProductoId"), codigo));
            IEnumerable<JObject> Ayuda(bool sustancia) => Vendibles(sustancia).Select(x => new JObject { ["Codigo"] = S(x, "StockProductoId"), ["Nombre"] = S(x, "Nombre") });
            switch (p.Op)
            {
                case 7:
                    return Lista("HomologacionMostrarDatosDto", Filas("Homologaciones").Where(h => !p.Activo || B(h, "Activo")).Select(VistaHomologacion));
                case 8: return Lista("StockProductosPrecioDto", Vendibles(false).Select(x => ProductoConPrecio(x, "")));
                case 15: return Lista("StockProductosPrecioDto", Vendibles(true).Select(x => ProductoConPrecio(x, "")));
                case 9:
                case 16:
                    {
                        var x = Vendible(p.Q, p.Op == 16);
                        return x == null ? Error("No existe el producto " + p.Q + " o no esta homologado.") : Lista("StockProductosPrecioDto", new[] { ProductoConPrecio(x, "") });
                    }
                case 11: return Lista("StockProductosPrecioDto", Vendibles(false).Select(x => ProductoConPrecio(x, p.Q)));
                case 13: return Lista("StockProductosPrecioDto", Vendibles(true).Select(x => ProductoConPrecio(x, p.Q)));
                case 12:
                case 14:
                    {
                        var x = Vendible(p.Parte(0), p.Op == 14);
                        return x == null ? Error("No existe el producto " + p.Parte(0) + " o no esta homologado.") : Lista("StockProductosPrecioDto", new[] { ProductoConPrecio(x, p.Parte(1)) });
                    }
                case 10: return Lista("AyudaBusquedaDto", Ayuda(false));
                case 17: return Lista("AyudaBusquedaDto", Ayuda(true));
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private JObject VistaHomologacion(JObject h)
        {
            var codigo = S(h, "ProductoId");
            var prod = Filas("Productos").FirstOrDefault(x => Igual(S(x, "StockProductoId"), codigo));
            var serv = Filas("ServiciosBoletaje").FirstOrDefault(x => Igual(S(x, "ServicioId"), codigo));
            var baseFila = prod ?? serv ?? new JObject();
            var u = Filas("Unidades").FirstOrDefault(x => I(x, "UnidadId") == I(baseFila, "UnidadId")) ?? new JObject();
            var sin = Filas("CatalogoProductosServicios").FirstOrDefault(c => Igual(S(c, "CodigoProducto"), S(h, "ProductoIdSin")) && Igual(S(c, "CodigoActividad"), S(h, "CodigoActividadId")));
            return new JObject
            {
                ["CodigoActividad"] = S(h, "CodigoActividadId"),
                ["CodigoIdSin"] = S(h, "ProductoIdSin"),
                ["DescripcionSin"] = sin == null ? "" : S(sin, "DescripcionProducto"),
                ["CodigoId"] = codigo,
                ["Descripcion"] = S(baseFila, "Nombre"),
                ["UnidadId"] = I(baseFila, "UnidadId"),
                ["Unidad"] = S(u, "Nombre"),
                ["UnidadIdSin"] = I(u, "UnidadIdSin"),
                ["UnidadSin"] = DescripcionCatalogo(16, S(u, "UnidadIdSin"))
            };
        }

        /// <summary>
        /// HomologacionProductos sends the whole list of one economic activity: that activity's
        /// homologations become exactly the list sent (a product left out is no longer homologated).
        /// </summary>
        private Respuesta GrabarHomologaciones(Pet p)
        {
            var lista = (V(p.Obj, "Sfe_HomologacionProductosDto") as JArray ?? p.Arr).OfType<JObject>().ToList();
            foreach (var h in lista)
            {
                var codigo = S(h, "ProductoId");
                if (!Filas("Productos").Any(x => Igual(S(x, "StockProductoId"), codigo)) && !Filas("ServiciosBoletaje").Any(x => Igual(S(x, "ServicioId"), codigo)))
                    return Error("No existe el producto " + codigo);
                if (S(h, "ProductoIdSin") == "" || S(h, "CodigoActividadId") == "") return Error("Falta el producto SIN o la actividad del producto " + codigo);
            }
            foreach (var actividad in lista.Select(h => S(h, "CodigoActividadId")).Distinct().ToList())
                foreach (var viejo in Filas("Homologaciones").Where(h => Igual(S(h, "CodigoActividadId"), actividad)).ToList()) viejo.Remove();
            foreach (var h in lista)
            {
                foreach (var viejo in Filas("Homologaciones").Where(x => Igual(S(x, "ProductoId"), S(h, "ProductoId"))).ToList()) viejo.Remove();
                T("Homologaciones").Add(new JObject
                {
                    ["CodigoActividadId"] = S(h, "CodigoActividadId"),
                    ["ProductoIdSin"] = S(h, "ProductoIdSin"),
                    ["ProductoId"] = S(h, "ProductoId"),
                    ["Activo"] = V(h, "Activo") == null || B(h, "Activo")
                });
            }
            return Uno("Sfe_HomologaProductos", new JObject { ["Sfe_HomologacionProductosDto"] = new JArray(lista) });
        }
        #endregion

        #region Clients
        private Respuesta ConsultaClientes(Pet p)
        {
            var clientes = Filas("Clientes").Where(x => !p.Activo || B(x, "Activo"));
            switch (p.Op)
            {
                case 1: return Lista("ClienteDto", clientes.Where(x => Igual(S(x, "ClienteId"), p.Q)), "No existe el cliente " + p.Q);
                case 7: return Lista("AyudaBusquedaDto", clientes.Select(x => new JObject { ["Codigo"] = S(x, "ClienteId"), ["Nombre"] = S(x, "Nombre") }));
                case 10: return Lista("ClientesNroDocumentoDto", Filas("ClientesNroDocumento").Where(x => Igual(S(x, "NroDocumento"), p.Q)), "No existe el documento " + p.Q);
                case 11: return Lista("ClienteSytatiaDto", Filas("ClientesSytatia").Where(x => !p.Activo || B(x, "Activo")));
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private Respuesta GrabarNroDocumento(JObject cuerpo)
        {
            var nro = S(cuerpo, "NroDocumento").Trim();
            if (nro == "") return Error("El numero de documento es obligatorio.");
            var fila = Filas("ClientesNroDocumento").FirstOrDefault(x => Igual(S(x, "NroDocumento"), nro));
            if (fila == null) T("ClientesNroDocumento").Add(fila = new JObject());
            Mezclar(fila, cuerpo);
            Poner(fila, "NroDocumento", nro);
            return Uno("ClientesNroDocumentoDto", fila);
        }
        #endregion
    }
}
