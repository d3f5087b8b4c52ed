// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// Users, sign-in and token, accesses, menu tree, profiles, SSIS packages, personnel, SPModifbd.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        /// <summary>Groups of SPModifbd scripts applied in this server's life (key: the guard block text).</summary>
        private readonly HashSet<string> _gruposAplicados = new HashSet<string>();
        private string _grupoEnCurso;

        private void RegistrarUsuarios()
        {
            R("POST api/Usuarios/Login", Login, publica: true);
            R("GET api/Usuarios/Busqueda/{activo}/{*q}", p => RawLista("UsuarioBusquedaDto",
                Filas("Usuarios").Where(u => (!p.Activo || B(u, "Activo")) && (Contiene(S(u, "Nombre"), p.Q) || Contiene(S(u, "UsuarioId"), p.Q)))
                    .Select(VistaUsuario)), raw: true);
            R("GET api/Usuarios/{op}/{activo}/{*q}", ConsultaUsuarios);
            R("GET api/Usuarios/{id}", p => RawLista("UsuarioDto", Filas("Usuarios").Where(u => Igual(S(u, "UsuarioId"), p["id"])).Select(VistaUsuario)), raw: true);
            R("POST api/Usuarios", p => GrabarUsuario(p.Obj, true));
            R("PUT api/Usuarios/UsuarioPerfil", p => GrabarUsuario(p.Obj, false));

            R("GET api/Perfiles/Perfil/{op}/{activo}/{*q}", p => Lista("PerfilesDto",
                Filas("Perfiles").Where(f => !p.Activo || B(f, "Activo"))
                    .Select(f => new JObject { ["PerfilId"] = I(f, "PerfilId"), ["Nombre"] = S(f, "Nombre"), ["Activo"] = B(f, "Activo") })));
            R("GET api/Perfiles/PaqueteSSIS/{op}/{activo}/{*q}", PaquetesSsis);

            R("GET api/ArbolOpciones/{*codigo}", p => Lista("MenuOpcionesDto", Descendientes(p["codigo"]).Where(n => B(n, "Activo")),
                "No existen opciones para el menu " + p["codigo"]));

            R("GET api/Personal/AyudaBusquedaNoSistema/{activo}/{*q}", p => RawLista("AyudaBusquedaDto",
                Filas("Personal").Where(x => (!p.Activo || B(x, "Activo")) && !Filas("Usuarios").Any(u => Igual(S(u, "UsuarioId"), S(x, "PersonalId")))
                    && Contiene(NombrePersonal(x), p.Q)).Select(x => new JObject { ["Codigo"] = S(x, "PersonalId"), ["Nombre"] = NombrePersonal(x) })), raw: true);
            R("GET api/Personal/{id}", p => RawLista("PersonalDto", Filas("Personal").Where(x => Igual(S(x, "PersonalId"), p["id"]))), raw: true);

            R("POST api/SPModifbd", SpModifbd, publica: true);
        }

        #region Sign-in
        private Respuesta Login(Pet p)
        {
            var id = S(p.Obj, "UsuarioId").Trim();
            var clave = S(p.Obj, "Password");
            var u = Filas("Usuarios").FirstOrDefault(x => Igual(S(x, "UsuarioId"), id));
            if (u == null || S(u, "Password") != clave) return Error("Usuario o contraseña incorrectos.");
            if (!B(u, "Activo")) return Error("El usuario " + id + " esta inactivo.");
            var logueado = new JObject
            {
                ["UsuarioId"] = S(u, "UsuarioId"),
                ["Nombre"] = S(u, "Nombre"),
                ["SucursalId"] = I(u, "SucursalId"),
                ["PerfilId"] = I(u, "PerfilId"),
                ["Token"] = NuevoToken()
            };
            return Lista("UsuarioLogueadoDto", new[] { logueado });
        }

        /// <summary>Accesses of a user: its profile's option codes ("*" = every option of the menu tree).</summary>
        private IEnumerable<JObject> Accesos(string usuarioId)
        {
            var u = Filas("Usuarios").FirstOrDefault(x => Igual(S(x, "UsuarioId"), usuarioId));
            if (u == null) yield break;
            var perfil = Filas("Perfiles").FirstOrDefault(x => I(x, "PerfilId") == I(u, "PerfilId") && B(x, "Activo"));
            if (perfil == null) yield break;
            var acc = V(perfil, "Accesos");
            var todos = acc != null && acc.Type == JTokenType.String && (string)acc == "*";
            var codigos = acc is JArray a ? new HashSet<string>(a.Select(c => c.ToString())) : new HashSet<string>();
            foreach (var n in Filas("ArbolOpciones").Where(n => B(n, "Activo") && (todos || codigos.Contains(S(n, "CodigoHijo")))))
                yield return new JObject
                {
                    ["PerfilId"] = I(perfil, "PerfilId"),
                    ["CodigoAcceso"] = S(n, "CodigoHijo"),
                    ["Nombre"] = S(n, "Nombre"),
                    ["Evento"] = S(n, "Evento")
                };
        }

        /// <summary>Every node below a root of the menu tree (SubMenu builds the tree from the whole list).</summary>
        private List<JObject> Descendientes(string padre)
        {
            var res = new List<JObject>();
            var pendientes = new Queue<string>(new[] { padre });
            while (pendientes.Count > 0)
            {
                var c = pendientes.Dequeue();
                foreach (var n in Filas("ArbolOpciones").Where(n => Igual(S(n, "CodigoPadre"), c)))
                {
                    res.Add(n);
                    pendientes.Enqueue(S(n, "CodigoHijo"));
                }
            }
            return res;
        }
        #endregion

        #region Users
        private JObject VistaUsuario(JObject u)
        {
            var v = (JObject)u.DeepClone();
            var suc = Filas("Sucursales").FirstOrDefault(s => I(s, "SucursalId") == I(u, "SucursalId"));
            var per = Filas("Perfiles").FirstOrDefault(s => I(s, "PerfilId") == I(u, "PerfilId"));
            v["Sucursal"] = suc == null ? "-- Todos --" : S(suc, "Nombre");
            v["Perfil"] = per == null ? "-- Ninguno --" : S(per, "Nombre");
            v["Codigo"] = S(u, "UsuarioId");
            return v;
        }

        /// <summary>Option 3 (Login): the user's accesses.</summary>
        private Respuesta ConsultaUsuarios(Pet p) => p.Op != 3 ? Error("Opcion no valida: " + p.Op)
            : Lista("AccesosUsuarioDto", Accesos(p.Q), "El usuario " + p.Q + " no tiene accesos asignados.");

        private Respuesta GrabarUsuario(JObject cuerpo, bool nuevo)
        {
            var id = S(cuerpo, "UsuarioId").Trim();
            if (id == "") return Error("El codigo de usuario es obligatorio.");
            var u = Filas("Usuarios").FirstOrDefault(x => Igual(S(x, "UsuarioId"), id));
            if (nuevo)
            {
                if (u != null) return Error("El usuario " + id + " ya existe.");
                if (!Filas("Personal").Any(x => Igual(S(x, "PersonalId"), id))) return Error("El codigo " + id + " no es personal de la empresa.");
                u = new JObject { ["UsuarioId"] = id };
                T("Usuarios").Add(u);
            }
            else if (u == null) return Error("No existe el usuario " + id);
            var clave = S(cuerpo, "Password");
            foreach (var campo in new[] { "Nombre", "Activo", "SucursalId", "PerfilId", "FechaRegistro" })
                if (V(cuerpo, campo) != null) Poner(u, campo, V(cuerpo, campo).DeepClone());
            // The form sends the password typed, or "NoModificar"; it is kept as Login will send it.
            if (clave != "" && clave != "NoModificar") Poner(u, "Password", Cifrar(clave));
            return Uno("UsuarioDto", VistaUsuario(u));
        }

        /// <summary>
        /// The password as the program's Herramientas.Seguridad.Encrypt gives it (Login sends it so, the
        /// user form sends it plain): AES-256-CBC, PKCS7, the same fixed key and IV, Base64.
        /// </summary>
        private static string Cifrar(string clave)
        {
            using (var aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = Encoding.ASCII.GetBytes("SollaNix-Seguridad-Clave-AES-256");
                aes.IV = Encoding.ASCII.GetBytes("SollaNix-IV-2024");
                using (var cifrador = aes.CreateEncryptor())
                {
                    var datos = Encoding.UTF8.GetBytes(clave);
                    return Convert.ToBase64String(cifrador.TransformFinalBlock(datos, 0, datos.Length));
                }
            }
        }

        private static string NombrePersonal(JObject x) =>
            string.Join(" ", new[] { S(x, "Nombre"), S(x, "Paterno"), S(x, "Materno") }.Where(s => s != ""));
        #endregion

        #region SSIS packages
        private Respuesta PaquetesSsis(Pet p)
        {
            var paquetes = Filas("Paquetes").Where(x => !p.Activo || B(x, "Activo"));
            switch (p.Op)
            {
                case 1: return Lista("PaqueteDto", paquetes);
                case 2:
                    var paq = Filas("Paquetes").FirstOrDefault(x => Igual(S(x, "PaqueteId"), p.Q));
                    if (paq == null) return Error("No existe el paquete " + p.Q);
                    if (!B(paq, "Activo")) return Error("El paquete " + S(paq, "Nombre") + " esta inactivo.");
                    var inicio = DateTime.Now;
                    var corrida = new JObject
                    {
                        ["EjecucionId"] = SiguienteId(Filas("EjecucionesPaquetes"), "EjecucionId"),
                        ["PaqueteId"] = I(paq, "PaqueteId"),
                        ["Nombre"] = S(paq, "Nombre"),
                        ["ScriptEjecucion"] = S(paq, "ScriptEjecucion"),
                        ["Servidor"] = S(paq, "Servidor"),
                        ["FechaHoraInicio"] = Iso(inicio),
                        ["FechaHoraFin"] = Iso(DateTime.Now),
                        ["Resultado"] = "Concluido"
                    };
                    T("EjecucionesPaquetes").Add(corrida);
                    Poner(paq, "UltimaEjecucion", Iso(inicio));
                    return Ok(corrida);
                default: return Error("Opcion no valida: " + p.Op);
            }
        }
        #endregion

        #region SPModifbd
        /// <summary>
        /// Keeps every script block. Option 2 blocks are scalar queries: the guard of a group (block
        /// "ARREGLO 1") answers 1 when that group was already applied in this server's life, else 0; the
        /// group counts as applied once its procedure block (option 3) arrives. Other blocks answer 0.
        /// </summary>
        private Respuesta SpModifbd(Pet p)
        {
            var texto = S(p.Obj, "Texto");
            var opcion = I(p.Obj, "OpcionId");
            T("ScriptsSql").Add(new JObject
            {
                ["OpcionId"] = opcion,
                ["Tipo"] = S(p.Obj, "Tipo"),
                ["Texto"] = texto,
                ["FechaHora"] = Iso(DateTime.Now)
            });
            int resultado = 0;
            var clave = texto.Replace("\r", "").Trim();
            if (opcion == 2 && clave.Contains("INICIO ARREGLO 1*/"))
            {
                if (_gruposAplicados.Contains(clave)) { resultado = 1; _grupoEnCurso = null; }
                else _grupoEnCurso = clave;
            }
            else if (opcion == 3 && _grupoEnCurso != null)
            {
                _gruposAplicados.Add(_grupoEnCurso);
                _grupoEnCurso = null;
            }
            return Ok(resultado.ToString());
        }
        #endregion
    }
}
