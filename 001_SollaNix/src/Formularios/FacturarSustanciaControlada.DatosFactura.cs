/*
 * Builds the form's invoice data in two stages. The *Sql methods build the records to be stored:
 * invoice header and lines, the emitted-invoice record, sale header and lines, and a
 * controlled-substance sale record, all bundled in _FacturaStandardComercialDto. The *Request
 * methods build the invoice header and lines handed to Principal's request builders. The plain
 * pair reads its lines from the dgwDatos grid through AsignarValoresFacturaDetalle, while the Div5
 * pair splits the items in _Sfe_FacturaDetalleGralDiv5Dtos across several invoices, fila choosing
 * which one, each taking up to DividirNroFacturas units of an item. Nothing is returned: every
 * method writes form fields and reads values such as the CUF data, payment method and contingency
 * codes that must already be set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using SollaNix.FormInterfaces;
using Herramientas;
using Models;

namespace SollaNix.Formularios
{
    public partial class FacturarSustanciaControlada : FormBase, IFormInterface<StockProductosPrecioDto>, IFormAyudaBusqueda
    {
        #region Metodos
        /// <summary>
        /// Builds stored invoice number fila (1-based) of a split sale. For fila 1 the client name
        /// and document come from txtRazonSocial and txtNroDocumento, and for later invoices from
        /// the RazonSocial and NroDocumento arguments. Results go to _Sfe_FacturaCabeceraDto,
        /// _Sfe_FacturaDetalleDtos, _Sfe_FacturaEmitidaDto and _FacturaStandardComercialDto, which
        /// LLenarDatosFacturaDiv5Request reads next.
        /// </summary>
        private void LLenarDatosComercialDiv5Sql(string RazonSocial, string NroDocumento, int fila)
        {
            // Starts at 0, so the header below is created with zero amounts; the real sums are
            // written after the line loop.
            decimal total = 0;
            // complemento is kept only for document type 1 with a non-empty box, otherwise null.
            // For payment method 2 numeroTarjeta joins the two masked boxes around eight zeros,
            // e.g. "4111" and "1111" give 4111000000001111; Convert.ToInt64 throws FormatException
            // if a box holds non-digits. cafc and cufd switch to the contingency values when
            // EsFacContingencia is set.
            _Sfe_FacturaCabeceraDto = new Sfe_FacturaCabeceraDto
            {
                descuentoAdicional = 0,
                cafc = EsFacContingencia ? CodigoCafc : null,
                codigoCliente = fila == 1 ? txtNroDocumento.Text.Trim() : NroDocumento,
                codigoExcepcion = _CodigoExcepcion,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = (int)_CodigoMoneda,
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 ? !string.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : null : null,
                cuf = _CufResponseDto.codigoCuf,
                cufd = EsFacContingencia ? CodigoCUFDContingencia : Principal.CufdActivoDto.CodigoCufd,
                direccion = Principal.WDIRECCION_SUCURSAL,
                fechaEmision = _CufRequestDto.FechaEnvio,
                leyenda = "",
                montoGiftCard = _TipoMetodoPago == 27 ? total : 0,
                montoTotal = total,
                montoTotalMoneda = total,
                montoTotalSujetoIva = total,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nitEmisor = Convert.ToInt64(Principal.WNIT_EMPRESA),
                nombreRazonSocial = fila == 1 ? txtRazonSocial.Text.Trim() : RazonSocial,
                numeroDocumento = fila == 1 ? txtNroDocumento.Text.Trim() : NroDocumento,
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago != 2 ? null : Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()),
                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = _TipoCambio,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim(),
                anulado = false,
                facturaCabeceraId = 0,
                fecha = _FechaHoraServidor.FechaToStringIso2(),
                nroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                sucursalId = Principal.WSUCURSALID,
                validadoSin = false
            };

            // The field list is reused on every call; without clearing, lines of the previous
            // invoice would stay in it.
            _Sfe_FacturaDetalleDtos.Clear();

            foreach (var item in _Sfe_FacturaDetalleGralDiv5Dtos)
            {
                decimal cantidad = item.cantidad;
                // Cumulative quantity that invoices 1 to fila could hold if each took a full
                // DividirNroFacturas share.
                decimal cantidadFactura =  DividirNroFacturas * fila;
                // Quantity left for this invoice after earlier invoices took full shares; items
                // with nothing left add no line.
                decimal cantidadFactura2 = cantidad - DividirNroFacturas * (fila - 1);

                // With DividirNroFacturas 5 and an item of 12: fila 1 and 2 take 5 here (5 and 10
                // are below 12); fila 3 has 15 ≥ 12 and 12/5 truncates to 2 = fila−1, so the next
                // branch gives 12 % 5 = 2; fila 4 falls through every branch, and cantidadFactura2
                // = 12 − 15 keeps it from adding a line.
                if (cantidadFactura < cantidad)
                {
                    cantidad = DividirNroFacturas;
                }
                else if(cantidad % DividirNroFacturas < DividirNroFacturas && decimal.Truncate(cantidad / DividirNroFacturas) == (fila - 1))
                {
                    cantidad = cantidad % DividirNroFacturas;
                }
                else if (cantidad % DividirNroFacturas == 0)
                {
                    cantidad = DividirNroFacturas;
                }

                // When no branch matched, cantidad still holds the item's whole quantity; this
                // check is what keeps such an item out of invoices past its last share.
                if(cantidadFactura2 > 0)
                {
                    // The item discount is prorated by share and rounded to 2 places away from
                    // zero, e.g. discount 3.00 on 12 units with a share of 5 gives 3 × 5 / 12 =
                    // 1.25. subTotal is share × unit price with the same rounding.
                    var sfeFacturaDetalleDto = new Sfe_FacturaDetalleDto
                    {
                        actividadEconomica = item.actividadEconomica,
                        cantidad = cantidad,
                        codigoProducto = item.codigoProducto,
                        codigoProductoSin = item.codigoProductoSin,
                        descripcion = item.descripcion,
                        montoDescuento = decimal.Round(Convert.ToDecimal(item.montoDescuento) * cantidad / item.cantidad, 2, MidpointRounding.AwayFromZero),
                        numeroImei = null,
                        numeroSerie = null,
                        precioUnitario = item.precioUnitario,
                        subTotal = decimal.Round(cantidad * item.precioUnitario, 2, MidpointRounding.AwayFromZero),
                        unidadMedida = item.unidadMedida,
                        facturaCabeceraId = 0,
                        sucursalId = Principal.WSUCURSALID
                    };

                    // The running total is rounded at each step with the same rule and adds gross
                    // line amounts; discounts are not taken off here.
                    total = decimal.Round(total + cantidad * item.precioUnitario, 2, MidpointRounding.AwayFromZero);

                    _Sfe_FacturaDetalleDtos.Add(sfeFacturaDetalleDto);
                }
            }

            // Overwrites the zero amounts set at creation; the gift card amount is filled only for
            // payment method 27.
            _Sfe_FacturaCabeceraDto.montoTotal = total;
            _Sfe_FacturaCabeceraDto.montoTotalMoneda = total;
            _Sfe_FacturaCabeceraDto.montoTotalSujetoIva = total;
            _Sfe_FacturaCabeceraDto.montoGiftCard = _TipoMetodoPago == 27 ? total : 0;

            // The emitted-invoice record starts as not sent, with empty reception code and xml and
            // ids at 0.
            _Sfe_FacturaEmitidaDto = new Sfe_FacturaEmitidaDto
            {
                FacturaPorContingencia = EsFacContingencia,
                CodigoRecepcion = "",
                Cuf = _Sfe_FacturaCabeceraDto.cuf,
                EnviadoSin = false,
                FacturaCabeceraId = 0,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaEmision = _CufRequestDto.FechaEnvio,
                NumeroFactura = _NroFactura,
                SucursalId = Principal.WSUCURSALID,
                TipoEmision = _TipoEmision,
                xml = ""
            };

            // Sum of line discounts, used for the sale header's Anotado and Descuento.
            decimal _Descuento = 0;
            List<VentaDetalleDto> detallesVentas = new List<VentaDetalleDto>();

            foreach (var item in _Sfe_FacturaDetalleDtos)
            {
                // montoDescuento is nullable; a missing discount counts as 0.
                decimal descuento = item.montoDescuento.HasValue ? Convert.ToDecimal(item.montoDescuento.ToString()) : 0;

                // Anotado keeps the unrounded product while Cobrado rounds it with decimal.Round's
                // default half-to-even rule before taking off the discount, e.g. 3 × 0.835 = 2.505
                // gives Anotado 2.505 and Cobrado 2.50 minus the discount.
                VentaDetalleDto detallesVenta = new VentaDetalleDto
                {
                    Anotado = item.cantidad * item.precioUnitario,
                    Cantidad = item.cantidad,
                    Cobrado = decimal.Round(item.cantidad * item.precioUnitario, 2) - descuento,
                    Descuento = descuento,
                    StockProductoId = item.codigoProducto,
                    SucursalId = Principal.WSUCURSALID,
                    VentaId = 0
                };

                _Descuento += descuento;

                detallesVentas.Add(detallesVenta);
            }

            // Anotado is the header total plus the summed discounts and Cobrado is the header
            // total. The total goes to CuentasXCobrar for method 6, GiftCard for 27 and Tarjeta
            // for 2, each 0 otherwise. With no client loaded, ClienteId falls back to
            // Principal.WCLIENTE_CONTADO.
            VentaCabeceraDto cabVenta = new VentaCabeceraDto
            {
                Anotado = _Sfe_FacturaCabeceraDto.montoTotal + _Descuento,
                Anulado = false,
                DescuentoAdicional = _Sfe_FacturaCabeceraDto.descuentoAdicional,
                ClienteId = _ClienteDto != null ? _ClienteDto.ClienteId.ToString() : Principal.WCLIENTE_CONTADO,
                Cobrado = _Sfe_FacturaCabeceraDto.montoTotal,
                CuentasXCobrar = _TipoMetodoPago == 6 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Descuento = _Descuento,
                Facturado = true,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaHoraRegistro = _Sfe_FacturaCabeceraDto.fechaEmision,
                GiftCard = _TipoMetodoPago == 27 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Moneda = _CodigoMoneda,
                NroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                SucursalId = Principal.WSUCURSALID,
                Tarjeta = _TipoMetodoPago == 2 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                UsuarioId = Principal.UsuarioLogueadoDto.UsuarioId.Trim(),
                VentaId = 0
            };

            // The authorization code is stored only when ConAutorizacionSustancia is true, else an
            // empty string; VentaId is 0 as in the other sale records.
            VentasSustanciasDto ventaSustancias = new VentasSustanciasDto
            {
                SucursalId = Principal.WSUCURSALID,
                VentaId = 0,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                CodigoAutorizacion = ConAutorizacionSustancia ? CodigoAutorizacionSustancia : "",
                ConAutorizacion = ConAutorizacionSustancia,
                FechaHoraRegistro = _Sfe_FacturaCabeceraDto.fechaEmision,
                UsuarioId = Principal.UsuarioLogueadoDto.UsuarioId.Trim()
            };

            // FacturaStandardDetalleDto receives the _Sfe_FacturaDetalleDtos field itself, the
            // list each call clears and refills.
            _FacturaStandardComercialDto = new FacturaStandardComercialDto
            {
                FacturaStandardCabeceraDto = _Sfe_FacturaCabeceraDto,
                FacturaStandardDetalleDto = _Sfe_FacturaDetalleDtos,
                Sfe_FacturaEmitidaDto = _Sfe_FacturaEmitidaDto,
                VentaCabecera = cabVenta,
                VentaDetalle = detallesVentas,
                VentasSustanciasDto = ventaSustancias
            };
        }

        /// <summary>
        /// Builds the outgoing request for the invoice just stored, reading client data and CUF
        /// from _Sfe_FacturaCabeceraDto and lines from _Sfe_FacturaDetalleDtos.
        /// LLenarDatosComercialDiv5Sql must run first for the same fila; otherwise the previous
        /// invoice's values are sent, or, if no header was ever built, a NullReferenceException is
        /// thrown.
        /// </summary>
        private void LLenarDatosFacturaDiv5Request()
        {
            // This is this invoice's total, set by LLenarDatosComercialDiv5Sql; only
            // montoGiftCard uses it.
            decimal total = _Sfe_FacturaCabeceraDto.montoTotal;
            var random = new Random();
            // Random.Next excludes its upper bound, so with 10 legends the drawn id is 1 to 9;
            // Next throws ArgumentOutOfRangeException when the catalog is empty, Convert.ToByte
            // throws OverflowException above 255, and First throws InvalidOperationException when
            // no legend has the drawn id.
            var llave = Convert.ToByte(random.Next(1, Principal.CatalogoLeyendaDtos.Count));
            var leyendaDto = (from x in Principal.CatalogoLeyendaDtos.ToList() where x.LeyendaId == llave select x).First();

            // Unlike the stored header, codigoExcepcion is always 0 and an absent complemento is
            // an empty string rather than null; the legend drawn above is set only here.
            _FacturaStandardCabeceraDto = new FacturaStandardCabeceraDto
            {
                descuentoAdicional = 0,
                cafc = EsFacContingencia ? CodigoCafc : null,
                codigoCliente = _Sfe_FacturaCabeceraDto.numeroDocumento,
                codigoExcepcion = 0,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = (int)_CodigoMoneda,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 ? !string.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : "" : "",
                cuf = _CufResponseDto.codigoCuf,
                direccion = Principal.WDIRECCION_SUCURSAL,
                leyenda = leyendaDto.DescripcionLeyenda,
                montoGiftCard = _TipoMetodoPago == 27 ? total : 0,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nombreRazonSocial = _Sfe_FacturaCabeceraDto.nombreRazonSocial,
                numeroDocumento = _Sfe_FacturaCabeceraDto.numeroDocumento,
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago != 2 ? null : Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()),
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = _TipoCambio,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim()
            };

            // Cleared for the same reuse reason; lines are copied field by field from the stored
            // lines, so the request carries the same split quantities, prorated discounts and
            // rounded subtotals.
            _FacturaStandardDetalleDtos.Clear();

            foreach (var item in _Sfe_FacturaDetalleDtos)
            {
                FacturaStandardDetalleDto facturaStandardDetalleDto = new FacturaStandardDetalleDto
                {
                    actividadEconomica = item.actividadEconomica,
                    cantidad = item.cantidad,
                    codigoProducto = item.codigoProducto,
                    codigoProductoSin = item.codigoProductoSin,
                    descripcion = item.descripcion,
                    montoDescuento = item.montoDescuento,
                    numeroImei = null,
                    numeroSerie = null,
                    precioUnitario = item.precioUnitario,
                    subTotal = item.subTotal,
                    unidadMedida = item.unidadMedida
                };

                _FacturaStandardDetalleDtos.Add(facturaStandardDetalleDto);
            }

            _FacturaDto = new FacturaDto
            {
                cabecera = _FacturaStandardCabeceraDto,
                detalle = _FacturaStandardDetalleDtos
            };

            // Contingency requests pass the contingency emission date, control code and CUFD;
            // otherwise the server date and time go in.
            if (EsFacContingencia)
            {
                _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaContingenciaRequest(_FacturaDto, _TipoEmision, FechaEmisionContingencia, CodigoControlCUFDContingencia, CodigoCUFDContingencia);
            }
            else
            {
                _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaRequest(_FacturaDto, _TipoEmision, _FechaHoraServidor);
            }
        }

        /// <SUMMary>
        /// Datos Cabecera y Detalle
        /// </SUMMary>
        private void LLenarDatosComercialSql()
        {
            // Header amounts come from the txtTotal box, not from the grid lines;
            // Convert.ToDecimal parses with the current culture and throws FormatException on
            // non-numeric text.
            decimal total = Convert.ToDecimal(txtTotal.Text);
            _Sfe_FacturaCabeceraDto = new Sfe_FacturaCabeceraDto
            {
                descuentoAdicional = 0,
                cafc = EsFacContingencia ? CodigoCafc : null,
                codigoCliente = txtNroDocumento.Text.Trim(),
                codigoExcepcion = _CodigoExcepcion,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = (int)_CodigoMoneda,
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 ? !string.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : null : null,
                cuf = _CufResponseDto.codigoCuf,
                cufd = EsFacContingencia ? CodigoCUFDContingencia : Principal.CufdActivoDto.CodigoCufd,
                direccion = Principal.WDIRECCION_SUCURSAL,
                fechaEmision = _CufRequestDto.FechaEnvio,
                leyenda = "",
                montoGiftCard = _TipoMetodoPago == 27 ? total : 0,
                montoTotal = total,
                montoTotalMoneda = total,
                montoTotalSujetoIva = total,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nitEmisor = Convert.ToInt64(Principal.WNIT_EMPRESA),
                nombreRazonSocial = txtRazonSocial.Text.Trim(),
                numeroDocumento = txtNroDocumento.Text.Trim(),
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago != 2 ? null : Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()),
                razonSocialEmisor = Principal.WRAZON_SOCIAL_EMPRESA,
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = _TipoCambio,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim(),
                anulado = false,
                facturaCabeceraId = 0,
                fecha = _FechaHoraServidor.FechaToStringIso2(),
                nroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                sucursalId = Principal.WSUCURSALID,
                validadoSin = false 
            };

            // Cleared because the field list is reused across calls.
            _Sfe_FacturaDetalleDtos.Clear();

            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                // Keeps rows whose cell at position 1 is non-empty and whose cell at position 3 is
                // positive; && stops before the conversion when a value is null, so empty rows are
                // skipped, but a non-numeric cell throws.
                if (item.Cells[1].Value != null && item.Cells[3].Value != null && !string.IsNullOrEmpty(item.Cells[1].Value.ToString()) && Convert.ToDecimal(item.Cells[3].Value) > 0)
                {
                    // Fills the shared per-line fields read by the initializer below, so it must
                    // come first.
                    AsignarValoresFacturaDetalle(item);

                    // The local _Descuento declared further down is in scope for the whole method
                    // body, so the field is reached as this._Descuento.
                    var sfeFacturaDetalleDto = new Sfe_FacturaDetalleDto
                    {
                        actividadEconomica = _ActividadEconomica,
                        cantidad = _Cantidad,
                        codigoProducto = _Codigo,
                        codigoProductoSin = _CodigoSin,
                        descripcion = _Descripcion,
                        montoDescuento = this._Descuento,
                        numeroImei = null,
                        numeroSerie = null,
                        precioUnitario = _Precio,
                        subTotal = _SubTotal,
                        unidadMedida = _UnidadMedida,
                        facturaCabeceraId = 0,
                        sucursalId = Principal.WSUCURSALID
                    };

                    _Sfe_FacturaDetalleDtos.Add(sfeFacturaDetalleDto);
                }
            }

            // Built as in the split version: not sent, empty reception code and xml.
            _Sfe_FacturaEmitidaDto = new Sfe_FacturaEmitidaDto
            {
                FacturaPorContingencia = EsFacContingencia,
                CodigoRecepcion = "", 
                Cuf = _Sfe_FacturaCabeceraDto.cuf,
                EnviadoSin = false,
                FacturaCabeceraId = 0,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaEmision = _CufRequestDto.FechaEnvio,
                NumeroFactura = _NroFactura,
                SucursalId = Principal.WSUCURSALID,
                TipoEmision = _TipoEmision,
                xml = ""
            };

            decimal _Descuento = 0;
            List<VentaDetalleDto> detallesVentas = new List<VentaDetalleDto>();

            // Sale lines follow the same rules as in LLenarDatosComercialDiv5Sql: unrounded
            // Anotado, half-to-even Cobrado minus discount.
            foreach (var item in _Sfe_FacturaDetalleDtos)
            {
                decimal descuento = item.montoDescuento.HasValue ? Convert.ToDecimal(item.montoDescuento.ToString()) : 0;

                VentaDetalleDto detallesVenta = new VentaDetalleDto
                {
                    Anotado = item.cantidad * item.precioUnitario,
                    Cantidad = item.cantidad,
                    Cobrado = decimal.Round(item.cantidad * item.precioUnitario, 2) - descuento,
                    Descuento = descuento,
                    StockProductoId = item.codigoProducto,
                    SucursalId = Principal.WSUCURSALID,
                    VentaId = 0
                };

                _Descuento += descuento;

                detallesVentas.Add(detallesVenta);
            }

            // Anotado is the txtTotal value plus summed discounts; payment-method amounts and
            // client fallback work as in the split version.
            VentaCabeceraDto cabVenta = new VentaCabeceraDto
            {
                Anotado = _Sfe_FacturaCabeceraDto.montoTotal + _Descuento,
                Anulado = false,
                DescuentoAdicional = _Sfe_FacturaCabeceraDto.descuentoAdicional,
                ClienteId = _ClienteDto != null ? _ClienteDto.ClienteId.ToString() : Principal.WCLIENTE_CONTADO,
                Cobrado = _Sfe_FacturaCabeceraDto.montoTotal,
                CuentasXCobrar = _TipoMetodoPago == 6 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Descuento = _Descuento,
                Facturado = true,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                FechaHoraRegistro = _Sfe_FacturaCabeceraDto.fechaEmision,
                GiftCard = _TipoMetodoPago == 27 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                Moneda = _CodigoMoneda,
                NroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                SucursalId = Principal.WSUCURSALID,
                Tarjeta = _TipoMetodoPago == 2 ? _Sfe_FacturaCabeceraDto.montoTotal : 0,
                UsuarioId = Principal.UsuarioLogueadoDto.UsuarioId.Trim(),
                VentaId = 0
            };

            // Authorization code kept only when ConAutorizacionSustancia is true.
            VentasSustanciasDto ventaSustancias = new VentasSustanciasDto
            {
                SucursalId = Principal.WSUCURSALID,
                VentaId = 0,
                Fecha = _Sfe_FacturaCabeceraDto.fecha,
                CodigoAutorizacion = ConAutorizacionSustancia ? CodigoAutorizacionSustancia : "",
                ConAutorizacion = ConAutorizacionSustancia,
                FechaHoraRegistro = _Sfe_FacturaCabeceraDto.fechaEmision,
                UsuarioId = Principal.UsuarioLogueadoDto.UsuarioId.Trim()
            };

            // Bundles the stored records; the detail list is the reused field.
            _FacturaStandardComercialDto = new FacturaStandardComercialDto
            {
                FacturaStandardCabeceraDto = _Sfe_FacturaCabeceraDto,
                FacturaStandardDetalleDto = _Sfe_FacturaDetalleDtos,
                Sfe_FacturaEmitidaDto = _Sfe_FacturaEmitidaDto,
                VentaCabecera = cabVenta,
                VentaDetalle = detallesVentas,
                VentasSustanciasDto = ventaSustancias
            };
        }

        /// <SUMMary>
        /// Datos Request Facturar
        /// </SUMMary>
        private void LLenarDatosFacturaRequest()
        {
            // Read again from txtTotal; here it feeds only montoGiftCard.
            decimal montoTotal = Convert.ToDecimal(txtTotal.Text);

            var random = new Random();
            // Legend id is drawn as in LLenarDatosFacturaDiv5Request, with the same range and
            // exceptions.
            var llave = Convert.ToByte(random.Next(1, Principal.CatalogoLeyendaDtos.Count));
            var leyendaDto = (from x in Principal.CatalogoLeyendaDtos.ToList() where x.LeyendaId == llave select x).First();

            // Client data is read from the text boxes again rather than from
            // _Sfe_FacturaCabeceraDto, so edits between the two calls would make the request
            // differ from the stored header.
            _FacturaStandardCabeceraDto = new FacturaStandardCabeceraDto
            {
                descuentoAdicional = 0, 
                cafc = EsFacContingencia ? CodigoCafc : null, 
                codigoCliente = txtNroDocumento.Text.Trim(),
                codigoExcepcion = 0,
                codigoMetodoPago = _TipoMetodoPago,
                codigoMoneda = (int)_CodigoMoneda,
                codigoTipoDocumentoIdentidad = _TipoDocumentoIdentidad,
                complemento = _TipoDocumentoIdentidad == 1 ? !string.IsNullOrEmpty(txtComplemento.Text) ? txtComplemento.Text.Trim() : "" : "",
                cuf = _CufResponseDto.codigoCuf,
                direccion = Principal.WDIRECCION_SUCURSAL,
                leyenda = leyendaDto.DescripcionLeyenda,
                montoGiftCard = _TipoMetodoPago == 27 ? montoTotal : 0,
                municipio = Principal.WMUNICIPIO_SUCURSAL,
                nombreRazonSocial = txtRazonSocial.Text.Trim(),
                numeroDocumento = txtNroDocumento.Text.Trim(),
                numeroFactura = _NroFactura,
                numeroTarjeta = _TipoMetodoPago != 2 ? null : Convert.ToInt64(mtxtNroInicial.Text.Trim() + "00000000" + mtxtNroFinal.Text.Trim()),
                telefono = Principal.WTELEFONO_SUCURSAL,
                tipoCambio = _TipoCambio,
                usuario = Principal.UsuarioLogueadoDto.Nombre.Trim()
            };

            _FacturaStandardDetalleDtos.Clear();

            foreach (DataGridViewRow item in dgwDatos.Rows)
            {
                // Unlike the positional check in LLenarDatosComercialSql, this one also requires
                // Total > 0, so a row with a zero Total can be stored yet left out of the request.
                if (item.Cells["Codigo"].Value != null && item.Cells["Cantidad"].Value != null && item.Cells["Total"].Value != null && !string.IsNullOrEmpty(item.Cells["Codigo"].Value.ToString()) && Convert.ToDecimal(item.Cells["Cantidad"].Value) > 0 && Convert.ToDecimal(item.Cells["Total"].Value) > 0)
                {
                    AsignarValoresFacturaDetalle(item);

                    // Here _Descuento is the field set by AsignarValoresFacturaDetalle, as this
                    // method declares no local of that name.
                    FacturaStandardDetalleDto facturaStandardDetalleDto = new FacturaStandardDetalleDto
                    {
                        actividadEconomica = _ActividadEconomica,
                        cantidad = _Cantidad,
                        codigoProducto = _Codigo,
                        codigoProductoSin = _CodigoSin,
                        descripcion = _Descripcion,
                        montoDescuento = _Descuento,
                        numeroImei = null,
                        numeroSerie = null,
                        precioUnitario = _Precio,
                        subTotal = _SubTotal,
                        unidadMedida = _UnidadMedida
                    };

                    _FacturaStandardDetalleDtos.Add(facturaStandardDetalleDto);
                }
            }

            _FacturaDto = new FacturaDto
            {
                cabecera = _FacturaStandardCabeceraDto,
                detalle = _FacturaStandardDetalleDtos
            };

            // Same choice between contingency and normal request builders as in the split version.
            if (EsFacContingencia)
            {
                _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaContingenciaRequest(_FacturaDto, _TipoEmision, FechaEmisionContingencia, CodigoControlCUFDContingencia, CodigoCUFDContingencia);
            }
            else
            {
                _FacturaCompraVentaRequestDto = Principal.ObtenerFacturaCompraVentaRequest(_FacturaDto, _TipoEmision, _FechaHoraServidor);
            }
        }

        /// <summary>
        /// Copies one grid row into the form's per-line fields (_Cantidad, _Precio, _SubTotal,
        /// _Descuento, codes, description, unit), which both grid methods read right after calling
        /// it.
        /// </summary>
        private void AsignarValoresFacturaDetalle(DataGridViewRow item)
        {
            _Cantidad = Convert.ToDecimal(item.Cells["Cantidad"].Value);
            // decimal.Round without a mode rounds half to even, e.g. 2.345 becomes 2.34.
            _Precio = decimal.Round(Convert.ToDecimal(item.Cells["Precio"].Value), 2);
            // Total and Descuento go through ToString, so a null value in either cell throws
            // NullReferenceException.
            _SubTotal = Convert.ToDecimal(item.Cells["Total"].Value.ToString());
            _Descuento = Convert.ToDecimal(item.Cells["Descuento"].Value.ToString());
            // _CodigoSin matches the cell at position 1, while the activity and unit lookups below
            // match the "Codigo" cell; First throws InvalidOperationException when no homologation
            // entry has the code.
            _CodigoSin = Convert.ToInt32((from x  in Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells[1].Value.ToString()) select x).First().CodigoIdSin);
            _Codigo = item.Cells["Codigo"].Value.ToString();
            _Descripcion = item.Cells["Nombre"].Value.ToString();
            // Each lookup scans Principal.HomologacionMostrarDatosDtos on its own.
            _ActividadEconomica = (from x in Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells["Codigo"].Value.ToString()) select x).First().CodigoActividad;
            _UnidadMedida = (from x in Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == item.Cells["Codigo"].Value.ToString()) select x).First().UnidadIdSin;
        }

        #endregion
    }
}
