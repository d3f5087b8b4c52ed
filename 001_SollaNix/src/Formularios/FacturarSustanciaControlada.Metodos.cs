/*
 * Prepares and runs a sales-invoice form for substance products, kept in an item grid.
 * AsignarValoresInicales sets defaults, loads the product list (cut down to authorized products
 * when ConAutorizacionSustancia is set) and locks the form when there is no active CUFD, the user
 * is not an enabled cashier, or the digital signature has expired. A product code reaches the grid
 * through IFormInterface.ObternerDatos, which the product picker opened by
 * AbrirFormObtenerListaProductos calls back. That method stores the match in
 * _StockProductosPrecioDto, checks it with the duplicate and service/product rules, and lets
 * LLenaDatosProducto write the row. _StockProductosPrecioDto is the shared pending selection:
 * validators null it on rejection and the filling code nulls it after use. Client document lookup,
 * NIT verification, card-number checks and CUFD retrieval share Principal's session state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SollaNix.FormInterfaces;
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using Herramientas;
using Models;
using Newtonsoft.Json;

namespace SollaNix.Formularios
{
    public partial class FacturarSustanciaControlada : Formularios.FormBase, IFormInterface<StockProductosPrecioDto>, IFormAyudaBusqueda
    {
        /// <summary>
        /// Requests a new CUFD with the request Principal builds and stores it as an active record
        /// dated by the server clock. It then reloads Principal.CufdActivoDto from the database.
        /// Returns true once the insert has completed. An exception from any call is caught, and
        /// the method returns whatever DatoCufd held when it was thrown.
        /// </summary>
        private async Task<bool> ObtieneCufd()
        {
            bool DatoCufd = false;
            // The repository is built on each call, so it uses the HttpClient and TokenSfe that
            // Principal holds at that moment.
            _ApiCufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);
            CufdResponseDto response;
            try
            {
                // The server date is read before the remote call, and its Fecha and FechaHora
                // become the record's Fecha and FechaRegistro instead of the local clock.
                FechaServidorDto _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync();
                CufdRequestDto request = Principal.ObtenerCufdRequest();
                response = await _ApiCufdRepositorio.ApiObtenerCufdAsync(request);
                if (response.transaccion)
                {
                    Sfe_CufdDto cufdNew = new Sfe_CufdDto
                    {
                        SucursalId = Principal.WSUCURSALID,
                        CufdId = 0,
                        CodigoSucursal = Principal.WSUCURSALID_SIN,
                        PuntoVentaId = Principal.CuisDto.PuntoVentaId,
                        CuisId = Principal.CuisDto.CuisId,
                        CodigoCufd = response.codigo,
                        CodigoControl = response.codigoControl,
                        Direccion = response.direccion,
                        FechaVigencia = Convert.ToDateTime(global::Herramientas.Funciones.FechaToStringIso3(response.fechaVigencia)),
                        Activo = true,
                        Fecha = _FechaServidorDto.Fecha,
                        FechaRegistro = Convert.ToDateTime(global::Herramientas.Funciones.FechaToStringIso3(_FechaServidorDto.FechaHora))
                    };

                    Sfe_CufdDto resultado = await _Sfe_CufdRepositorio.InsertAsync(cufdNew);
                    DatoCufd = true;
                }
                // This runs even when response.transaccion is false, so Principal always ends up
                // with whatever record the database reports as active for the branch.
                Principal.CufdActivoDto = await _Sfe_CufdRepositorio.GetCufdActivoAsync(Principal.WSUCURSALID);
            }
            catch (Exception)
            {

            }
            return DatoCufd;
        }

        /// <summary>
        /// Sends the prepared _FacturaCompraVentaRequestDto and blocks until the response arrives.
        /// </summary>
        private void EnviarFacturaSin()
        {
            // Clearing the field first means that if RecepcionApiAsync throws, the field is left
            // null rather than holding the previous invoice's response.
            _FacturaResponseDto = null;
            _FacturaResponseDto = _ApiFacturaStandardRepositorio.RecepcionApiAsync(_FacturaCompraVentaRequestDto).Result;
        }

        /// <summary>
        /// Writes the default text into txtCotizacionOficial. The bank-transfer and QR payment
        /// buttons are shown only when Principal.WCOI is 112; otherwise their visibility stays as
        /// the designer left it.
        /// </summary>
        private void DarFormatoControlUsuario()
        {
            txtCotizacionOficial.Text = "6.96";
            if (Principal.WCOI == 112)
            {
                rbtTransacionBancaria.Visible = true;
                rbtPagoQR.Visible = true;
            }
        }

        /// <summary>
        /// Applies a document-type radio change only while _CambioEstadoRadioButton is set.
        /// Clearing the flag at once makes a second call (for example the event of the button being
        /// unchecked) do nothing but re-enable txtNroDocumento.
        /// </summary>
        private void EventoChechedChanged()
        {
            txtNroDocumento.Enabled = true;
            if (_CambioEstadoRadioButton)
            {
                _CambioEstadoRadioButton = false;
                if (RbtOd.Checked)
                {
                    // The OD type fills in a placeholder name and the number held in
                    // Principal.WCLIENTE_CONTADO.
                    txtRazonSocial.Text = "SIN NOMBRE";
                    txtNroDocumento.Text = Principal.WCLIENTE_CONTADO;
                }
                else if (rbtCex.Checked)
                {
                    // The CEX type forces the fixed number "99001" and locks the field so it
                    // cannot be edited.
                    txtNroDocumento.Text = "99001";
                    txtNroDocumento.Enabled = false;
                }
                else
                {
                    // For the other types the fields are cleared only if they still hold the OD
                    // placeholder number, so a number the user typed is kept.
                    if (txtNroDocumento.Text == Principal.WCLIENTE_CONTADO)
                    {
                        txtRazonSocial.Text = string.Empty;
                        txtNroDocumento.Text = string.Empty;
                    }
                }
                // Maps the checked button to a document type code: CI 1, CEX 2, Pasaporte 3, OD 4,
                // NIT 5. If none is checked, the previous code stays.
                if (rbtCi.Checked)
                    _TipoDocumentoIdentidad = 1;
                if (rbtCex.Checked)
                    _TipoDocumentoIdentidad = 2;
                if (rbtPasaporte.Checked)
                    _TipoDocumentoIdentidad = 3;
                if (RbtOd.Checked)
                    _TipoDocumentoIdentidad = 4;
                if (rbtNit.Checked)
                    _TipoDocumentoIdentidad = 5;
                // The complement field applies only to CI. For every other type it is emptied so
                // no stale value remains.
                if (!rbtCi.Checked)
                {
                    txtComplemento.Enabled = false;
                    txtComplemento.Text = string.Empty;
                }
                else
                {
                    txtComplemento.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Checks the masked first and last card digits. When both are filled, each must be exactly
        /// 4 characters after Trim and pass SoloNumerosSinCeroAlInicio with length 4; for example
        /// "123" fails the length check with the first message. When either is empty, the method
        /// fails only for payment method 2, checking the final number before the initial one. Under
        /// any other method, one filled and one empty field still passes.
        /// </summary>
        private bool ValidarNroTarjeta()
        {
            if (!string.IsNullOrEmpty(mtxtNroInicial.Text) && !string.IsNullOrEmpty(mtxtNroFinal.Text))
            {
                if (mtxtNroInicial.Text.Trim().Length != 4)
                {
                    MostrarMensajes("El formato de número Inicial de tarjeta no es valido debe ser del tipo 9999", 1);
                    return false;
                }
                if (mtxtNroFinal.Text.Trim().Length != 4)
                {
                    MostrarMensajes("El formato de número Final de tarjeta no es valido debe ser del tipo 9999", 1);
                    return false;
                }
                if (!UtilFunciones.SoloNumerosSinCeroAlInicio(mtxtNroInicial.Text, 4))
                {
                    MostrarMensajes("El numero Inical de Tarjeta no es valido no debe contener ceros al inicio", 1);
                    return false;
                }
                if (!UtilFunciones.SoloNumerosSinCeroAlInicio(mtxtNroFinal.Text, 4))
                {
                    MostrarMensajes("El numero Final de Tarjeta no es valido no debe contener ceros al inicio", 1);
                    return false;
                }
            }
            else
            {
                if (_TipoMetodoPago == 2 && string.IsNullOrEmpty(mtxtNroFinal.Text))
                {
                    MostrarMensajes("El número de Tarjeta Final no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", 1);
                    return false;
                }
                if (_TipoMetodoPago == 2 && string.IsNullOrEmpty(mtxtNroInicial.Text))
                {
                    MostrarMensajes("El número de Tarjeta Inicial no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", 1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds up the Total cell of every row whose Cantidad and Precio are both non-empty, so the
        /// grid's blank new row and blanked rows are skipped. For example, totals 10.5 and 4 give
        /// "14.50" with the N2 format, using the current culture's separators. A counted row must
        /// have a Total that converts to decimal, or the conversion throws.
        /// </summary>
        private void SumaMontoTotal()
        {
            decimal sumaTotal = 0;
            foreach (DataGridViewRow r in dgwDatos.Rows)
            {
                if (r.Cells["Cantidad"].Value != null && !string.IsNullOrEmpty(r.Cells["Cantidad"].Value.ToString()) &&
                    r.Cells["Precio"].Value != null && !string.IsNullOrEmpty(r.Cells["Precio"].Value.ToString()))
                    sumaTotal += Convert.ToDecimal(r.Cells["Total"].Value.ToString());
            }
            txtTotal.Text = sumaTotal.ToString("N2");
        }

        /// <summary>
        /// Resets payment, currency, document and client state, then sets the date from the server.
        /// Checks the cashier and signature, loads the product list, and enables or locks the form.
        /// Always returns true; failures show up as disabled controls and messages.
        /// </summary>
        private async Task<bool> AsignarValoresInicales()
        {
            _ClienteConsorcioSytatia = false;
            _TipoDocumentoIdentidad = 5; //Nit
            _TipoMetodoPago = 1; //Efectivo
            _TipoCambio = 1;
            _CodigoMoneda = 1;
            _CodigoExcepcion = 0;
            _LogoEmpresa = Sfe_Funciones.AsignarLogoEmpresa(Principal.WCOI);
            FechaServidorDto fecha = await _ConfigRepositorio.GetFechaServidorAsync();
            dtpFecha.Value = fecha.Fecha;
            bool habilitado = await CajeroHabilitado(Principal.UsuarioLogueadoDto.UsuarioId);
            bool FirmaActiva = true;
            // The expiry comparison uses dates only, so a signature expiring on a given day
            // already counts as expired on that day.
            if (Principal.FirmaDigitalDto is not null)
            {
                FechaServidorDto fechaServidorSql = await _ConfigRepositorio.GetFechaServidorAsync();
                DateTime _FechaHoraServidor = fechaServidorSql.FechaHora;
                DateTime _FechaHoraFirma = Principal.FirmaDigitalDto.FechaExpiracion;
                if (_FechaHoraServidor.Date >= _FechaHoraFirma.Date)
                {
                    MostrarMensajes("Su Firma Digital ya vencio. Revise. \n\n Fecha de Vencimiento: " + Principal.FirmaDigitalDto.FechaExpiracion.Date.ToString(), 3);
                    FirmaActiva = false;
                }
            }
            // WL_CLIE_PRECIO selects the client-specific price list instead of the general one.
            if (Principal.WL_CLIE_PRECIO)
            {
                _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProdSustanciasConPreciosClienteAsync(true);
            }
            else
            {
                _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProdSustanciasConPreciosAsync(true);
            }
            // The inner join keeps only products whose Codigo equals some StockProductoId in
            // _AutorizacionSustaConProductoDto. A product matched by several authorization entries
            // appears once per match.
            if (ConAutorizacionSustancia)
            {
                var dato0 =
                   from Prod in _StockProductosPrecioDtos
                   join Autoriz in _AutorizacionSustaConProductoDto
                   on Prod.Codigo equals Autoriz.StockProductoId
                   select new
                   {
                       ProdSus = Prod
                   };

                List<StockProductosPrecioDto> ListaProd = new List<StockProductosPrecioDto>();
                foreach (var item in dato0)
                {
                    var valor = item.ProdSus;
                    ListaProd.Add(valor);
                }
                _StockProductosPrecioDtos.Clear();
                _StockProductosPrecioDtos = ListaProd;
            }
            // Locks data entry when there is no active CUFD, the user is not an enabled cashier,
            // or the signature has expired. The expired-signature message was already shown above,
            // so only the other two causes are reported here, a missing CUFD taking precedence.
            if (!(habilitado && Principal.CufdActivoDto != null) || !FirmaActiva)
            {
                dgwDatos.Enabled = false;
                fbtnGrabar.Enabled = false;
                txtNroDocumento.Enabled = false;
                txtRazonSocial.Enabled = false;
                gbxTipoDocumento.Enabled = false;
                gbxTipoPago.Enabled = false;
                if (Principal.CufdActivoDto == null)
                    MostrarMensajes("No existe Cufd activo active el mismo en la opcion Obtener Cufd.", 3);
                else if (!habilitado)
                    MostrarMensajes("Usted no esta habilitado como Cajero, por favor revise.", 3);
            }
            // Editability is set by column position (2, 4, 6), so reordering the grid's columns
            // changes which columns these flags control.
            dgwDatos.Columns[2].ReadOnly = !Principal.WEDIT_NOMBRE_PROD;
            dgwDatos.Columns[4].ReadOnly = !Principal.WEDIT_PRECIO;
            dgwDatos.Columns[6].ReadOnly = !Principal.WEDIT_TOTAL;
            // Only for WCOI value 143 does the form show the Sytatia branch selector, load its
            // clients and default to 3 copies. Elsewhere the empty list makes
            // LlenaConboClienteSytatia leave the client flag untouched.
            if (Principal.WCOI == 143)
            {
                cmbSucursalesSytatia.Visible = true;
                lblSucursales.Visible = true;
                _ClienteSytatiaDtos = await _ClientesRepositorio.GetClientesSytatiaAsync(true);
                nudNumeroCopias.Value = 3;
            }
            else
                _ClienteSytatiaDtos = new List<ClienteSytatiaDto>();
            return true;
        }

        /// <summary>
        /// Caches the enabled-cashier record in Principal.CajeroHabilitadoDto. Once that is set,
        /// later calls return true without querying, whatever pUsuarioId is passed. A null lookup
        /// result leaves the cache empty and returns false.
        /// </summary>
        private async Task<bool> CajeroHabilitado(string pUsuarioId)
        {
            if (Principal.CajeroHabilitadoDto is null)
            {
                CajeroHabilitadoDto cajero = await _CajerosRepositorio.ObtenerCajeroHabilitadoUsuarioIdAsync(pUsuarioId);
                if (cajero != null)
                {
                    Principal.CajeroHabilitadoDto = cajero;
                }
                else
                {
                    Principal.CajeroHabilitadoDto = null;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts grid rows whose Codigo equals the pending product's code and rejects once the
        /// count reaches cantDupli. With 1, as ObternerDatos passes, any existing row with that
        /// code rejects it. When not in authorization mode and no document number is entered, the
        /// method only shows the message and still returns true.
        /// </summary>
        private bool ValidarArticulosDuplicadosDigitado(int cantDupli)
        {
            if (!ConAutorizacionSustancia && txtNroDocumento.Text.Trim() == "")
            {
                MostrarMensajes("Digite el numero de Documento antes de elegir el item", 3);
            }
            else
            {
                // _StockProductosPrecioDto is null when the code lookup found nothing. Reading
                // Codigo then throws, and the exception is shown by the caller's catch.
                string cod = _StockProductosPrecioDto.Codigo;
                int cant = 0;
                foreach (DataGridViewRow row in dgwDatos.Rows)
                {
                    if (row.Cells[1].Value != null)
                    {
                        string codigo = row.Cells["Codigo"].Value.ToString();
                        // With cantDupli 2 the message names the pending product rather than the
                        // grid row's own name.
                        string nombre = cantDupli == 2 ? _StockProductosPrecioDto.Nombre : row.Cells["Nombre"].Value.ToString();
                        if (cod == codigo)
                            cant++;
                        // For example, with cantDupli 1 the first row holding the same code raises
                        // cant to 1 and ends the scan at once.
                        if (cant >= cantDupli)
                        {
                            MostrarMensajes("el codigo de producto esta duplicado \n" + codigo + "-" + nombre + ", \n por favor revise.", 3);
                            // Clearing the pending product on rejection keeps it from being
                            // written into the grid later.
                            _StockProductosPrecioDto = null;
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Before saving, checks every row that has a code and a positive column 3 value against
        /// all rows. A second row with the same code fails, even one whose column 3 value is zero,
        /// because the inner count ignores that column. The cost grows with the square of the row
        /// count.
        /// </summary>
        private bool ValidarArticulosDuplicados()
        {
            foreach (DataGridViewRow row in dgwDatos.Rows)
            {
                if (row.Cells[1].Value != null && row.Cells[3].Value != null &&
                    !string.IsNullOrEmpty(row.Cells[1].Value.ToString())
                    && Convert.ToDecimal(row.Cells[3].Value) > 0)
                {
                    string cod = row.Cells["Codigo"].Value.ToString();
                    int cant = 0;
                    foreach (DataGridViewRow rowd in dgwDatos.Rows)
                    {
                        if (rowd.Cells[1].Value != null)
                        {
                            string codigo = rowd.Cells["Codigo"].Value.ToString();
                            string nombre = rowd.Cells["Nombre"].Value.ToString();
                            if (cod == codigo)
                                cant++;
                            if (cant >= 2)
                            {
                                MostrarMensajes("el codigo de producto esta duplicado \n" + codigo + "-" + nombre + ", \n por favor revise.", 3);
                                _StockProductosPrecioDto = null;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Requires a document number and a business name, then scans the rows and stops at the
        /// first one that breaks a rule. A code with an empty or zero column 3 value asks for a
        /// price. A column 3 value without a code asks for the service code. For example, a row
        /// with a code and column 3 at -5 passes the first two checks and fails the third.
        /// </summary>
        private bool ValidarCamposParaFactura()
        {
            if (string.IsNullOrEmpty(txtNroDocumento.Text))
            {
                MostrarMensajes("El campo Número de Documento no puede estar vacio, por favor revise.", 1);
                return false;
            }
            else if (string.IsNullOrEmpty(txtRazonSocial.Text))
            {
                MostrarMensajes("El campo Razon social no puede estar vacio, por favor revise.", 1);
                return false;
            }
            else
            {
                bool Continua = true;
                foreach (DataGridViewRow row in dgwDatos.Rows)
                {
                    if (row.Cells[1].Value != null && !string.IsNullOrEmpty(row.Cells[1].Value.ToString()) && (row.Cells[3].Value == null || string.IsNullOrEmpty(row.Cells[3].Value.ToString()) || Convert.ToDecimal(row.Cells[3].Value) == 0))
                    {
                        MostrarMensajes("Debe colocar el precio de venta, por favor revise.", 1);
                        Continua = false;
                        break;
                    }
                    else if (row.Cells[3].Value != null && !string.IsNullOrEmpty(row.Cells[3].Value.ToString()) && (row.Cells[1].Value == null || string.IsNullOrEmpty(row.Cells[1].Value.ToString())))
                    {
                        MostrarMensajes("Debe colocar el codigo de servicio, por favor revise.", 1);
                        Continua = false;
                        break;
                    }
                    else if (row.Cells["Total"].Value != null && Convert.ToDecimal(row.Cells[3].Value) <= 0)
                    {
                        MostrarMensajes("El Total no puede ser menor o igual a cero, por favor revise el registro.", 1);
                        Continua = false;
                        break;
                    }
                }
                return Continua;
            }
        }

        /// <summary>
        /// Acts only when the current cell is a button cell; otherwise it returns true without
        /// doing anything. It loads the search list, filters it by authorization the same way
        /// AsignarValoresInicales does, and opens the picker modally with this form as its
        /// FormInterface. The picker then calls back into ObternerDatos. Any exception is shown and
        /// yields false.
        /// </summary>
        private async Task<bool> AbrirFormObtenerListaProductos()
        {
            try
            {
                DataGridViewCell celda = dgwDatos.CurrentCell;
                if (celda is DataGridViewButtonCell)
                {
                    //primero obtenemos la lista
                    FormObtenerListaProductos hijo = new FormObtenerListaProductos();
                    List<AyudaBusquedaDto> listaProd = await _HomologacionProductosServiciosRepositorio.GetAyudaBusquedaSustanciaAsync(true);
                    //pasamos la lista al formulario hijo
                    if (ConAutorizacionSustancia)
                    {
                        var dato0 =
                            from Prod in listaProd
                            join Autoriz in _AutorizacionSustaConProductoDto
                            on Prod.Codigo equals Autoriz.StockProductoId
                            select new
                            {
                                ProdSus = Prod
                            };

                        List<AyudaBusquedaDto> ListaProd = new List<AyudaBusquedaDto>();
                        foreach (var item in dato0)
                        {
                            var valor = item.ProdSus;
                            ListaProd.Add(valor);
                        }
                        listaProd.Clear();
                        listaProd = ListaProd;
                    }
                    hijo.AyudaBusquedaDtos = listaProd;
                    //Pasamos la interface
                    hijo.FormInterface = this;
                    //mostramos el formulario
                    hijo.ShowDialog();
                }
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 3);
                return false;
            }
        }

        /// <summary>
        /// Prevents mixing services and products on one invoice, treating codes that start with "S"
        /// as services. When the grid has more than one row, the prefix of the first row's code
        /// decides, and the pending code must share it. For example, a first row "S001" and pending
        /// "P10" are rejected. A null pending product is also rejected with the same message. A
        /// null or empty code in row 0 or in the pending product throws to the caller.
        /// </summary>
        private bool VerificaItemServicio()
        {
            int cantProdServ = 0;
            string codTabla = "";
            string codProd = "";
            string prefProd = "";
            string prefTabla = "";
            bool condBuscar = false;
            bool EsValido = false;
            if (_StockProductosPrecioDto != null)
            {
                // A grid with a single row has nothing to compare against, so any pending product
                // is accepted.
                if (dgwDatos.Rows.Count == 1)
                {
                    EsValido = true;
                }
                else if (dgwDatos.Rows.Count > 1)
                {
                    codTabla = dgwDatos.Rows[0].Cells["Codigo"].Value.ToString();
                    prefTabla = codTabla.Substring(0, 1);
                    condBuscar = prefTabla == "S" ? true : false;
                    EsValido = dgwDatos.Rows.Count == 1 ? true : false;

                    codProd = _StockProductosPrecioDto.Codigo;
                    prefProd = codProd.Substring(0, 1);

                    if (condBuscar)
                    {
                        EsValido = prefProd == "S" ? true : false;
                    }
                    else
                    {
                        EsValido = prefProd != "S" ? true : false;
                    }
                }
                cantProdServ++;
            }
            if (!EsValido)
            {
                _StockProductosPrecioDto = null;
                MostrarMensajes("No se permiten ventas de Servicios y Productos en la misma Factura, por favor revise.", 3);
            }
            return EsValido;
        }

        /// <summary>
        /// Writes the pending product into the current row and moves focus to Cantidad so the
        /// quantity is typed next. The price is PrecioEspecial unless it is 0; for example, special
        /// 0 and standard 12.5 give 12.5. Cantidad and Total start at 0, so the row counts toward
        /// the total at 0 until it is edited.
        /// </summary>
        private void LLenaDatosProducto()
        {
            try
            {
                if (_StockProductosPrecioDto != null)
                {
                    // The product picker fills the grid's new row.
                    UtilFunciones.FilaRealEnLugarDeNueva(dgwDatos);
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Codigo"].Value = _StockProductosPrecioDto.Codigo;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Nombre"].Value = _StockProductosPrecioDto.Nombre;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Cantidad"].Value = 0m;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Precio"].Value = _StockProductosPrecioDto.PrecioEspecial == 0 ? _StockProductosPrecioDto.PrecioStandard : _StockProductosPrecioDto.PrecioEspecial;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Descuento"].Value = 0m;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Total"].Value = 0;
                    dgwDatos.CurrentRow.Cells["Cantidad"].Selected = true;
                    dgwDatos.CurrentCell = dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Cantidad"];
                    // Clearing the pending product after use keeps the next lookup from reusing
                    // it.
                    _StockProductosPrecioDto = null;
                }
                else
                {
                    // With no product, the row is blanked. Precio is set to "" so SumaMontoTotal
                    // skips the row.
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Codigo"].Value = "";
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Nombre"].Value = "";
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Precio"].Value = "";
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Descuento"].Value = 0;
                    dgwDatos.Rows[dgwDatos.CurrentCell.RowIndex].Cells["Total"].Value = 0;
                    MostrarMensajes("El Codigo digitado no existe, por favor revise.", 3);
                }
                SumaMontoTotal();
                // Records which row was last filled.
                _CurrentRowIndice = dgwDatos.CurrentCell.RowIndex;
            }
            catch (Exception e)
            {
                MostrarMensajes(e.Message, 3);
            }
        }

        /// <summary>
        /// Resets the client and payment fields and clears the grid. The product list is reloaded
        /// only under client-specific pricing, filtered by authorization as at startup. Because the
        /// method is async void, the caller resumes at the first await, and in that case the grid
        /// is cleared only after the list has arrived.
        /// </summary>
        private async void LimpiarControles()
        {
            txtComplemento.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtNroDocumento.Text = string.Empty;
            txtRazonSocial.Text = string.Empty;
            txtTotal.Text = string.Empty;
            mtxtNroFinal.Text = string.Empty;
            mtxtNroInicial.Text = string.Empty;
            txtCodigoCliente.Text = string.Empty;
            txtNombreCliente.Text = string.Empty;
            _ClienteConsorcioSytatia = false;
            if (Principal.WL_CLIE_PRECIO)
            {
                _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProdSustanciasConPreciosClienteAsync(true);
                if (ConAutorizacionSustancia)
                {
                    _StockProductosPrecioDtos = (from Prod in _StockProductosPrecioDtos
                                                 join Autoriz in _AutorizacionSustaConProductoDto
                                                 on Prod.Codigo equals Autoriz.StockProductoId
                                                 select Prod).ToList();
                }
            }
            dgwDatos.Rows.Clear();
        }

        /// <summary>
        /// For NIT documents, the remote verification runs only when there is no local record or
        /// the record is not marked ValidadoSin. The local record is then saved as validated. Other
        /// document types are saved with ValidadoSin false. A non-numeric NIT makes Convert.ToInt64
        /// throw, which is shown and yields false.
        /// </summary>
        private async Task<bool> VerificaNit()
        {
            bool res = true;
            try
            {
                if (rbtNit.Checked)
                {
                    //VERIFICAMOS SI YA ESTA VALIDADO
                    if (_ClientesNroDocumentoDto == null || (_ClientesNroDocumentoDto != null && !_ClientesNroDocumentoDto.ValidadoSin))
                    {
                        VerificaNitRequestDto verificaNitRequestDto = new VerificaNitRequestDto
                        {
                            codigoSucursal = Principal.WSUCURSALID_SIN
                            ,
                            cuis = Principal.CuisDto.CodigoCuis
                            ,
                            nitParaVerificacion = Convert.ToInt64(txtNroDocumento.Text.Trim())
                        };
                        VerificaNitResponseDto verifica = await _ApiOperacionesRepositorio.VerificarNitAsync(verificaNitRequestDto);
                    }
                    //GRABAMOS O ACTUALIZAMOS EN LA BASE LOCAL
                    await _ClientesRepositorio.InsertClientesNroDocumentoAsync(new ClientesNroDocumentoDto
                    {
                        NroDocumento = txtNroDocumento.Text,
                        RazonSocial = txtRazonSocial.Text,
                        TipoDocumentoId = _TipoDocumentoIdentidad,
                        ValidadoSin = true,
                        Email = string.IsNullOrEmpty(txtEmail.Text) ? null : txtEmail.Text.Trim()
                    });
                }
                else
                {
                    //GRABAMOS O ACTUALIZAMOS EN LA BASE LOCAL
                    await _ClientesRepositorio.InsertClientesNroDocumentoAsync(new ClientesNroDocumentoDto
                    {
                        NroDocumento = txtNroDocumento.Text,
                        RazonSocial = txtRazonSocial.Text,
                        TipoDocumentoId = _TipoDocumentoIdentidad,
                        ValidadoSin = false,
                        Email = string.IsNullOrEmpty(txtEmail.Text) ? null : txtEmail.Text.Trim()
                    });
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 3);
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Looks up the typed number in the local client table and, when found, fills the number,
        /// name and email from it. The NIT button is selected only for a type 5 record already
        /// marked ValidadoSin. VerificaNit reads the record stored here when it decides whether to
        /// call the remote check.
        /// </summary>
        private async Task<bool> VerificaDocumentoIdentidad()
        {
            try
            {
                //BUSCAMOS EN LA BASE DE DATOS LOCAL SI EXISTE YA SE ASIGNO AL FORMULARIO
                _ClientesNroDocumentoDto = await _ClientesRepositorio.GetClientesNroDocumentoIdAsync(txtNroDocumento.Text.Trim());
                if (_ClientesNroDocumentoDto != null)
                {
                    txtNroDocumento.Text = _ClientesNroDocumentoDto.NroDocumento;
                    txtRazonSocial.Text = _ClientesNroDocumentoDto.RazonSocial;
                    txtEmail.Text = _ClientesNroDocumentoDto.Email;
                    //VERIFICAMOS SI EL CLIENTE ES NIT YA VALIDADO
                    if (_ClientesNroDocumentoDto.TipoDocumentoId == 5 && _ClientesNroDocumentoDto.ValidadoSin)
                    {
                        _TipoDocumentoIdentidad = _ClientesNroDocumentoDto.TipoDocumentoId;
                        rbtNit.Checked = true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// Binds the branch combo to the Sytatia entries whose ClienteId equals pCodigo and marks
        /// the client as consortium when there is at least one. An empty code clears the flag. A
        /// non-numeric code makes Convert.ToInt32 throw. With no loaded entries the flag is left as
        /// it was. Always returns true.
        /// </summary>
        private bool LlenaConboClienteSytatia(string pCodigo)
        {
            if (_ClienteSytatiaDtos != null && _ClienteSytatiaDtos.Count > 0)
            {
                if (!string.IsNullOrEmpty(pCodigo))
                {
                    int codigo = Convert.ToInt32(pCodigo);
                    List<ClienteSytatiaDto> valSytatiaEsp = _ClienteSytatiaDtos.Where(x => x.ClienteId == codigo).ToList();
                    cmbSucursalesSytatia.DataSource = valSytatiaEsp;
                    cmbSucursalesSytatia.ValueMember = "SucursalId";
                    cmbSucursalesSytatia.DisplayMember = "Nombre";
                    if (valSytatiaEsp != null && valSytatiaEsp.Count > 0)
                    {
                        _ClienteConsorcioSytatia = true;
                    }
                    else
                        _ClienteConsorcioSytatia = false;
                }
                else
                    _ClienteConsorcioSytatia = false;
            }
            return true;
        }

        #region Eventos de Controles

        /// <summary>
        /// Grid editing key filters; each hands the key event to a UtilFunciones helper that
        /// decides which characters to accept.
        /// </summary>
        private void Columns_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
        }

        private void ColumnsDescripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumerosPuntuacion(e);
        }

        private void ColumnsCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumeros(e);
        }

        //IFormInterface
        async Task<List<StockProductosPrecioDto>> IFormInterface<StockProductosPrecioDto>.ObternerDatos(string pCodigo)
        {
            try
            {
                // Looks up pCodigo in the active price list; for client pricing, a blank client
                // code is sent as "0". The first match becomes the pending product. Returning null
                // tells the caller that no product was entered; otherwise the looked-up list is
                // returned.
                List<StockProductosPrecioDto> datos;
                if (Principal.WL_CLIE_PRECIO)
                {

                    string CodigoCliente = txtCodigoCliente.Text.Trim() == "" ? "0" : txtCodigoCliente.Text.Trim();
                    datos = await _HomologacionProductosServiciosRepositorio.GetProdSustanciasConPreciosClienteAsync(false, pCodigo, CodigoCliente, false);
                    _StockProductosPrecioDto = datos.FirstOrDefault();
                }
                else
                {
                    datos = await _HomologacionProductosServiciosRepositorio.GetProdSustanciasConPreciosAsync(false, pCodigo, false);
                    _StockProductosPrecioDto = datos.FirstOrDefault();
                }
                // The duplicate check comes first. The service/product mix check follows only when
                // WL_VERIF_ITMSRV is set, and the row is filled only if every check passes.
                if (ValidarArticulosDuplicadosDigitado(1))
                {
                    if (Principal.WL_VERIF_ITMSRV)
                    {
                        if (VerificaItemServicio())
                            LLenaDatosProducto();
                        else
                            return null;//Esto para que no ingrse otro producto
                    }
                    else
                    {
                        LLenaDatosProducto();
                    }
                }
                // The pending product is cleared even when a check rejected it, so nothing carries
                // over to the next code.
                _StockProductosPrecioDto = null;
                return datos;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return null;
            }
        }

        //IFormAyudaBusqueda
        async void IFormAyudaBusqueda.ObternerDatos(string pCodigo)
        {
            try
            {
                // Loads the client chosen in the help search. Because this handler is async void,
                // its exceptions are caught here; none would reach the caller.
                await LlenarDatosCliente(pCodigo);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }
        #endregion
    }
}
