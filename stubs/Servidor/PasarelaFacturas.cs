// Part of the server replacement for SollaNix's e-invoicing gateway (a stand-in written from the
// client's calls, see shared/notes/api-spec.md §3). This file: invoices (api/CompraVenta) and credit /
// debit notes (api/NotasCreditoDebito): CUF, XML, reception, annulment, verification, and the offline
// packages of invoices sent for a significant event (Paquete / validacionpaquete).
//
// CUF (the tax service's published rule): NIT (13) + fecha yyyyMMddHHmmssfff (17) + sucursal (4) +
// modalidad (1) + tipo emision (1) + tipo factura (1) + tipo documento sector (2) + numero (10) +
// punto de venta (4), zero-padded; append the Módulo 11 check digit; convert that decimal number to
// base 16 (uppercase); append the CUFD's codigoControl. NIT, modalidad, tipo factura and sector come
// from the seed (the client's CufRequestDto lacks them): invoices 1 / 1, notes 3 / 24 by default.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servidor
{
    public partial class Pasarela
    {
        /// <summary>
        /// Holds received invoices and credit/debit notes in memory, keyed by trimmed CUF, and
        /// received offline packages, keyed by a generated receipt code, so this stub keeps nothing
        /// once the process ends, unlike the tax service, which keeps the documents it has
        /// received. Documentos turns an action name and a JSON body into a call; an unknown
        /// action, and either package action for notes, gives null. Reception runs every check,
        /// builds the XML and registers online documents, while offline documents (emission 2) are
        /// only checked and get registered when their XML arrives in a package for a known event.
        /// Annulment and verification only find documents registered first by reception or by a
        /// package. ValidacionPaquete reports the observations already collected when the package
        /// was received.
        /// </summary>
        private readonly Dictionary<string, Documento> _documentos = new Dictionary<string, Documento>();
        private readonly Dictionary<string, Paquete> _paquetes = new Dictionary<string, Paquete>();

        // SIAT states (codigoEstado).
        private const int Pendiente = 901, Rechazada = 902, Observada = 904, AnulacionConfirmada = 905,
            AnulacionRechazada = 906, Validada = 908, Valida = 690, Anulada = 691;

        private class Documento
        {
            public bool Nota; public string Cuf; public long Numero; public string Cufd; public int Sucursal; public int PuntoVenta;
            public int Emision; public string FechaEmision; public decimal Total; public string Xml; public string CodigoRecepcion;
            public bool Anulado; public string CodigoAnulacion; public string CufFactura;
        }

        private class Paquete { public string Codigo; public Evento Evento; public int Recibidos; public List<JObject> Observaciones = new List<JObject>(); }

        /// <summary>An invoice or note request with the cabecera and detalle as JSON (same handling for both).</summary>
        private class Solicitud
        {
            public bool Nota; public string CodigoControl; public int Emision; public int PuntoVenta; public int Sucursal;
            public string Cufd; public string Cuis; public string FechaEnvio; public JObject Cabecera; public JArray Detalle;
            public long Numero => L(Cabecera, Nota ? "numeroNotaCreditoDebito" : "numeroFactura");
        }

        private static Solicitud Factura(FacturaCompraVentaRequestDto p) => new Solicitud
        {
            Nota = false, CodigoControl = p.codigoControl, Emision = p.codigoEmision, PuntoVenta = p.codigoPuntoVenta, Sucursal = p.codigoSucursal,
            Cufd = p.cufd, Cuis = p.cuis, FechaEnvio = p.fechaEnvio,
            Cabecera = p.factura?.cabecera == null ? null : JObject.FromObject(p.factura.cabecera),
            Detalle = JArray.FromObject((object)p.factura?.detalle ?? new object[0]),
        };

        private static Solicitud Nota(NotaCreditoDebitoRequestDto p) => new Solicitud
        {
            Nota = true, CodigoControl = p.codigoControl, Emision = p.codigoEmision, PuntoVenta = p.codigoPuntoVenta, Sucursal = p.codigoSucursal,
            Cufd = p.cufd, Cuis = p.cuis, FechaEnvio = p.fechaEnvio,
            Cabecera = p.notaCreditoDebito?.cabecera == null ? null : JObject.FromObject(p.notaCreditoDebito.cabecera),
            Detalle = JArray.FromObject((object)p.notaCreditoDebito?.detalle ?? new object[0]),
        };

        private object Documentos(string accion, string cuerpo, bool nota)
        {
            switch (accion)
            {
                case "generarcuf": return GenerarCuf(Leer<CufRequestDto>(cuerpo), nota);
                case "generarxml": return GenerarXml(nota ? Nota(Leer<NotaCreditoDebitoRequestDto>(cuerpo)) : Factura(Leer<FacturaCompraVentaRequestDto>(cuerpo)));
                case "recepcion": return Recepcion(nota ? Nota(Leer<NotaCreditoDebitoRequestDto>(cuerpo)) : Factura(Leer<FacturaCompraVentaRequestDto>(cuerpo)));
                case "anulacion":
                    if (nota)
                    {
                        var n = Leer<AnulaNotaCredDebRequestDto>(cuerpo);
                        return AnulacionNota(n.codigoSucursal, n.codigoPuntoVenta, n.cuf, n.cufd, n.cuis);
                    }
                    var f = Leer<AnulaFacturaRequestDto>(cuerpo);
                    return AnulacionFactura(f.codigoSucursal, f.codigoPuntoVenta, f.cuf, f.cufd, f.cuis);
                case "verificacion":
                    if (nota)
                    {
                        var n = Leer<VerificaNotaCredDebRequestDto>(cuerpo);
                        return VerificacionNota(n.cuf, n.nit, n.codigoSistema);
                    }
                    var v = Leer<VerificaFacturaRequestDto>(cuerpo);
                    return VerificacionFactura(v.cuf, v.nit, v.cufd);
                case "paquete": return nota ? null : RecepcionPaquete(Leer<EnvioPaqueteRequestDto>(cuerpo));
                case "validacionpaquete": return nota ? null : ValidacionPaquete(Leer<FacturaValidacionPaqueteRequestDto>(cuerpo));
            }
            return null;
        }

        #region CUF
        private CufResponseDto GenerarCuf(CufRequestDto p, bool nota)
        {
            var r = new CufResponseDto();
            var fecha = FechaTexto(p.FechaEnvio);
            string cuf = fecha == null || string.IsNullOrWhiteSpace(p.CodigoControl) || p.NumeroFactura <= 0 ? null
                : Cuf(nota, fecha.Value, p.CodigoSucursal, p.CodigoEmision, p.NumeroFactura, p.CodigoPuntoVenta, p.CodigoControl);
            if (cuf == null)
            {
                // The client shows codigoCuf as the error text.
                r.codigoCuf = "1010 " + Mensaje(1010);
                return r;
            }
            r.transaction = true;
            r.codigoCuf = cuf;
            return r;
        }

        /// <summary>The CUF, or null when a field does not fit its width.</summary>
        private string Cuf(bool nota, DateTime fecha, int sucursal, int emision, long numero, int puntoVenta, string codigoControl)
        {
            int tipo = nota ? _tipoFacturaNota : _tipoFactura, sector = nota ? _sectorNota : _sector;
            var campos = new[]
            {
                Campo(_nit, 13), fecha.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture), Campo(sucursal, 4), Campo(_modalidad, 1),
                Campo(emision, 1), Campo(tipo, 1), Campo(sector, 2), Campo(numero, 10), Campo(puntoVenta, 4),
            };
            if (campos.Any(c => c == null)) return null;
            string cadena = string.Concat(campos);
            cadena += Modulo11(cadena);
            return Base16(cadena) + (codigoControl ?? "").Trim();
        }

        private static string Campo(long valor, int ancho)
        {
            var t = valor.ToString(CultureInfo.InvariantCulture);
            return valor < 0 || t.Length > ancho ? null : t.PadLeft(ancho, '0');
        }

        /// <summary>SIAT's Módulo 11 (one digit, weights 2..9 from the right, remainder 10 gives 1).</summary>
        private static string Modulo11(string cadena)
        {
            int suma = 0, peso = 2;
            for (int i = cadena.Length - 1; i >= 0; i--)
            {
                suma += peso * (cadena[i] - '0');
                if (++peso > 9) peso = 2;
            }
            int digito = suma % 11;
            return digito == 10 ? "1" : digito.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A decimal number of any length written in base 16 (uppercase, no leading zeros).</summary>
        private static string Base16(string decimales)
        {
            var digitos = decimales.Select(c => c - '0').ToList();
            var salida = new StringBuilder();
            while (digitos.Count > 0)
            {
                var cociente = new List<int>();
                int resto = 0;
                foreach (int d in digitos)
                {
                    int actual = resto * 10 + d;
                    int q = actual / 16;
                    resto = actual % 16;
                    if (cociente.Count > 0 || q > 0) cociente.Add(q);
                }
                salida.Insert(0, "0123456789ABCDEF"[resto]);
                digitos = cociente;
            }
            return salida.Length == 0 ? "0" : salida.ToString();
        }
        #endregion

        #region XML
        private static readonly string[] _ordenFactura = {
            "nitEmisor", "razonSocialEmisor", "municipio", "telefono", "numeroFactura", "cuf", "cufd", "codigoSucursal", "direccion",
            "codigoPuntoVenta", "fechaEmision", "nombreRazonSocial", "codigoTipoDocumentoIdentidad", "numeroDocumento", "complemento",
            "codigoCliente", "codigoMetodoPago", "numeroTarjeta", "montoTotal", "montoTotalSujetoIva", "codigoMoneda", "tipoCambio",
            "montoTotalMoneda", "montoGiftCard", "descuentoAdicional", "codigoExcepcion", "cafc", "leyenda", "usuario", "codigoDocumentoSector" };
        private static readonly string[] _ordenNota = {
            "nitEmisor", "razonSocialEmisor", "municipio", "telefono", "numeroNotaCreditoDebito", "cuf", "cufd", "codigoSucursal", "direccion",
            "codigoPuntoVenta", "fechaEmision", "nombreRazonSocial", "codigoTipoDocumentoIdentidad", "numeroDocumento", "complemento",
            "codigoCliente", "numeroFactura", "numeroAutorizacionCuf", "fechaEmisionFactura", "montoTotalOriginal", "montoTotalDevuelto",
            "montoDescuentoCreditoDebito", "montoEfectivoCreditoDebito", "codigoExcepcion", "leyenda", "usuario", "codigoDocumentoSector" };
        private static readonly string[] _ordenDetalle = {
            "actividadEconomica", "codigoProductoSin", "codigoProducto", "descripcion", "cantidad", "unidadMedida", "precioUnitario",
            "montoDescuento", "subTotal", "numeroSerie", "numeroImei", "codigoDetalleTransaccion" };

        private XmlGeneradoResponseDto GenerarXml(Solicitud s)
        {
            var r = new XmlGeneradoResponseDto();
            if (s.Cabecera == null || s.Detalle.Count == 0) { r.MensajeError = "1003 " + Mensaje(1003); return r; }
            if (FechaTexto(s.FechaEnvio) == null) { r.MensajeError = "1010 " + Mensaje(1010); return r; }
            r.transaction = true;
            r.xml = Xml(s);
            return r;
        }

        /// <summary>Total of the document: invoices add the detail (less the extra discount), notes give montoTotalDevuelto.</summary>
        private static decimal Total(Solicitud s) => s.Nota
            ? D(s.Cabecera, "montoTotalDevuelto") ?? 0
            : s.Detalle.OfType<JObject>().Sum(d => D(d, "subTotal") ?? 0) - (D(s.Cabecera, "descuentoAdicional") ?? 0);

        /// <summary>The plain (unsigned) XML of the document: the client's cabecera plus what the gateway fills in, and the detalle.</summary>
        private string Xml(Solicitud s)
        {
            decimal total = Total(s);
            var cab = new JObject
            {
                ["nitEmisor"] = _nit,
                ["razonSocialEmisor"] = _razonSocial,
                ["cufd"] = s.Cufd,
                ["codigoSucursal"] = s.Sucursal,
                ["codigoPuntoVenta"] = s.PuntoVenta,
                ["fechaEmision"] = FechaTexto(s.FechaEnvio)?.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture),
                ["codigoDocumentoSector"] = s.Nota ? _sectorNota : _sector,
            };
            if (!s.Nota)
            {
                decimal giftCard = D(s.Cabecera, "montoGiftCard") ?? 0, cambio = D(s.Cabecera, "tipoCambio") ?? 1;
                cab["montoTotal"] = total;
                cab["montoTotalSujetoIva"] = total - giftCard;
                cab["montoTotalMoneda"] = I(s.Cabecera, "codigoMoneda") == 1 || cambio <= 0 ? total : Math.Round(total / cambio, 2);
            }
            foreach (var prop in s.Cabecera.Properties())
                if (cab.GetValue(prop.Name, StringComparison.OrdinalIgnoreCase) == null) cab[prop.Name] = prop.Value;
            string raiz = s.Nota ? "notaFiscalComputarizadaCreditoDebito" : "facturaComputarizadaCompraVenta";
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            var documento = new XElement(raiz,
                new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                new XAttribute(xsi + "noNamespaceSchemaLocation", raiz + ".xsd"),
                Elemento("cabecera", cab, s.Nota ? _ordenNota : _ordenFactura, xsi),
                s.Detalle.OfType<JObject>().Select(d => Elemento("detalle", d, _ordenDetalle, xsi)));
            var texto = new StringWriterUtf8();
            using (var w = XmlWriter.Create(texto, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), documento).Save(w);
            return texto.ToString();
        }

        private static XElement Elemento(string nombre, JObject valores, string[] orden, XNamespace xsi)
        {
            var nombres = orden.Where(n => valores.GetValue(n, StringComparison.OrdinalIgnoreCase) != null)
                .Concat(valores.Properties().Select(x => x.Name).Where(n => !orden.Contains(n, StringComparer.OrdinalIgnoreCase)));
            return new XElement(nombre, nombres.Select(n =>
            {
                var v = valores.GetValue(n, StringComparison.OrdinalIgnoreCase);
                return Nulo(v) ? new XElement(n, new XAttribute(xsi + "nil", "true")) : new XElement(n, TextoXml(v));
            }));
        }

        private static string TextoXml(JToken v)
        {
            switch (v.Type)
            {
                case JTokenType.Boolean: return (bool)v ? "true" : "false";
                case JTokenType.Float: return ((JValue)v).Value is double d ? ((decimal)d).ToString(CultureInfo.InvariantCulture) : Convert.ToDecimal(((JValue)v).Value).ToString(CultureInfo.InvariantCulture);
                case JTokenType.Date: return ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
                case JTokenType.Object: case JTokenType.Array: return v.ToString(Newtonsoft.Json.Formatting.None);
                default: return Convert.ToString(((JValue)v).Value, CultureInfo.InvariantCulture);
            }
        }

        private class StringWriterUtf8 : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }
        #endregion

        #region Recepcion
        private object Recepcion(Solicitud s)
        {
            var errores = RevisarSolicitud(s, out var fecha);
            if (errores.Count > 0)
            {
                var dato = JsonConvert.SerializeObject(ConMensajes(new DatoAdicionalErrorFacturaDto(), errores.Distinct().ToArray()));
                return RespuestaRecepcion(s.Nota, false, Rechazada, dato, "RECHAZADA", "Error");
            }
            string cuf = S(s.Cabecera, "cuf"), xml = Xml(s);
            if (s.Emision == 2)
            {
                // Offline / contingency emission: checked, not registered; it reaches the tax service in a package.
                var pendiente = new DatoAdicionalCorrectoDto { codigoRecepcion = "", cuf = cuf, fechaEnviada = s.FechaEnvio, xml = xml };
                return RespuestaRecepcion(s.Nota, true, Pendiente, JsonConvert.SerializeObject(pendiente),
                    "PENDIENTE: documento fuera de linea, envielo en un paquete de su evento significativo", "Advertencia");
            }
            var doc = new Documento
            {
                Nota = s.Nota, Cuf = cuf, Numero = s.Numero, Cufd = s.Cufd, Sucursal = s.Sucursal, PuntoVenta = s.PuntoVenta, Emision = s.Emision,
                FechaEmision = s.FechaEnvio, Total = Total(s), Xml = xml, CodigoRecepcion = Guid.NewGuid().ToString(),
                CufFactura = s.Nota ? S(s.Cabecera, "numeroAutorizacionCuf") : null,
            };
            _documentos[cuf] = doc;
            var datos = new DatoAdicionalCorrectoDto { codigoRecepcion = doc.CodigoRecepcion, cuf = cuf, fechaEnviada = s.FechaEnvio, xml = xml };
            return RespuestaRecepcion(s.Nota, true, Validada, JsonConvert.SerializeObject(datos), "VALIDADA", "Exito");
        }

        private static object RespuestaRecepcion(bool nota, bool correcto, int codigo, string dato, string notificacion, string tipo)
        {
            if (nota) return new NotaCreditoDebitoResponseDto { correcto = correcto, codigoResultado = codigo, datoAdicional = dato, notificacion = notificacion, tipoNotificacion = tipo };
            return new FacturaResponseDto { correcto = correcto, codigoResultado = codigo, datoAdicional = dato, notificacion = notificacion, tipoNotificacion = tipo };
        }

        /// <summary>Every observation on an invoice / note request (CUFD problems first: the client renews the CUFD on 914 / 953).</summary>
        private List<int> RevisarSolicitud(Solicitud s, out DateTime? fecha)
        {
            var errores = new List<int>();
            fecha = FechaTexto(s.FechaEnvio);
            _cufd.TryGetValue(s.Cufd ?? "", out var cufd);
            if (cufd == null) errores.Add(914);
            else
            {
                // The CUFD must cover the emission date; online it must also still be in force.
                bool fueraDeVigencia = fecha != null && (fecha > cufd.Vigencia || fecha < cufd.Emision.AddMinutes(-5));
                if (fueraDeVigencia || (s.Emision != 2 && cufd.Vigencia < Ahora())) errores.Add(953);
                if (cufd.Sucursal != s.Sucursal || cufd.PuntoVenta != s.PuntoVenta) errores.Add(1012);
                if (!string.Equals(cufd.CodigoControl, s.CodigoControl)) errores.Add(1015);
            }
            int e = ErrorCuis(s.Cuis, s.Sucursal, s.PuntoVenta);
            if (e != 0) errores.Add(e);
            if (s.Cabecera == null) { errores.Add(1010); return errores; }
            if (fecha == null || s.Numero <= 0) errores.Add(1010);
            else if (fecha > Ahora().AddMinutes(5)) errores.Add(1021);
            if (s.Detalle.Count == 0) errores.Add(1003);
            if (s.Detalle.OfType<JObject>().Any(d => (D(d, "cantidad") ?? 0) <= 0 || (D(d, "subTotal") ?? -1) < 0)) errores.Add(1022);
            if (Total(s) <= 0) errores.Add(1002);
            if (s.Nota)
            {
                var original = S(s.Cabecera, "numeroAutorizacionCuf");
                if (string.IsNullOrWhiteSpace(original)) errores.Add(1010);
                else if (_documentos.TryGetValue(original.Trim(), out var factura) && !factura.Nota)
                {
                    if (factura.Anulado) errores.Add(1011);
                    if (Total(s) > factura.Total + 0.01m) errores.Add(1002);
                }
            }
            // A NIT as client document must be an active taxpayer unless the exception code says otherwise.
            if (I(s.Cabecera, "codigoTipoDocumentoIdentidad") == 5 && I(s.Cabecera, "codigoExcepcion") != 1)
            {
                var c = Contribuyente(S(s.Cabecera, "numeroDocumento"));
                if (c == null || !"ACTIVO".Equals((string)V(c, "estado"), StringComparison.OrdinalIgnoreCase)) errores.Add(1037);
            }
            string cuf = S(s.Cabecera, "cuf");
            if (fecha != null && s.Numero > 0 && cuf != Cuf(s.Nota, fecha.Value, s.Sucursal, s.Emision, s.Numero, s.PuntoVenta, s.CodigoControl)) errores.Add(1001);
            if (!string.IsNullOrEmpty(cuf) && _documentos.ContainsKey(cuf)) errores.Add(983);
            return errores;
        }
        #endregion

        #region Anulacion y verificacion
        /// <summary>Annuls a received document; 0 on success, else the message code.</summary>
        private int Anular(bool nota, int sucursal, int puntoVenta, string cuf, string cufd, string cuis, out Documento doc)
        {
            doc = null;
            int e = ErrorCuis(cuis, sucursal, puntoVenta);
            if (e != 0) return e;
            if (!_cufd.TryGetValue(cufd ?? "", out var c)) return 914;
            if (c.Vigencia < Ahora()) return 953;
            if (!_documentos.TryGetValue((cuf ?? "").Trim(), out doc) || doc.Nota != nota) return 924;
            if (doc.Anulado) return 1004;
            string cufFactura = doc.Cuf;
            if (!nota && _documentos.Values.Any(x => x.Nota && !x.Anulado && x.CufFactura == cufFactura)) return 1024;
            doc.Anulado = true;
            doc.CodigoAnulacion = Guid.NewGuid().ToString();
            return 0;
        }

        private AnulaFacturaResponseDto AnulacionFactura(int sucursal, int puntoVenta, string cuf, string cufd, string cuis)
        {
            int error = Anular(false, sucursal, puntoVenta, cuf, cufd, cuis, out var doc);
            var r = new AnulaFacturaResponseDto { transaccionSpecified = true, codigoEstadoSpecified = true };
            if (error != 0)
            {
                r.codigoEstado = AnulacionRechazada;
                r.codigoDescripcion = "ANULACION RECHAZADA";
                return Rechazo(r, error);
            }
            r.transaccion = true;
            r.codigoEstado = AnulacionConfirmada;
            r.codigoDescripcion = "ANULACION CONFIRMADA";
            r.codigoRecepcion = doc.CodigoAnulacion;
            return r;
        }

        private AnulaNotaCredDebResponseDto AnulacionNota(int sucursal, int puntoVenta, string cuf, string cufd, string cuis)
        {
            int error = Anular(true, sucursal, puntoVenta, cuf, cufd, cuis, out var doc);
            var r = new AnulaNotaCredDebResponseDto();
            if (error != 0) return Rechazo(r, error);
            r.transaccion = true;
            r.codigoRecepcion = doc.CodigoAnulacion;
            return r;
        }

        /// <summary>The received document of that kind, or the message code that refuses the query.</summary>
        private int Verificar(bool nota, string cuf, long nit, out Documento doc)
        {
            doc = null;
            if (nit != 0 && nit != _nit) return 1016;
            return _documentos.TryGetValue((cuf ?? "").Trim(), out doc) && doc.Nota == nota ? 0 : 924;
        }

        private VerificaFacturaResponseDto VerificacionFactura(string cuf, long nit, string cufd)
        {
            var r = new VerificaFacturaResponseDto();
            // The query goes with the CUFD in force, which SIAT must know.
            Documento doc = null;
            int error = _cufd.ContainsKey(cufd ?? "") ? Verificar(false, cuf, nit, out doc) : 914;
            if (error != 0)
            {
                r.codigoEstado = Rechazada;
                r.codigoDescripcion = "RECHAZADA";
                return Rechazo(r, error);
            }
            r.transaccion = true;
            r.codigoEstado = doc.Anulado ? Anulada : Valida;
            r.codigoDescripcion = doc.Anulado ? "ANULADA" : "VALIDA";
            return r;
        }

        private VerificaNotaCredDebResponseDto VerificacionNota(string cuf, long nit, string sistema)
        {
            var r = new VerificaNotaCredDebResponseDto();
            // A system code, when the request carries one, must be the taxpayer's registered system.
            Documento doc = null;
            int error = !string.IsNullOrEmpty(sistema) && sistema != _codigoSistema ? 1028 : Verificar(true, cuf, nit, out doc);
            if (error != 0) return Rechazo(r, error);
            r.transaccion = true;
            r.codigoDescripcion = doc.Anulado ? "ANULADA" : "VALIDA";
            return r;
        }
        #endregion

        #region Paquetes
        private EnvioPaqueteResponseDto RecepcionPaquete(EnvioPaqueteRequestDto p)
        {
            var sr = p.solicitudRecepcion ?? new SolicitudRecepcionDto();
            var facturas = p.listaFacturas ?? new List<string>();
            var errores = new List<int>();
            if (facturas.Count == 0) errores.Add(1006);
            var evento = _eventos.FirstOrDefault(x => x.Codigo == sr.codigoEvento && x.Sucursal == sr.codigoSucursal);
            if (evento == null) errores.Add(1005);
            int e = ErrorCuis(sr.cuis, sr.codigoSucursal, null);
            if (e != 0) errores.Add(e);
            if (!_cufd.ContainsKey(sr.cufd ?? "")) errores.Add(914);
            if (sr.nit != _nit) errores.Add(1016);
            if (sr.codigoEmision == 1) errores.Add(1025);
            if (facturas.Count > 0 && sr.cantidadFacturas != facturas.Count) errores.Add(1014);
            var r = new EnvioPaqueteResponseDto();
            if (errores.Count > 0)
            {
                r.codigoEstado = Rechazada;
                r.codigoDescripcion = "RECHAZADA";
                return Rechazo(r, errores.ToArray());
            }
            var paquete = new Paquete { Codigo = Guid.NewGuid().ToString(), Evento = evento };
            for (int i = 0; i < facturas.Count; i++)
            {
                var observaciones = RecibirXml(facturas[i], evento, sr.codigoEmision, paquete.Codigo);
                if (observaciones.Count == 0) paquete.Recibidos++;
                foreach (int c in observaciones)
                    paquete.Observaciones.Add(new JObject { ["codigo"] = c, ["descripcion"] = $"Archivo {i + 1}: {Mensaje(c)}" });
            }
            _paquetes[paquete.Codigo] = paquete;
            r.transaccion = true;
            r.codigoEstado = Pendiente;
            r.codigoDescripcion = "PENDIENTE";
            r.codigoRecepcion = paquete.Codigo;
            return r;
        }

        /// <summary>Checks one invoice XML of a package and registers it (offline) when it has no observation.</summary>
        private List<int> RecibirXml(string xml, Evento evento, int emision, string codigoPaquete)
        {
            var errores = new List<int>();
            XElement cab;
            int detalles;
            try
            {
                var raiz = XDocument.Parse(xml ?? "").Root;
                cab = raiz?.Element("cabecera");
                detalles = raiz?.Elements("detalle").Count() ?? 0;
            }
            catch (XmlException) { cab = null; detalles = 0; }
            if (cab == null) { errores.Add(1008); return errores; }
            string Valor(string n) => (string)cab.Element(n);
            long Numero(string n) => long.TryParse(Valor(n), NumberStyles.Integer, CultureInfo.InvariantCulture, out var x) ? x : -1;
            string cuf = Valor("cuf"), cufdCodigo = Valor("cufd");
            var fecha = FechaTexto(Valor("fechaEmision"));
            long numero = Numero("numeroFactura");
            int sucursal = (int)Numero("codigoSucursal"), puntoVenta = (int)Numero("codigoPuntoVenta");
            decimal.TryParse(Valor("montoTotal"), NumberStyles.Float, CultureInfo.InvariantCulture, out var total);
            if (Numero("nitEmisor") != _nit) errores.Add(1016);
            if (!_cufd.TryGetValue(cufdCodigo ?? "", out var cufd)) errores.Add(914);
            else if (cufdCodigo != evento.CufdEvento) errores.Add(1026);
            if (fecha == null || numero <= 0 || sucursal < 0 || puntoVenta < 0) errores.Add(1008);
            else if (fecha < evento.Inicio || fecha > evento.Fin) errores.Add(1027);
            if (detalles == 0) errores.Add(1003);
            if (total <= 0) errores.Add(1002);
            if (cufd != null && fecha != null && numero > 0 && cuf != Cuf(false, fecha.Value, sucursal, emision, numero, puntoVenta, cufd.CodigoControl)) errores.Add(1001);
            if (!string.IsNullOrEmpty(cuf) && _documentos.ContainsKey(cuf)) errores.Add(983);
            if (errores.Count > 0) return errores;
            _documentos[cuf] = new Documento
            {
                Nota = false, Cuf = cuf, Numero = numero, Cufd = cufdCodigo, Sucursal = sucursal, PuntoVenta = puntoVenta, Emision = emision,
                FechaEmision = Valor("fechaEmision"), Total = total, Xml = xml, CodigoRecepcion = codigoPaquete,
            };
            return errores;
        }

        private EnvioPaqueteResponseDto ValidacionPaquete(FacturaValidacionPaqueteRequestDto p)
        {
            var r = new EnvioPaqueteResponseDto { codigoRecepcion = p.codigoRecepcion };
            int error = !_paquetes.TryGetValue(p.codigoRecepcion ?? "", out var paquete) ? 1007 : p.nit != 0 && p.nit != _nit ? 1016 : 0;
            if (error != 0)
            {
                r.codigoEstado = Rechazada;
                r.codigoDescripcion = "RECHAZADA";
                return Rechazo(r, error);
            }
            if (paquete.Observaciones.Count == 0)
            {
                r.transaccion = true;
                r.codigoEstado = Validada;
                r.codigoDescripcion = "VALIDADA";
                return r;
            }
            r.transaccion = paquete.Recibidos > 0;
            r.codigoEstado = paquete.Recibidos > 0 ? Observada : Rechazada;
            r.codigoDescripcion = paquete.Recibidos > 0 ? "OBSERVADA" : "RECHAZADA";
            return ConMensajes(r, paquete.Observaciones);
        }
        #endregion
    }
}
