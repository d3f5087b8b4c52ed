// Part of the server replacement for SollaNix's e-invoicing gateway (a stand-in written from the
// client's calls, see shared/notes/api-spec.md §3). This file: the router, the token check, the
// in-memory state loaded from the "Pasarela" key of semilla.json, and the api/Operaciones
// (CUIS, CUFD, NIT check, significant events) and api/Sincronizacion (catalogues, date) routes.
// The invoice and note routes are in PasarelaFacturas.cs.
//
// Rules: every answer is 200 with the bare typed DTO of namespace Models (no envelope); a refusal is
// the DTO's own error path (transaccion / transaction / correcto false, mensajesList with SIAT-style
// codes whose texts come from the seed's ListaMensajes catalogue). An unknown route throws
// KeyNotFoundException (404). Bodies are read case-insensitively. Operaciones and Sincronizacion
// need ?token= with a token of the seed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class Pasarela
    {
        private readonly object _cerrojo = new object();
        private readonly HashSet<string> _tokens;
        private readonly long _nit;
        private readonly string _razonSocial;
        private readonly string _codigoSistema;
        private readonly int _modalidad;
        private readonly int _tipoFactura, _sector, _tipoFacturaNota, _sectorNota;
        private readonly int _vigenciaCuisDias;
        private readonly int _vigenciaCufdHoras;
        private readonly JArray _sucursales;
        private readonly JArray _contribuyentes;
        private readonly JObject _catalogos;
        private readonly Dictionary<int, string> _mensajes = new Dictionary<int, string>();

        private readonly List<Cuis> _cuis = new List<Cuis>();
        private readonly Dictionary<string, Cufd> _cufd = new Dictionary<string, Cufd>();
        private readonly List<Evento> _eventos = new List<Evento>();
        private int _siguienteEvento;

        private class Cuis { public string Codigo; public int Sucursal; public int PuntoVenta; public DateTime Vigencia; }
        private class Cufd { public string Codigo; public string CodigoControl; public string Direccion; public int Sucursal; public int PuntoVenta; public string Cuis; public DateTime Emision; public DateTime Vigencia; }
        private class Evento { public int Codigo; public int Motivo; public string Descripcion; public DateTime Inicio; public DateTime Fin; public string Cufd; public string CufdEvento; public int Sucursal; public int PuntoVenta; }

        public Pasarela(JObject semillaPasarela)
        {
            var s = semillaPasarela ?? new JObject();
            _tokens = new HashSet<string>((V(s, "tokens") as JArray ?? new JArray()).Select(t => (string)t));
            _nit = (long?)V(s, "nit") ?? 0;
            _razonSocial = (string)V(s, "razonSocial") ?? "";
            _codigoSistema = (string)V(s, "codigoSistema") ?? "";
            _modalidad = (int?)V(s, "codigoModalidad") ?? 2;
            _tipoFactura = (int?)V(s, "tipoFacturaDocumento") ?? 1;
            _sector = (int?)V(s, "codigoDocumentoSector") ?? 1;
            _tipoFacturaNota = (int?)V(s, "tipoFacturaDocumentoNota") ?? 3;
            _sectorNota = (int?)V(s, "codigoDocumentoSectorNota") ?? 24;
            _vigenciaCuisDias = (int?)V(s, "vigenciaCuisDias") ?? 365;
            _vigenciaCufdHoras = (int?)V(s, "vigenciaCufdHoras") ?? 24;
            _siguienteEvento = (int?)V(s, "primerCodigoEvento") ?? 1001;
            _sucursales = V(s, "sucursales") as JArray ?? new JArray();
            _contribuyentes = V(s, "contribuyentes") as JArray ?? new JArray();
            _catalogos = V(s, "catalogos") as JObject ?? new JObject();
            foreach (var m in Catalogo("ListaMensajes").OfType<JObject>())
                _mensajes[(int)V(m, "codigoClasificador")] = (string)V(m, "descripcion");
            // Codes already issued before this start (the main API's seed may hold them as active).
            foreach (var c in (V(s, "cuisEmitidos") as JArray ?? new JArray()).OfType<JObject>())
                _cuis.Add(new Cuis { Codigo = (string)V(c, "codigo"), Sucursal = (int)V(c, "codigoSucursal"), PuntoVenta = (int)V(c, "codigoPuntoVenta"), Vigencia = Fecha(V(c, "fechaVigencia")) ?? Ahora().AddDays(_vigenciaCuisDias) });
            foreach (var c in (V(s, "cufdEmitidos") as JArray ?? new JArray()).OfType<JObject>())
            {
                var cufd = new Cufd
                {
                    Codigo = (string)V(c, "codigo"), CodigoControl = (string)V(c, "codigoControl"),
                    Sucursal = (int)V(c, "codigoSucursal"), PuntoVenta = (int)V(c, "codigoPuntoVenta"), Cuis = (string)V(c, "cuis"),
                    Vigencia = Fecha(V(c, "fechaVigencia")) ?? Ahora().AddHours(_vigenciaCufdHoras),
                };
                cufd.Emision = cufd.Vigencia.AddHours(-_vigenciaCufdHoras);
                cufd.Direccion = (string)V(c, "direccion") ?? Direccion(cufd.Sucursal);
                _cufd[cufd.Codigo] = cufd;
            }
        }

        /// <summary>Answers one gateway request: the JSON of the response DTO.</summary>
        public string Atender(string metodo, string rutaConConsulta, string cuerpo)
        {
            string ruta = rutaConConsulta ?? "", consulta = "";
            int q = ruta.IndexOf('?');
            if (q >= 0) { consulta = ruta.Substring(q + 1); ruta = ruta.Substring(0, q); }
            ruta = Uri.UnescapeDataString(ruta).Trim('/');
            string token = null;
            foreach (var par in consulta.Split('&'))
                if (par.StartsWith("token=", StringComparison.OrdinalIgnoreCase)) token = Uri.UnescapeDataString(par.Substring(6));
            if (!string.Equals(metodo, "POST", StringComparison.OrdinalIgnoreCase))
                throw new KeyNotFoundException($"{metodo} {ruta} is not a gateway route");
            var partes = ruta.Split('/');
            if (partes.Length != 3 || !partes[0].Equals("api", StringComparison.OrdinalIgnoreCase))
                throw new KeyNotFoundException($"{metodo} {ruta} is not a gateway route");
            string grupo = partes[1].ToLowerInvariant(), accion = partes[2].ToLowerInvariant();
            object respuesta;
            lock (_cerrojo)
            {
                switch (grupo)
                {
                    case "operaciones": respuesta = Operaciones(accion, token, cuerpo); break;
                    case "sincronizacion": respuesta = Sincronizacion(partes[2], token, cuerpo); break;
                    case "compraventa": respuesta = Documentos(accion, cuerpo, false); break;
                    case "notascreditodebito": respuesta = Documentos(accion, cuerpo, true); break;
                    default: respuesta = null; break;
                }
            }
            if (respuesta == null) throw new KeyNotFoundException($"{metodo} {ruta} is not a gateway route");
            return JsonConvert.SerializeObject(respuesta);
        }

        /// <summary>
        /// Whether a request needs the tax service. Without it the gateway still makes the CUF and the
        /// XML and checks an offline (codigoEmision 2) document; everything else goes to SIAT.
        /// </summary>
        public static bool NecesitaSiat(string rutaConConsulta, string cuerpo)
        {
            var partes = (rutaConConsulta ?? "").Split('?')[0].Trim('/').ToLowerInvariant().Split('/');
            if (partes.Length != 3 || (partes[1] != "compraventa" && partes[1] != "notascreditodebito")) return true;
            if (partes[2] == "generarcuf" || partes[2] == "generarxml") return false;
            return partes[2] != "recepcion" || Leer<FacturaCompraVentaRequestDto>(cuerpo).codigoEmision != 2;
        }

        #region Operaciones
        private object Operaciones(string accion, string token, string cuerpo)
        {
            switch (accion)
            {
                case "solicitudcuis":
                    {
                        var p = Leer<CuisRequestDto>(cuerpo);
                        var r = new CuisResponseDto();
                        if (!TokenValido(token)) return Rechazo(r, 995);
                        if (!SucursalConocida(p.codigoSucursal)) return Rechazo(r, 1017);
                        var vigente = _cuis.LastOrDefault(c => c.Sucursal == p.codigoSucursal && c.PuntoVenta == p.codigoPuntoVenta && c.Vigencia > Ahora());
                        if (vigente != null)
                        {
                            // SIAT answers the valid code again with message 980; the client takes it as success.
                            r.codigo = vigente.Codigo;
                            r.fechaVigencia = vigente.Vigencia;
                            return Rechazo(r, 980);
                        }
                        var nuevo = new Cuis { Codigo = Hex(4), Sucursal = p.codigoSucursal, PuntoVenta = p.codigoPuntoVenta, Vigencia = Ahora().AddDays(_vigenciaCuisDias) };
                        _cuis.Add(nuevo);
                        r.transaccion = true;
                        r.codigo = nuevo.Codigo;
                        r.fechaVigencia = nuevo.Vigencia;
                        return r;
                    }
                case "solicitudcufd":
                    {
                        var p = Leer<CufdRequestDto>(cuerpo);
                        var r = new CufdResponseDto();
                        if (!TokenValido(token)) return Rechazo(r, 995);
                        int error = ErrorCuis(p.cuis, p.codigoSucursal, p.codigoPuntoVenta);
                        if (error != 0) return Rechazo(r, error);
                        var nuevo = new Cufd
                        {
                            Codigo = "BQ" + Hex(14) + p.codigoSucursal.ToString("X2") + p.codigoPuntoVenta.ToString("X2"),
                            CodigoControl = Hex(8).Substring(0, 15),
                            Direccion = Direccion(p.codigoSucursal),
                            Sucursal = p.codigoSucursal, PuntoVenta = p.codigoPuntoVenta, Cuis = p.cuis,
                            Emision = Ahora(),
                        };
                        nuevo.Vigencia = nuevo.Emision.AddHours(_vigenciaCufdHoras);
                        _cufd[nuevo.Codigo] = nuevo;
                        r.transaccion = true;
                        r.codigo = nuevo.Codigo;
                        r.codigoControl = nuevo.CodigoControl;
                        r.direccion = nuevo.Direccion;
                        r.fechaVigencia = nuevo.Vigencia;
                        return r;
                    }
                case "verificarnit":
                    {
                        // VerificaNitResponseDto carries only transaccion (the client shows its own text on false);
                        // the SIAT message (986 NIT ACTIVO, 994 NIT INEXISTENTE ...) goes beside it as mensajesList.
                        var p = Leer<VerificaNitRequestDto>(cuerpo);
                        var r = new VerificaNitResponseDto();
                        int codigo = !TokenValido(token) ? 995 : ErrorCuis(p.cuis, p.codigoSucursal, null);
                        if (codigo == 0)
                        {
                            var contribuyente = Contribuyente(p.nitParaVerificacion.ToString(CultureInfo.InvariantCulture));
                            codigo = contribuyente == null ? 994
                                : "ACTIVO".Equals((string)V(contribuyente, "estado"), StringComparison.OrdinalIgnoreCase) ? 986 : 987;
                        }
                        r.transaccion = codigo == 986;
                        var o = JObject.FromObject(r);
                        o["mensajesList"] = new JArray(new JObject { ["codigo"] = codigo, ["descripcion"] = Mensaje(codigo) });
                        return o;
                    }
                case "registroevento":
                    {
                        var p = Leer<RegistroEventoRequestDto>(cuerpo);
                        var r = new RegistroEventoResponseDto();
                        if (!TokenValido(token)) return Rechazo(r, 995);
                        var errores = new List<int>();
                        int e = ErrorCuis(p.cuis, p.codigoSucursal, null);
                        if (e != 0) errores.Add(e);
                        if (!_cufd.ContainsKey(p.cufd ?? "")) errores.Add(914);
                        if (!_cufd.ContainsKey(p.cufdEvento ?? "")) errores.Add(1018);
                        if (!Catalogo("ListaEventosSignificativos").OfType<JObject>().Any(c => (int)V(c, "codigoClasificador") == p.codigoMotivoEvento)) errores.Add(1019);
                        DateTime? inicio = FechaTexto(p.fechaHoraInicioEvento), fin = FechaTexto(p.fechaHoraFinEvento);
                        if (inicio == null || fin == null || fin < inicio || fin > Ahora().AddMinutes(5)) errores.Add(1009);
                        if (string.IsNullOrWhiteSpace(p.descripcion)) errores.Add(1010);
                        if (errores.Count > 0) return Rechazo(r, errores.ToArray());
                        // The client answers 981 by querying the events of the day (ConsultaEvento).
                        if (_eventos.Any(x => x.Sucursal == p.codigoSucursal && x.PuntoVenta == p.codigoPuntoVenta && x.Inicio <= fin && inicio <= x.Fin))
                            return Rechazo(r, 981);
                        var ev = new Evento
                        {
                            Codigo = _siguienteEvento++, Motivo = p.codigoMotivoEvento, Descripcion = p.descripcion.Trim(),
                            Inicio = inicio.Value, Fin = fin.Value, Cufd = p.cufd, CufdEvento = p.cufdEvento,
                            Sucursal = p.codigoSucursal, PuntoVenta = p.codigoPuntoVenta,
                        };
                        _eventos.Add(ev);
                        r.transaccion = true;
                        r.codigoRecepcionEventoSignificativo = ev.Codigo;
                        return r;
                    }
                case "consultaevento":
                    {
                        var p = Leer<ConsultaEventoRequestDto>(cuerpo);
                        var r = new ConsultaEventoResponseDto();
                        if (!TokenValido(token)) return Rechazo(r, 995);
                        int e = ErrorCuis(p.cuis, p.codigoSucursal, null);
                        if (e != 0) return Rechazo(r, e);
                        var dia = p.fechaEvento.Date;
                        r.listaCodigos = _eventos
                            .Where(x => x.Sucursal == p.codigoSucursal && x.PuntoVenta == p.codigoPuntoVenta && x.Inicio.Date <= dia && dia <= x.Fin.Date)
                            .Select(x => new ConsultaEventoListaCodigosDto
                            {
                                codigoEvento = x.Motivo,
                                codigoRecepcionEventoSignificativo = x.Codigo,
                                descripcion = x.Descripcion,
                                fechaInicio = x.Inicio,
                                fechaFin = x.Fin,
                            }).ToList();
                        if (r.listaCodigos.Count == 0) return Rechazo(r, 1020);
                        r.transaccion = true;
                        return r;
                    }
            }
            return null;
        }
        #endregion

        #region Sincronizacion
        private object Sincronizacion(string lista, string token, string cuerpo)
        {
            var p = Leer<ListaRequestDto>(cuerpo);
            int error = TokenValido(token) ? ErrorCuis(p.cuis, p.codigoSucursal, null) : 995;
            switch (lista.ToLowerInvariant())
            {
                case "fechahora":
                    {
                        var r = new FechaHoraResponseDto();
                        if (error != 0) return Rechazo(r, error);
                        r.transaccion = true;
                        r.fechaHora = Ahora();
                        return r;
                    }
                case "actividades":
                    {
                        var r = new ListaActividadesResponseDto();
                        if (error != 0) return Rechazo(r, error);
                        r.listaActividades = Catalogo("Actividades").ToObject<List<CatalogoActividadDto>>();
                        return r;
                    }
                case "listaproductosservicios":
                    {
                        var r = new ProductosServiciosResponseDto();
                        if (error != 0) return Rechazo(r, error);
                        r.listaCodigos = Catalogo("ListaProductosServicios").ToObject<List<CatalogoProductoServicioDto>>();
                        foreach (var c in r.listaCodigos) c.codigoProductoSpecified = true;
                        return r;
                    }
                case "listaleyendas":
                    {
                        var r = new LeyendasResponseDto();
                        if (error != 0) return Rechazo(r, error);
                        r.listaLeyendas = Catalogo("ListaLeyendas").ToObject<List<LeyendasSinDto>>();
                        return r;
                    }
                default:
                    {
                        // ListaDatosResponseDto catalogues: the route name is the seed's catalogue name.
                        var nombre = _catalogos.Properties().FirstOrDefault(x => x.Name.Equals(lista, StringComparison.OrdinalIgnoreCase))?.Name;
                        if (nombre == null || !(_catalogos[nombre] is JArray datos)) return null;
                        var r = new ListaDatosResponseDto();
                        if (error != 0) return Rechazo(r, error);
                        r.listaCodigos = datos.ToObject<List<ListaDatosDto>>();
                        return r;
                    }
            }
        }
        #endregion

        #region Checks
        private bool TokenValido(string token) => !string.IsNullOrEmpty(token) && _tokens.Contains(token);

        private bool SucursalConocida(int sucursal) =>
            _sucursales.OfType<JObject>().Any(x => (int?)V(x, "codigoSucursal") == sucursal);

        private string Direccion(int sucursal) =>
            (string)_sucursales.OfType<JObject>().FirstOrDefault(x => (int?)V(x, "codigoSucursal") == sucursal)?.GetValue("direccion", StringComparison.OrdinalIgnoreCase) ?? "";

        /// <summary>0 when the CUIS was issued here for that branch (and point of sale, when given) and is valid, else the message code.</summary>
        private int ErrorCuis(string codigo, int sucursal, int? puntoVenta)
        {
            var c = _cuis.LastOrDefault(x => x.Codigo == codigo);
            if (c == null || c.Sucursal != sucursal || (puntoVenta != null && c.PuntoVenta != puntoVenta)) return 982;
            return c.Vigencia < Ahora() ? 984 : 0;
        }

        private JObject Contribuyente(string nit) =>
            _contribuyentes.OfType<JObject>().FirstOrDefault(x => ((string)V(x, "nit") ?? "").Trim() == (nit ?? "").Trim() && !string.IsNullOrWhiteSpace(nit));

        private JArray Catalogo(string nombre) =>
            _catalogos.GetValue(nombre, StringComparison.OrdinalIgnoreCase) as JArray ?? new JArray();
        #endregion

        #region Messages
        private string Mensaje(int codigo) => _mensajes.TryGetValue(codigo, out var d) ? d : "MENSAJE " + codigo;

        /// <summary>The DTO with transaccion/transaction false and the message list set.</summary>
        private T Rechazo<T>(T dto, params int[] codigos) => ConMensajes(dto, codigos);

        /// <summary>Fills the DTO's mensajesList (array or list, whatever item type it declares) with the codes.</summary>
        private T ConMensajes<T>(T dto, params int[] codigos) =>
            ConMensajes(dto, codigos.Select(c => new JObject { ["codigo"] = c, ["descripcion"] = Mensaje(c) }));

        private static T ConMensajes<T>(T dto, IEnumerable<JObject> mensajes)
        {
            var prop = typeof(T).GetProperties().FirstOrDefault(x => x.Name.Equals("mensajesList", StringComparison.OrdinalIgnoreCase));
            prop?.SetValue(dto, new JArray(mensajes).ToObject(prop.PropertyType));
            return dto;
        }
        #endregion

        #region Helpers
        private static JToken V(JObject o, string k) => o?.GetValue(k, StringComparison.OrdinalIgnoreCase);

        private static bool Nulo(JToken v) => v == null || v.Type == JTokenType.Null || v.Type == JTokenType.Undefined;

        private static string S(JObject o, string k)
        {
            var v = V(o, k);
            if (Nulo(v)) return null;
            if (v.Type == JTokenType.Float) return v.Value<decimal>().ToString(CultureInfo.InvariantCulture);
            return v.Type == JTokenType.String || v is JValue ? Convert.ToString(((JValue)v).Value, CultureInfo.InvariantCulture) : v.ToString(Formatting.None);
        }

        private static int I(JObject o, string k) => int.TryParse(S(o, k), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;

        private static long L(JObject o, string k) => long.TryParse(S(o, k), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;

        private static decimal? D(JObject o, string k) =>
            decimal.TryParse(S(o, k), NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : (decimal?)null;

        /// <summary>A date from JSON (string in ISO or dd/MM/yyyy form, or a Newtonsoft date).</summary>
        private static DateTime? Fecha(JToken v)
        {
            if (Nulo(v)) return null;
            if (v.Type == JTokenType.Date) return DateTime.SpecifyKind((DateTime)v, DateTimeKind.Unspecified);
            return FechaTexto((string)v);
        }

        private static readonly string[] _formatos = {
            "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss",
            "yyyy-MM-dd", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy H:mm:ss", "dd/MM/yyyy", "yyyyMMddHHmmssfff" };

        private static DateTime? FechaTexto(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto)) return null;
            texto = texto.Trim();
            if (DateTime.TryParseExact(texto, _formatos, CultureInfo.InvariantCulture, DateTimeStyles.None, out var f)) return f;
            if (DateTime.TryParse(texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out f)) return DateTime.SpecifyKind(f, DateTimeKind.Unspecified);
            return null;
        }

        /// <summary>Now, to the millisecond, without a time zone (the client and server share the clock).</summary>
        private static DateTime Ahora()
        {
            var n = DateTime.Now;
            return new DateTime(n.Year, n.Month, n.Day, n.Hour, n.Minute, n.Second, n.Millisecond, DateTimeKind.Unspecified);
        }

        private static string Hex(int bytes)
        {
            var b = new byte[bytes];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
            return BitConverter.ToString(b).Replace("-", "");
        }

        private static readonly JsonSerializer _lector = JsonSerializer.Create(new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal,
        });

        /// <summary>
        /// The request body bound to the client's DTO (Newtonsoft binds names case-insensitively). Date strings
        /// stay as sent (FechaEnvio keeps its milliseconds) and decimals keep their scale.
        /// </summary>
        private static T Leer<T>(string texto) where T : new()
        {
            if (string.IsNullOrWhiteSpace(texto)) return new T();
            JToken t;
            using (var r = new JsonTextReader(new System.IO.StringReader(texto)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal })
                t = JToken.ReadFrom(r);
            if (t.Type == JTokenType.String) return Leer<T>((string)t);
            return t is JObject o ? o.ToObject<T>(_lector) ?? new T() : new T();
        }
        #endregion
    }
}
