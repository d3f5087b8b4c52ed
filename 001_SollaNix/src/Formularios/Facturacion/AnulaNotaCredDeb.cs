/*
 * Lets the user find issued credit/debit notes, inspect one, and void it, first through a remote
 * service and then in the local records. The Shown handler loads the server date into the date
 * picker. Buscar fills the header grid from a search by date plus either note number or identity
 * document. Double-clicking a row loads that note's items, fills txtCuf and sets
 * _NotaSeleccionada. Anular sends a request built from txtCuf and the shared Principal codes, then
 * saves a local voiding record built from the chosen note and its items. Anular therefore depends
 * on a prior search and double-click having filled those fields.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using Herramientas;
using Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios.Facturacion
{
    public partial class AnulaNotaCredDeb : FormBase
    {
        private IConfigRepositorio _ConfigRepositorio;
        /// <summary>
        /// Handles the searches, the item lookup and the local voiding save.
        /// </summary>
        private ISfe_NotaCreditoDebitoRepositorio _Sfe_NotaCreditoDebitoRepositorio;
        /// <summary>
        /// The same repository type, but built with the session token; it is used only for the
        /// remote voiding call.
        /// </summary>
        private ISfe_NotaCreditoDebitoRepositorio _ApiNotaCreditoDebitoRepositorio;
        private AnulaNotaCredDebRequestDto _AnulaNotaRequestDto;
        private AnulaNotaCredDebResponseDto _AnulaNotaResponseDto;
        private List<Sfe_NotaCredDebEmitidaAnulacionDto> _Sfe_NotaEmitidaAnulacionDtos;
        private Sfe_NotaCredDebEmitidaDtos _Sfe_NotaCredDebEmitidaDto;
        private List<Sfe_DetalleProductosAnulacionDto> _Sfe_DetalleProductosAnulacionDtos;
        private List<NotasCredDebDetalleDto> _NotaDetalleDtos;
        private AnularNotaCredDebDto _AnularNotaDto;
        private Sfe_NotaCredDebEmitidaAnulacionDto _NotaSeleccionada;
        public AnulaNotaCredDeb()
        {
            InitializeComponent();
            // All three repositories share the single Principal.HttpClient instance.
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _Sfe_NotaCreditoDebitoRepositorio = new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient);
            _ApiNotaCreditoDebitoRepositorio = new Sfe_NotaCreditoDebitoRepositorio(Principal.HttpClient, Principal.TokenSistemasDto.Token);
        }
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// On any failure here, both grids and the Anular button are disabled, but Buscar stays
        /// enabled.
        /// </summary>
        private async void AnularFacturaElectronica_Shown(object sender, EventArgs e)
        {
            try
            {
                // When the call returns null, the picker keeps its default value rather than the
                // server date.
                FechaServidorDto fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
                if (fecha != null)
                    dtmFecha.Value = fecha.FechaHora;

                _AnulaNotaResponseDto = new AnulaNotaCredDebResponseDto();
                _NotaDetalleDtos = new List<NotasCredDebDetalleDto>();
            }
            catch (Exception ex)
            {
                dgwCabecera.Enabled = false;
                dgwDatos.Enabled = false;
                fbtnAnular.Enabled = false;
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// The button stays disabled while the remote and local calls run, which prevents a second
        /// request for the same note.
        /// </summary>
        private async void fbtnAnular_Click(object sender, EventArgs e)
        {
            try
            {
                fbtnAnular.Enabled = false;
                LlenarRequestAnulacion();
                _AnulaNotaResponseDto = await _ApiNotaCreditoDebitoRepositorio.AnularNotaCredDebApiAsync(_AnulaNotaRequestDto, false);
                // Only a successful transaction, or a returned message with code 936 below, leads
                // to the local save and closing the form; every other message is shown with type
                // 1.
                if (_AnulaNotaResponseDto.transaccion)
                {
                    LlenaFacturaEmitida();
                    AnularNotaCredDebDto res = await _Sfe_NotaCreditoDebitoRepositorio.Sfe_AnularNotaCredDebAsync(_AnularNotaDto, true);
                    MostrarMensajes("", 2);
                    Close();
                }
                else
                {
                    if (_AnulaNotaResponseDto.mensajesList != null)
                    {
                        foreach (var item in _AnulaNotaResponseDto.mensajesList)
                        {
                            if (item.codigo == 936)
                            {
                                LlenaFacturaEmitida();
                                AnularNotaCredDebDto res = await _Sfe_NotaCreditoDebitoRepositorio.Sfe_AnularNotaCredDebAsync(_AnularNotaDto, true);
                                MostrarMensajes("", 2);
                                Close();
                            }
                            else
                            {
                                MostrarMensajes(item.descripcion, 1);

                            }
                        }
                    }
                }
                // Reached only if the form was not closed, so the user can retry.
                fbtnAnular.Enabled = true;
            }
            catch (Exception ex)
            {
                fbtnAnular.Enabled = true;
                MostrarMensajes(ex.Message, 1);
            }
        }

        private async void fbtnBuscar_Click(object sender, EventArgs e)
        {
            await LlenardatosGridViewCabecera();
        }

        private void fbtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void dgwCabecera_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            await LlenarDatosGridViewDatos();
        }

        /// <summary>
        /// cuf comes from txtCuf, which is read-only and filled only when a header row is
        /// double-clicked; the other codes come from the shared Principal state.
        /// </summary>
        private void LlenarRequestAnulacion()
        {
            _AnulaNotaRequestDto = new AnulaNotaCredDebRequestDto
            {
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                cuf = txtCuf.Text,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                cuis = Principal.CuisDto.CodigoCuis,
            };
        }
        /// <summary>
        /// Returns true when the grid was filled and false after reporting an error with type 3;
        /// Buscar is re-enabled on both paths.
        /// </summary>
        private async Task<bool> LlenardatosGridViewCabecera()
        {
            try
            {
                fbtnBuscar.Enabled = false;
                // The data source is cleared first because DataGridView refuses Rows.Clear while
                // it is data-bound.
                dgwCabecera.DataSource = null;
                dgwCabecera.Rows.Clear();
                dgwDatos.Rows.Clear();

                // The date is formatted by Funciones.FechaToStringIso2, the same format used for
                // the local record's Fecha.
                var fecha = Funciones.FechaToStringIso2(dtmFecha.Value);
                // A note number takes precedence; for example, typing 123 in the six-digit mask
                // searches by the number 123 and ignores the identity document field.
                if (!string.IsNullOrEmpty(mtxtNroNota.Text))
                    _Sfe_NotaEmitidaAnulacionDtos = await _Sfe_NotaCreditoDebitoRepositorio.GetNotasEmitidasNroFacturaAnulacionAsync(fecha, Convert.ToInt32(mtxtNroNota.Text), true);
                else
                    _Sfe_NotaEmitidaAnulacionDtos = await _Sfe_NotaCreditoDebitoRepositorio.GetNotasEmitidasNroDocumnetoAnulacionAsync(fecha, txtDocumentoIdentidad.Text.Trim(), true);

                // Rows are added by hand and cells are addressed by column Name, so renaming a
                // designer column breaks these lines; the hidden columns carry the values that the
                // double-click handler reads later.
                foreach (var item in _Sfe_NotaEmitidaAnulacionDtos)
                {
                    int index = dgwCabecera.Rows.Add();
                    var fila = dgwCabecera.Rows[index];
                    fila.Cells["Fecha"].Value = item.Fecha;
                    fila.Cells["Cuf"].Value = item.Cuf;
                    // This hidden column holds NotaCabeceraId; LlenarDatosGridViewDatos reads
                    // it back as the note ID.
                    fila.Cells["FacturaCabeceraId"].Value = item.NotaCabeceraId.ToString();
                    fila.Cells["FechaEmision"].Value = item.FechaEmision;
                    fila.Cells["MontoTotalOriginal"].Value = item.MontoTotalOriginal.ToString();
                    fila.Cells["MontoDevuelto"].Value = item.MontoTotalDevuelto.ToString();
                    fila.Cells["NombreRazonSocial"].Value = item.NombreRazonSocial;
                    fila.Cells["NumeroDocumento"].Value = item.NumeroDocumento;
                    fila.Cells["NumeroFactura"].Value = item.NumeroNotaCreditoDebito.ToString();
                    fila.Cells["SucursalId"].Value = item.SucursalId.ToString();
                    fila.Cells["xml"].Value = item.Xml;
                }

                dgwCabecera.Refresh();
                fbtnBuscar.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                dgwCabecera.Refresh();
                fbtnBuscar.Enabled = true;
                MostrarMensajes(ex.Message, 3);
                return false;
            }
        }

        /// <summary>
        /// Reads the grid's current row, which is the row just double-clicked because the grid
        /// selects whole rows.
        /// </summary>
        private async Task<bool> LlenarDatosGridViewDatos()
        {
            try
            {
                dgwDatos.Rows.Clear();
                txtCuf.Text = "";
                var grid = dgwCabecera.CurrentRow;
                // If the grid is empty or the Cuf cell is null, an exception is thrown here and is
                // reported with type 1.
                var cuf = grid.Cells["Cuf"].Value.ToString();
                var sucursalId = Convert.ToInt32(grid.Cells["SucursalId"].Value);
                var facturaCabeceraId = Convert.ToInt32(grid.Cells["FacturaCabeceraId"].Value);
                // The item list is stored in a field because LlenaFacturaEmitida rebuilds the
                // local detail lines from it.
                _Sfe_DetalleProductosAnulacionDtos = await _Sfe_NotaCreditoDebitoRepositorio.GetDetalleProductosAnulacionAsync(sucursalId, facturaCabeceraId, true);

                foreach (var item in _Sfe_DetalleProductosAnulacionDtos)
                {
                    int index = dgwDatos.Rows.Add();
                    var fila = dgwDatos.Rows[index];
                    fila.Cells["Codigo"].Value = item.CodigoProducto;
                    fila.Cells["Articulo"].Value = item.Descripcion;
                    fila.Cells["Cantidad"].Value = item.Cantidad.ToString();
                    fila.Cells["Precio"].Value = item.PrecioUnitario.ToString();
                    fila.Cells["Descuento"].Value = item.MontoDescuento.ToString();
                    fila.Cells["SubTotal"].Value = item.SubTotal.ToString();
                    fila.Cells["SubTotal"].Value = item.SubTotal.ToString();
                }

                dgwDatos.Refresh();
                // Takes the first entry in the last search result whose Cuf matches; when nothing
                // matches, the field becomes null.
                _NotaSeleccionada = _Sfe_NotaEmitidaAnulacionDtos.Find(n => n.Cuf == cuf);
                txtCuf.Text = cuf;
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// Builds the local voiding record from the header row last double-clicked and the items
        /// loaded for it. CodigoRecepcion comes from the service response, so this runs only after
        /// AnularNotaCredDebApiAsync has returned.
        /// </summary>
        private void LlenaFacturaEmitida()
        {
            // The record is marked as sent, issued online and not by contingency, with an empty
            // xml; FechaEmision is parsed from its stored text and then reformatted with
            // FechaToStringIso3.
            _Sfe_NotaCredDebEmitidaDto = new Sfe_NotaCredDebEmitidaDtos
            {
                CodigoRecepcion = _AnulaNotaResponseDto.codigoRecepcion,
                Cuf = _NotaSeleccionada.Cuf,
                EnviadoSin = true,
                NotaCabeceraId = _NotaSeleccionada.NotaCabeceraId,
                FacturaPorContingencia = false,
                Fecha = Funciones.FechaToStringIso2(dtmFecha.Value),
                FechaEmision = Funciones.FechaToStringIso3(Convert.ToDateTime(_NotaSeleccionada.FechaEmision)),
                NumeroNotaCreditoDebito = _NotaSeleccionada.NumeroNotaCreditoDebito,
                SucursalId = _NotaSeleccionada.SucursalId,
                TipoEmision = (byte)TipoEmision.EnLinea,
                xml = "",
            };
            _NotaDetalleDtos = new List<NotasCredDebDetalleDto>();
            // For each item, Anotado is price times quantity and Cobrado subtracts the discount;
            // for example, 3 units at 10.00 with a 5.00 discount give Anotado 30.00 and Cobrado
            // 25.00.
            foreach (var item in _Sfe_DetalleProductosAnulacionDtos)
            {
                NotasCredDebDetalleDto detalle = new NotasCredDebDetalleDto
                {
                    Anotado = item.PrecioUnitario * item.Cantidad,
                    Cantidad = item.Cantidad,
                    Cobrado = (item.Cantidad * item.PrecioUnitario) - item.MontoDescuento,
                    Descuento = item.MontoDescuento,
                    StockProductoId = item.CodigoProducto,
                    SucursalId = _NotaSeleccionada.SucursalId,
                    NotaId = _NotaSeleccionada.NotaCabeceraId


                };
                _NotaDetalleDtos.Add(detalle);
            }
            // When Principal.WTIPO_EMPRESA is 5, an empty detail list is sent instead of the
            // computed lines.
            _AnularNotaDto = new AnularNotaCredDebDto
            {
                Sfe_NotaCredDebEmitida = _Sfe_NotaCredDebEmitidaDto,
                NotasCredDebDetalle = Principal.WTIPO_EMPRESA == 5 ? new List<NotasCredDebDetalleDto>() : _NotaDetalleDtos
            };
        }
    }
}
