// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// E-invoicing records kept by the main API: the tax system (Sfe_SistemasImpuestosInternos), its SIAT
// token (Sfe_TokenSistemas), the digital signature, and the CUIS and CUFD codes the program obtains
// from the gateway: stored, listed, checked for validity (expired ones are deactivated), and the
// invoice number reserved on the active CUFD (PUT api/Sfe_Cufd/5).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private void RegistrarSfe()
        {
            R("GET api/Sfe_SistemasImpuestosInternos/{op}/{activo}/{*q}", p => Lista("SistemasImpuestosInternosDto",
                Filas("SistemasImpuestosInternos").Where(s => (p.Q == "" || Igual(S(s, "SistemaId"), p.Q)) && (!p.Activo || B(s, "Activo"))),
                "No existe el sistema " + p.Q));

            R("GET api/Sfe_TokenSistemas/{op}/{activo}/{*q}", ConsultaTokens);
            R("PUT api/Sfe_TokenSistemas/3", p =>
            {
                // Deactivates the expired tokens of the system; answers the token sent, as it now stands.
                var sistema = I(p.Obj, "SistemaId");
                foreach (var t in Filas("TokensSistema").Where(t => (sistema == 0 || I(t, "SistemaId") == sistema) && B(t, "Activo") && F(t, "FechaExpiracion") <= DateTime.Now))
                    Poner(t, "Activo", false);
                var fila = Filas("TokensSistema").FirstOrDefault(t => I(t, "TokenId") == I(p.Obj, "TokenId") || (S(p.Obj, "Token") != "" && S(t, "Token") == S(p.Obj, "Token")));
                return fila == null ? Error("No existe el token " + S(p.Obj, "TokenId")) : Uno("Sfe_TokenSistemaDto", fila);
            });

            R("GET api/Sfe_FirmaDigital/{op}/{activo}/{*q}", p =>
            {
                var firmas = Filas("FirmasDigitales").Where(f => !p.Activo || (B(f, "Activo") && F(f, "FechaExpiracion") > DateTime.Now))
                    .OrderByDescending(f => F(f, "FechaExpiracion"));
                // Option 1 (the async client, Login): the signature in force of a system.
                return p.Op != 1 ? Error("Opcion no valida: " + p.Op)
                    : Lista("Sfe_FirmaDigitalDto", firmas.Where(f => Igual(S(f, "SistemaId"), p.Q)), "No existe firma digital vigente del sistema " + p.Q);
            });

            R("GET api/Sfe_Cuis/{op}/{activo}/{*q}", ConsultaCuis);
            R("POST api/Sfe_Cuis", GrabarCuis);
            R("PUT api/Sfe_Cuis/3", p => DepurarCuis(p.Obj));

            R("GET api/Sfe_Cufd/{op}/{activo}/{*q}", ConsultaCufd);
            R("POST api/Sfe_Cufd", GrabarCufd);
            R("PUT api/Sfe_Cufd/{op}", ActualizarCufd);
        }

        #region Token
        private static bool Vigente(JObject f, string campo) => B(f, "Activo") && F(f, campo) > DateTime.Now;

        private Respuesta ConsultaTokens(Pet p)
        {
            var tokens = Filas("TokensSistema").Where(t => !p.Activo || Vigente(t, "FechaExpiracion")).OrderByDescending(t => F(t, "FechaExpiracion"));
            return p.Op != 3 ? Error("Opcion no valida: " + p.Op)
                : Lista("Sfe_TokenSistemaDto", tokens.Where(t => Igual(S(t, "SistemaId"), p.Q)), "No existe token vigente para el sistema " + p.Q);
        }
        #endregion

        #region CUIS
        private void VencerCuis()
        {
            foreach (var c in Filas("Cuis").Where(c => B(c, "Activo") && F(c, "FechaVigencia") <= DateTime.Now)) Poner(c, "Activo", false);
        }

        private Respuesta ConsultaCuis(Pet p)
        {
            VencerCuis();
            var cuis = Filas("Cuis").Where(c => !p.Activo || B(c, "Activo")).OrderByDescending(c => F(c, "FechaVigencia")).ThenByDescending(c => I(c, "CuisId"));
            switch (p.Op)
            {
                case 2: return Lista("Sfe_CuisDto", cuis.Where(c => Igual(S(c, "SistemaId"), p.Q)), "No existe CUIS vigente para el sistema " + p.Q);
                case 4: return Lista("Sfe_CuisDto", cuis.Where(c => Igual(S(c, "SucursalId"), p.Q)), "No existe CUIS vigente para la sucursal " + p.Q);
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private Respuesta GrabarCuis(Pet p)
        {
            var codigo = S(p.Obj, "CodigoCuis").Trim();
            // DesactivaCuisAsync posts an empty DTO: it only retires the expired codes.
            if (codigo == "") { VencerCuis(); return Uno("Sfe_CuisDto", new JObject()); }
            var vigencia = Fecha(S(p.Obj, "FechaVigencia"));
            if (vigencia == null || vigencia <= DateTime.Now) return Error("La fecha de vigencia del CUIS " + codigo + " no es valida.");
            var fila = Filas("Cuis").FirstOrDefault(c => Igual(S(c, "CodigoCuis"), codigo));
            if (fila == null)
            {
                fila = (JObject)Normalizar(p.Obj);
                Poner(fila, "CuisId", SiguienteId(Filas("Cuis"), "CuisId"));
                Poner(fila, "FechaRegistro", Iso(DateTime.Now));
                T("Cuis").Add(fila);
            }
            else Mezclar(fila, p.Obj);
            Poner(fila, "CodigoCuis", codigo);
            Poner(fila, "FechaVigencia", Iso(vigencia.Value));
            Poner(fila, "Activo", true);
            // One CUIS in force per branch and point of sale.
            foreach (var otro in Filas("Cuis").Where(c => c != fila && B(c, "Activo") && I(c, "SucursalId") == I(fila, "SucursalId") && I(c, "PuntoVentaId") == I(fila, "PuntoVentaId")))
                Poner(otro, "Activo", false);
            return Uno("Sfe_CuisDto", fila);
        }

        /// <summary>PUT /3 with the current CUIS: the others of its system and branch, and the expired ones, are deactivated.</summary>
        private Respuesta DepurarCuis(JObject actual)
        {
            VencerCuis();
            var fila = Filas("Cuis").FirstOrDefault(c => I(c, "CuisId") == I(actual, "CuisId") && I(actual, "CuisId") > 0)
                       ?? Filas("Cuis").FirstOrDefault(c => S(actual, "CodigoCuis") != "" && Igual(S(c, "CodigoCuis"), S(actual, "CodigoCuis")));
            if (fila == null) return Error("No existe el CUIS " + S(actual, "CuisId"));
            foreach (var otro in Filas("Cuis").Where(c => c != fila && B(c, "Activo") && I(c, "SistemaId") == I(fila, "SistemaId") && I(c, "SucursalId") == I(fila, "SucursalId")))
                Poner(otro, "Activo", false);
            return Uno("Sfe_CuisDto", fila);
        }
        #endregion

        #region CUFD
        private void VencerCufd()
        {
            foreach (var c in Filas("Cufd").Where(c => B(c, "Activo") && F(c, "FechaVigencia") <= DateTime.Now)) Poner(c, "Activo", false);
        }

        private JObject CufdActivo(int sucursal) =>
            Filas("Cufd").Where(c => B(c, "Activo") && F(c, "FechaVigencia") > DateTime.Now && I(c, "SucursalId") == sucursal)
                .OrderByDescending(c => I(c, "CufdId")).FirstOrDefault();

        private Respuesta ConsultaCufd(Pet p)
        {
            VencerCufd();
            var cufds = Filas("Cufd").OrderByDescending(c => I(c, "CufdId"));
            switch (p.Op)
            {
                case 3:
                    {
                        var activo = int.TryParse(p.Q, out var suc) ? CufdActivo(suc) : null;
                        return activo == null ? Error("No existe CUFD activo para la sucursal " + p.Q) : Lista("Sfe_CufdDto", new[] { activo });
                    }
                case 4:
                    {
                        var dia = Fecha(p.Parte(0))?.Date;
                        return Lista("Sfe_CufdDto", cufds.Where(c => Igual(S(c, "SucursalId"), p.Parte(1)) && (dia == null || F(c, "Fecha").Date == dia)),
                            "No existe CUFD para la fecha " + p.Parte(0));
                    }
                case 8:
                    {
                        // The CUFD in force at a past moment (contingency); none = Success 0 with Data null.
                        var momento = Fecha(p.Parte(0));
                        var c = momento == null ? null : cufds.FirstOrDefault(x => Igual(S(x, "SucursalId"), p.Parte(1))
                            && RegistroCufd(x) <= momento && F(x, "FechaVigencia") >= momento);
                        return c == null ? new Respuesta(200, Sobre(0, null, "")) : Lista("Sfe_CufdDto", new[] { c });
                    }
                default: return Error("Opcion no valida: " + p.Op);
            }
        }

        private static DateTime RegistroCufd(JObject c) => Fecha(S(c, "FechaRegistro")) ?? F(c, "Fecha");

        private Respuesta GrabarCufd(Pet p)
        {
            var codigo = S(p.Obj, "CodigoCufd").Trim();
            if (codigo == "") return Error("El codigo CUFD es obligatorio.");
            var vigencia = Fecha(S(p.Obj, "FechaVigencia"));
            if (vigencia == null || vigencia <= DateTime.Now) return Error("La fecha de vigencia del CUFD no es valida.");
            var sucursal = I(p.Obj, "SucursalId");
            if (!Filas("Sucursales").Any(s => I(s, "SucursalId") == sucursal)) return Error("No existe la sucursal " + sucursal);
            if (!Filas("Cuis").Any(c => I(c, "CuisId") == I(p.Obj, "CuisId") && B(c, "Activo"))) return Error("El CUIS " + S(p.Obj, "CuisId") + " no existe o no esta vigente.");
            var fila = Filas("Cufd").FirstOrDefault(c => Igual(S(c, "CodigoCufd"), codigo));
            if (fila == null)
            {
                fila = (JObject)Normalizar(p.Obj);
                Poner(fila, "CufdId", SiguienteId(Filas("Cufd"), "CufdId"));
                T("Cufd").Add(fila);
            }
            else Mezclar(fila, p.Obj);
            Poner(fila, "FechaVigencia", Iso(vigencia.Value));
            if (S(fila, "FechaRegistro") == "") Poner(fila, "FechaRegistro", Iso(DateTime.Now));
            if (S(fila, "Fecha") == "") Poner(fila, "Fecha", Dia(DateTime.Today));
            Poner(fila, "Activo", true);
            Poner(fila, "NroFacturaActual", UltimoNumero(sucursal));
            foreach (var otro in Filas("Cufd").Where(c => c != fila && B(c, "Activo") && I(c, "SucursalId") == sucursal)) Poner(otro, "Activo", false);
            return Uno("Sfe_CufdDto", fila);
        }

        /// <summary>Last invoice number issued in a branch (numbers run on across CUFDs).</summary>
        private int UltimoNumero(int sucursal)
        {
            var cont = Filas("Contadores").FirstOrDefault(c => I(c, "SucursalId") == sucursal);
            // Contingency invoices carry the numbers of their CAFC, not of this counter.
            var enFacturas = Filas("Facturas").Where(f => I(f, "SucursalId") == sucursal && S(O(V(f, "Cabecera")), "cafc") == "")
                .Select(f => I(f, "NumeroFactura")).DefaultIfEmpty(0).Max();
            return Math.Max(cont == null ? 0 : I(cont, "NroFactura"), enFacturas);
        }

        private Respuesta ActualizarCufd(Pet p)
        {
            VencerCufd();
            var sucursal = I(p.Obj, "SucursalId");
            if (sucursal == 0) sucursal = SucursalPorDefecto;
            switch (p.Op)
            {
                case 3:
                    {
                        // Validity check: expired codes are now inactive; the answer is the active one, or an empty record.
                        var activo = CufdActivo(sucursal);
                        return Uno("Sfe_CufdDto", activo ?? new JObject());
                    }
                case 5:
                    {
                        var activo = (I(p.Obj, "CufdId") > 0 ? Filas("Cufd").FirstOrDefault(c => I(c, "CufdId") == I(p.Obj, "CufdId") && B(c, "Activo")) : null)
                                     ?? CufdActivo(sucursal);
                        if (activo == null) return Error("No existe Cufd activo active el mismo en la opcion Obtener Cufd.");
                        var suc = I(activo, "SucursalId");
                        var siguiente = UltimoNumero(suc) + 1;
                        var cont = Filas("Contadores").FirstOrDefault(c => I(c, "SucursalId") == suc);
                        if (cont == null) T("Contadores").Add(cont = new JObject { ["SucursalId"] = suc });
                        Poner(cont, "NroFactura", siguiente);
                        Poner(activo, "NroFacturaActual", siguiente);
                        return Uno("Sfe_CufdDto", activo);
                    }
                default: return Error("Opcion no valida: " + p.Op);
            }
        }
        #endregion
    }
}
