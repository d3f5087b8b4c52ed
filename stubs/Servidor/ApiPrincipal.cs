// Server replacement for SollaNix's main Web API (a stand-in written from the client's calls).
// This file holds the router, the envelope rules, the token check, the in-memory store loaded from
// semilla.json and small JSON helpers. The routes live in the Api*.cs files (one partial class).
//
// Rules kept here (see shared/notes/api-spec.md §1):
// * only HTTP 200 is success; envelope {Success, Data, MensajeError}, Data = JSON text of the payload;
//   Success 0 = OK; "not found" = Success 1 with a message;
// * RAW routes answer the bare JSON; api/Catalogos GET answers an array holding one envelope;
// * bodies are read case-insensitively (camelCase from System.Text.Json, PascalCase from Newtonsoft);
// * path values may come %-encoded; the last segment may be empty;
// * every route but POST api/Usuarios/Login and POST api/SPModifbd needs "Authorization: [Bearer ]<token>"
//   with a token issued by Login, else 401.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class ApiPrincipal
    {
        private readonly JObject _datos;
        private readonly object _cerrojo = new object();
        private readonly List<Ruta> _rutas = new List<Ruta>();
        private readonly HashSet<string> _tokens = new HashSet<string>();

        public ApiPrincipal(JObject semilla)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // The API works on its own copy; the gateway's part of the seed is left to the gateway.
            _datos = (JObject)Normalizar(semilla.DeepClone());
            _datos.Remove("Pasarela");
            FechasRelativas(_datos);
            RegistrarUsuarios();
            RegistrarConfig();
            RegistrarMaestros();
            RegistrarCajeros();
            RegistrarSustancias();
            RegistrarCatalogos();
            RegistrarSfe();
            RegistrarFacturas();
            RegistrarNotas();
        }

        #region Router
        private class Ruta
        {
            public string Metodo;
            public string[] Partes;
            public bool Raw;
            public bool Publica;
            public Func<Pet, Respuesta> Manejador;
        }

        /// <summary>Registers "METHOD pattern": literal segments, {name}, or a last {*name} taking the rest.</summary>
        private void R(string patron, Func<Pet, Respuesta> manejador, bool raw = false, bool publica = false)
        {
            var i = patron.IndexOf(' ');
            _rutas.Add(new Ruta
            {
                Metodo = patron.Substring(0, i),
                Partes = patron.Substring(i + 1).Split('/'),
                Raw = raw,
                Publica = publica,
                Manejador = manejador
            });
        }

        public Respuesta Atender(string metodo, string rutaConConsulta, string cuerpo, string autorizacion)
        {
            var ruta = rutaConConsulta.Split('?')[0];
            var segmentos = ruta.Split('/').Select(s => Uri.UnescapeDataString(s)).ToArray();
            foreach (var r in _rutas)
            {
                if (!string.Equals(r.Metodo, metodo, StringComparison.OrdinalIgnoreCase)) continue;
                var p = Coincide(r.Partes, segmentos);
                if (p == null) continue;
                if (!r.Publica && !Autorizado(autorizacion))
                    return new Respuesta(401, Respuesta.Mensaje("Authorization has been denied for this request."));
                var pet = new Pet { Metodo = metodo, P = p, Cuerpo = LeerCuerpo(cuerpo) };
                try
                {
                    lock (_cerrojo) return r.Manejador(pet);
                }
                catch (Exception ex)
                {
                    if (r.Raw) return new Respuesta(500, Respuesta.Mensaje(ex.Message));
                    return Error(ex.Message);
                }
            }
            return new Respuesta(404, Respuesta.Mensaje("No HTTP resource was found that matches the request URI '" + rutaConConsulta + "'."));
        }

        private static Dictionary<string, string> Coincide(string[] partes, string[] segmentos)
        {
            var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // "api/Usuarios/" and "api/Usuarios" name the same route when the pattern ends in a literal.
            if (segmentos.Length == partes.Length + 1 && segmentos[segmentos.Length - 1] == "" && !partes[partes.Length - 1].StartsWith("{"))
                segmentos = segmentos.Take(partes.Length).ToArray();
            for (int i = 0; i < partes.Length; i++)
            {
                var parte = partes[i];
                if (parte.StartsWith("{*"))
                {
                    if (segmentos.Length < i) return null;
                    p[parte.Substring(2, parte.Length - 3)] = string.Join("/", segmentos.Skip(i));
                    return p;
                }
                if (i >= segmentos.Length) return null;
                if (parte.StartsWith("{")) p[parte.Substring(1, parte.Length - 2)] = segmentos[i];
                else if (!string.Equals(parte, segmentos[i], StringComparison.OrdinalIgnoreCase)) return null;
            }
            return partes.Length == segmentos.Length ? p : null;
        }

        private static JToken LeerCuerpo(string cuerpo)
        {
            if (string.IsNullOrWhiteSpace(cuerpo)) return new JObject();
            try { return Normalizar(Json.Leer(cuerpo)); }
            catch (JsonException) { return new JObject(); }
        }
        #endregion

        #region Tokens
        private bool Autorizado(string cabecera)
        {
            var t = SinBearer(cabecera);
            return t.Length > 0 && _tokens.Contains(t);
        }

        private static string SinBearer(string cabecera)
        {
            var t = (cabecera ?? "").Trim();
            if (t.StartsWith("Bearer", StringComparison.OrdinalIgnoreCase)) t = t.Substring(6).Trim();
            return t;
        }

        private string NuevoToken()
        {
            var bytes = new byte[24];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            var t = BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
            _tokens.Add(t);
            return "Bearer " + t;
        }
        #endregion

        #region Answers
        private static string Texto(object datos) => datos is JToken j ? j.ToString(Formatting.None) : JsonConvert.SerializeObject(datos);

        private static string Sobre(int exito, string data, string mensaje) =>
            new JObject { ["Success"] = exito, ["Data"] = data, ["MensajeError"] = mensaje }.ToString(Formatting.None);

        /// <summary>Envelope Success 0 with the payload double-encoded in Data.</summary>
        private static Respuesta Ok(object datos) => new Respuesta(200, Sobre(0, Texto(datos), ""));

        /// <summary>Envelope Success 1: "not found" or refused, with the message the client shows.</summary>
        private static Respuesta Error(string mensaje) => new Respuesta(200, Sobre(1, null, mensaje));

        private static Respuesta Raw(object datos) => new Respuesta(200, Texto(datos));

        /// <summary>Envelope with the rows seen through the client's DTO; an empty list is "not found" when a message is given.</summary>
        private static Respuesta Lista(string dto, IEnumerable<JObject> filas, string siNoHay = null)
        {
            var arr = new JArray(filas.Select(f => (JToken)f.DeepClone()));
            if (arr.Count == 0 && siNoHay != null) return Error(siNoHay);
            return Ok(Proyectar(dto, arr));
        }

        private static Respuesta Uno(string dto, JObject fila) => Ok(Proyectar(dto, fila.DeepClone()));

        private static Respuesta RawLista(string dto, IEnumerable<JObject> filas) =>
            Raw(Proyectar(dto, new JArray(filas.Select(f => (JToken)f.DeepClone()))));
        #endregion

        #region DTO shapes
        private static readonly Assembly Modelos = typeof(Models.ResultadoDto).Assembly;
        private static readonly Dictionary<string, Type> TiposDto = new Dictionary<string, Type>();

        private static readonly JsonSerializer Lector = JsonSerializer.Create(new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Error = (s, e) => e.ErrorContext.Handled = true
        });

        private static Type TipoDto(string nombre)
        {
            lock (TiposDto)
            {
                if (!TiposDto.TryGetValue(nombre, out var t))
                    TiposDto[nombre] = t = Modelos.GetType("Models." + nombre);
                return t;
            }
        }

        /// <summary>
        /// Passes the rows through the program's own DTO class (Models) so the answer has exactly its
        /// members and names; when the class is not there the rows go out as stored.
        /// </summary>
        private static JToken Proyectar(string dto, JToken datos)
        {
            var t = dto == null ? null : TipoDto(dto);
            if (t == null) return datos;
            var tipo = datos is JArray ? typeof(List<>).MakeGenericType(t) : t;
            var obj = datos.ToObject(tipo, Lector);
            return JToken.FromObject(obj);
        }
        #endregion

        #region Store and field helpers
        private JArray T(string tabla)
        {
            if (!(_datos[tabla] is JArray a)) _datos[tabla] = a = new JArray();
            return a;
        }

        private IEnumerable<JObject> Filas(string tabla) => T(tabla).OfType<JObject>();

        private static int SiguienteId(IEnumerable<JObject> filas, string campo) =>
            filas.Select(f => I(f, campo)).DefaultIfEmpty(0).Max() + 1;

        /// <summary>Makes every property name start with a capital so stored rows have one spelling per field.</summary>
        private static JToken Normalizar(JToken t)
        {
            if (t is JObject o)
            {
                var n = new JObject();
                foreach (var p in o.Properties())
                {
                    var k = p.Name.Length > 0 && p.Name[0] != '_' ? char.ToUpperInvariant(p.Name[0]) + p.Name.Substring(1) : p.Name;
                    n[k] = Normalizar(p.Value);
                }
                return n;
            }
            if (t is JArray a) return new JArray(a.Select(Normalizar));
            return t.DeepClone();
        }

        /// <summary>Seed dates written "@hoy", "@hoy+N" or "@hoy-N" (days) become the server's date at start.</summary>
        private static void FechasRelativas(JToken t)
        {
            foreach (var v in ((JContainer)t).DescendantsAndSelf().OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
            {
                var txt = (string)v.Value;
                if (!txt.StartsWith("@hoy", StringComparison.OrdinalIgnoreCase)) continue;
                var dias = txt.Length > 4 && int.TryParse(txt.Substring(4), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var n) ? n : 0;
                var d = DateTime.Today.AddDays(dias);
                v.Value = dias > 0 ? Iso(d.AddHours(23).AddMinutes(59)) : Iso(d.AddHours(8));
            }
        }

        private static JObject O(JToken t) => t as JObject ?? new JObject();

        private static JToken V(JObject o, string k) => o?.GetValue(k, StringComparison.OrdinalIgnoreCase);

        private static bool Nulo(JToken v) => v == null || v.Type == JTokenType.Null || v.Type == JTokenType.Undefined;

        private static string S(JObject o, string k)
        {
            var v = V(o, k);
            if (Nulo(v)) return "";
            if (v.Type == JTokenType.Float) return v.Value<decimal>().ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(((JValue)v).Value, CultureInfo.InvariantCulture) ?? "";
        }

        private static long L(JObject o, string k) => long.TryParse(S(o, k), NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : (long)M(o, k);
        private static int I(JObject o, string k) => (int)L(o, k);
        private static decimal M(JObject o, string k) => decimal.TryParse(S(o, k), NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : 0m;
        private static bool B(JObject o, string k) { var s = S(o, k); return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1"; }

        private static DateTime F(JObject o, string k) => Fecha(S(o, k)) ?? DateTime.MinValue;

        /// <summary>Reads the dates the client sends: ISO ("yyyy-MM-dd[THH:mm:ss.fff]") or the usual day-first forms.</summary>
        private static DateTime? Fecha(string s)
        {
            s = (s ?? "").Trim();
            if (s.Length == 0) return null;
            string[] formatos = { "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyyMMdd",
                "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy H:mm:ss", "dd/MM/yyyy", "d/M/yyyy", "d/M/yyyy H:mm:ss", "dd-MM-yyyy", "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy" };
            if (DateTime.TryParseExact(s, formatos, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return null;
        }

        private static string Iso(DateTime d) => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
        private static string Dia(DateTime d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        private static bool Igual(string a, string b) => string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        private static bool Contiene(string texto, string busca) => string.IsNullOrWhiteSpace(busca) || (texto ?? "").IndexOf(busca.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>Copies a body into a stored row (names normalized), keeping what the body does not carry.</summary>
        private static JObject Mezclar(JObject fila, JObject cambios)
        {
            foreach (var p in ((JObject)Normalizar(cambios)).Properties())
            {
                var viejo = fila.Properties().FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                viejo?.Remove();
                fila[p.Name] = p.Value.DeepClone();
            }
            return fila;
        }

        private static void Poner(JObject fila, string k, JToken v)
        {
            var viejo = fila.Properties().FirstOrDefault(x => string.Equals(x.Name, k, StringComparison.OrdinalIgnoreCase));
            viejo?.Remove();
            fila[k] = v;
        }

        private string Config(string id) =>
            Filas("Config").Where(c => Igual(S(c, "ConfigId"), id)).Select(c => S(c, "Valor")).FirstOrDefault() ?? "";

        private int SucursalPorDefecto => int.TryParse(Config("WSUCURSALID"), out var s) ? s : 0;
        #endregion
    }

    /// <summary>One request as the handlers see it.</summary>
    public class Pet
    {
        public string Metodo;
        public Dictionary<string, string> P;
        public JToken Cuerpo;

        public string this[string clave] => P.TryGetValue(clave, out var v) ? v ?? "" : "";
        public int Op => int.TryParse(this["op"], out var n) ? n : -1;
        public bool Activo => this["activo"].Equals("true", StringComparison.OrdinalIgnoreCase) || this["activo"] == "1";
        public string Q => this["q"];
        /// <summary>The "|"-joined values of the last segment.</summary>
        public string[] Partes => Q.Split('|').Select(s => s.Trim()).ToArray();
        public string Parte(int i) => i < Partes.Length ? Partes[i] : "";
        public JObject Obj => Cuerpo as JObject ?? new JObject();
        public JArray Arr => Cuerpo as JArray ?? new JArray();
    }

    /// <summary>JSON reading that keeps dates as text (the seed and bodies are read this way).</summary>
    public static class Json
    {
        public static JToken Leer(string texto)
        {
            using (var r = new JsonTextReader(new StringReader(texto)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal })
                return JToken.ReadFrom(r);
        }
    }
}
