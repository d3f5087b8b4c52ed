// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// Cashiers: enabling (one desk a day per user; refused while a desk of an earlier day is not closed)
// and the queries of HabilitacionCajero, Login, Facturar and the reports. Desks are closed outside
// this program (the seed holds a closed desk of yesterday and an open one of today).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private void RegistrarCajeros()
        {
            R("GET api/Cajeros/{op}/{activo}/{*q}", ConsultaCajeros);
            R("POST api/Cajeros", HabilitarCajero);
        }

        private DateTime FechaCaja(JObject c) => F(c, "Fecha").Date;

        private JObject VistaCajero(JObject c)
        {
            var v = (JObject)c.DeepClone();
            var u = Filas("Usuarios").FirstOrDefault(x => Igual(S(x, "UsuarioId"), S(c, "UsuarioId")));
            v["Nombre"] = u == null ? S(c, "UsuarioId") : S(u, "Nombre");
            v["Codigo"] = S(c, "UsuarioId");
            v["Turno"] = Filas("Turnos").Where(t => I(t, "TurnoId") == I(c, "TurnoId")).Select(t => S(t, "Nombre")).FirstOrDefault() ?? "";
            v["PuntoVenta"] = Filas("PuntosVenta").Where(t => I(t, "PuntoVentaId") == I(c, "PuntoVentaId")).Select(t => S(t, "Nombre")).FirstOrDefault() ?? "";
            return v;
        }

        private IEnumerable<JObject> CajasAbiertasHoy(string usuarioId) =>
            Filas("Cajeros").Where(c => !B(c, "Cerrado") && B(c, "Activo") && FechaCaja(c) == DateTime.Today
                && (usuarioId == "" || Igual(S(c, "UsuarioId"), usuarioId)));

        private Respuesta ConsultaCajeros(Pet p)
        {
            switch (p.Op)
            {
                case 4:
                    // Today's open desk of one user (Login, Facturar...), or every open desk of today.
                    return Lista("CajeroHabilitadoDto", CajasAbiertasHoy(p.Q).Select(VistaCajero),
                        p.Q == "" ? null : "El usuario " + p.Q + " no esta habilitado como cajero hoy.");
                case 5:
                    return Lista("AyudaBusquedaDto", Filas("Usuarios").Where(u => B(u, "Activo"))
                        .Select(u => new JObject { ["Codigo"] = S(u, "UsuarioId"), ["Nombre"] = S(u, "Nombre") }));
                case 7:
                    {
                        // Desks of earlier days still open. HabilitacionCajero blocks on any non-null list,
                        // so "none" is Success 0 with a null list.
                        var fecha = Fecha(p.Q)?.Date ?? DateTime.Today;
                        var abiertas = Filas("Cajeros").Where(c => !B(c, "Cerrado") && FechaCaja(c) < fecha).Select(c => new JObject
                        {
                            ["NroHabilitacionCajero"] = I(c, "NroHabilitacionCajero"),
                            ["Codigo"] = S(c, "UsuarioId"),
                            ["Nombre"] = S(VistaCajero(c), "Nombre"),
                            ["Fecha"] = Dia(FechaCaja(c))
                        }).ToList();
                        return abiertas.Count == 0 ? Ok(null) : Lista("CajerosSinCierreDto", abiertas);
                    }
                case 9:
                    return Lista("AyudaBusquedaDto", Filas("Usuarios").Where(u => Igual(S(u, "UsuarioId"), p.Q))
                        .Select(u => new JObject { ["Codigo"] = S(u, "UsuarioId"), ["Nombre"] = S(u, "Nombre") }), "No existe el usuario " + p.Q);
                case 10:
                    {
                        var fecha = Fecha(p.Parte(0))?.Date ?? DateTime.Today;
                        var suc = p.Parte(1);
                        return Lista("CajeroHabilitadoDto", Filas("Cajeros").Where(c => FechaCaja(c) == fecha && (suc == "" || suc == "0" || Igual(S(c, "SucursalId"), suc)))
                            .Select(VistaCajero));
                    }
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private Respuesta HabilitarCajero(Pet p)
        {
            var c = p.Obj;
            var usuario = S(c, "UsuarioId").Trim();
            if (!Filas("Usuarios").Any(u => Igual(S(u, "UsuarioId"), usuario) && B(u, "Activo"))) return Error("No existe el usuario " + usuario + " o esta inactivo.");
            if (!Filas("Turnos").Any(t => I(t, "TurnoId") == I(c, "TurnoId"))) return Error("No existe el turno " + S(c, "TurnoId"));
            if (!Filas("PuntosVenta").Any(t => I(t, "PuntoVentaId") == I(c, "PuntoVentaId"))) return Error("No existe el punto de venta " + S(c, "PuntoVentaId"));
            var fecha = Fecha(S(c, "Fecha"))?.Date ?? DateTime.Today;
            var pendiente = Filas("Cajeros").FirstOrDefault(x => !B(x, "Cerrado") && FechaCaja(x) < fecha);
            if (pendiente != null)
                return Error("Cierre las cajas para poder habilitar nuevos cajeros: caja " + S(pendiente, "NroHabilitacionCajero") + " del " + FechaCaja(pendiente).ToString("dd/MM/yyyy") + " sin cierre.");
            if (Filas("Cajeros").Any(x => !B(x, "Cerrado") && FechaCaja(x) == fecha && Igual(S(x, "UsuarioId"), usuario)))
                return Error("El usuario " + usuario + " ya esta habilitado como cajero.");
            var fila = (JObject)Normalizar(c);
            Poner(fila, "NroHabilitacionCajero", SiguienteId(Filas("Cajeros"), "NroHabilitacionCajero"));
            Poner(fila, "Fecha", Dia(fecha));
            Poner(fila, "Cerrado", false);
            Poner(fila, "Activo", true);
            if (S(fila, "FechaHoraHabilitacion") == "") Poner(fila, "FechaHoraHabilitacion", Iso(DateTime.Now));
            T("Cajeros").Add(fila);
            return Uno("CajeroDto", fila);
        }
    }
}
