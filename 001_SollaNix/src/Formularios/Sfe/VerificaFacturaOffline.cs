/*
 * Lets the user pick a branch, see its current CUIS and CUFD codes, list the offline invoices
 * issued in a date range, and check each one against SIAT through the API repository. On first
 * show the branch combo is filled, then the codes for the chosen branch are loaded. Buscar fills
 * dgwDatos, including hidden columns. Verificar reads those rows in order and writes one result
 * row per invoice into dgwListadoFactura at the same index. Changing the branch or leaving the
 * start date clears both grids, so a check runs only on rows fetched for the current choice. The
 * request and response fields are rebuilt for every invoice.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Models;
using SollaNix.Repositorio.Interfaces.Configuraciones;

namespace SollaNix.Formularios.Sfe
{
    public partial class VerificaFacturaOffline : FormBase
    {
        private ISucursalesRepositorio _SucursalesRepositorio;
        private ISfe_FacturaStandardOfflineRepositorio _Sfe_FacturaStandardOfflineRepositorio;
        private ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        private ISfe_CuisRepositorio _Sfe_CuisRepositorio;
        /// <summary>
        /// Branch list bound to the combo; its items are cast back to SucursalBusquedaDto when a
        /// request is built.
        /// </summary>
        private List<SucursalBusquedaDto> _SucursalDtos;
        private ISfe_FacturaStandardRepositorio _Sfe_FacturaStandardRepositorio;
        /// <summary>
        /// Same repository type as the one above, but built with the system token; only this
        /// instance is used for the SIAT check.
        /// </summary>
        private ISfe_FacturaStandardRepositorio _ApiFacturaStandardRepositorio;
        private List<ListaFacturaOfflineReporteDto> _ListaFacturaOfflineReporteDto;
        private List<Sfe_FacturaEmitidaAnulacionDto> _Sfe_FacturaVerificarDtos;
        private int _SucursalId;
        private Loading _Loading;
        private FechaServidorDto _FechaServidorDto;
        /// <summary>
        /// Overwritten by LlenarRequestVerifica for each invoice just before the API call, then
        /// read by that call.
        /// </summary>
        private VerificaFacturaRequestDto _VerificaFacturaRequestDto;
        private VerificaFacturaResponseDto _VerificaFacturaResponseDto;

        public VerificaFacturaOffline()
        {
            InitializeComponent();
            _SucursalesRepositorio = new SucursalesRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardOfflineRepositorio = new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient);
            _Sfe_CuisRepositorio = new Sfe_CuisRepositorio(Principal.HttpClient);
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _Sfe_FacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            _ApiFacturaStandardRepositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient, Principal.TokenSistemasDto.Token);
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// Fires once when the form is first displayed, so the combo and codes load after the
        /// window is visible.
        /// </summary>
        private async void VerificaFacturaSiat_Shown(object sender, EventArgs e)
        {
            try
            {
                await LlenarComboSucursales();
                // The handler is called by hand because LlenarComboSucursales detaches it while
                // binding. It is async void and not awaited, so it returns at its first await and
                // the next line runs before the codes are filled in.
                cmbSucursales_SelectedIndexChanged(sender, e);
                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Reloads CUIS then CUFD for the chosen branch and clears both grids, since their rows
        /// belonged to the previous branch.
        /// </summary>
        private async void cmbSucursales_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            // While the combo is still binding, SelectedValue can be null or the row object
            // itself, whose text is "System.Data.DataRowView". Either case skips the code lookup,
            // but the grids are still cleared.
            if (cmbSucursales.SelectedValue != null)
            if (cmbSucursales.SelectedValue.ToString() != "System.Data.DataRowView")
            {
                int CodigoSucursal = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
                await ObtenerCuis(CodigoSucursal);
                await ObtenerCufd(CodigoSucursal);
            }
            limpiarDatos();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// The grids are cleared first, so if the fetch fails no rows from an earlier search remain
        /// on screen.
        /// </summary>
        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            limpiarDatos();
            await LlenardatosGridFacturaOffline();
        }

        private async void fbtnVerificar_Click(object sender, EventArgs e)
        {
            try
            {
                // Both checks must pass before anything changes. A missing active CUFD or an empty
                // code box returns early, leaving the button enabled and the grids as they are.
                if (Principal.CufdActivoDto == null)
                {
                    MostrarMensajes("No tiene un Codigo CUFD activo!!. Solicite un nuevo Codigo CUFD", 3);
                    return;
                }
                if (txtCodigoCufd.Text.Trim() == "" || txtCuis.Text.Trim() == "")
                {
                    MostrarMensajes("NO tiene codigo Cuis o codigo Cufd vigente!!!", 3);
                    return;
                }

                int conteomsg = 0;
                string msgVerifica = "";
                fbtnVerificar.Enabled = false;

                // The result grid is emptied so that row i added below is always at index i,
                // matching row i of dgwDatos.
                dgwListadoFactura.DataSource = null;
                dgwListadoFactura.Rows.Clear();

                ShowLoading();
                
                // Invoices are checked one at a time, each waiting for its API reply. Every cell
                // read uses Value.ToString(), so a null cell throws and jumps to the catch; any
                // result rows already written stay visible.
                for (int i = 0; i <= dgwDatos.Rows.Count - 1; i++)
                {
                    dgwListadoFactura.Rows.Add();
                    dgwListadoFactura.Rows[i].Cells["Factura2"].Value = dgwDatos.Rows[i].Cells["NumeroFactura"].Value.ToString();
                    dgwListadoFactura.Rows[i].Cells["FechaEmision2"].Value = dgwDatos.Rows[i].Cells["FechaEmision"].Value.ToString();
                    dgwListadoFactura.Rows[i].Cells["NumeroDocumento2"].Value = dgwDatos.Rows[i].Cells["NumeroDocumento"].Value.ToString();
                    dgwListadoFactura.Rows[i].Cells["NombreRazonSocial2"].Value = dgwDatos.Rows[i].Cells["NombreRazonSocial"].Value.ToString();
                    LlenarRequestVerifica(dgwDatos.Rows[i].Cells["cuf"].Value.ToString());
                    _VerificaFacturaResponseDto = await _ApiFacturaStandardRepositorio.VerificaFacturaApiAsync(_VerificaFacturaRequestDto, false);
                    // When transaccion is true, the service's status description is shown as the
                    // invoice's state.
                    if (_VerificaFacturaResponseDto.transaccion)
                    { 
                       dgwListadoFactura.Rows[i].Cells["EstadoSIAT"].Value = _VerificaFacturaResponseDto.codigoDescripcion;
                    }
                    else
                    {
                        List<MensajeVerificaDto> mensaje = _VerificaFacturaResponseDto.mensajesList;
                        string msgLError = "";
                        foreach (var item in mensaje)
                        {
                            // Descriptions are joined with no separator. For example, two messages
                            // "A" and "B" give "AB".
                            msgLError = msgLError + item.descripcion;
                            // With message code 924 on an invoice not marked "Anulada", its
                            // offline record is updated with EnviadoSin set to false. The ids come
                            // from the hidden columns filled by LlenardatosGridFacturaOffline.
                            if (item.codigo == 924)
                            {
                                if (dgwDatos.Rows[i].Cells["Anulada"].Value.ToString() != "Anulada")
                                {
                                    Sfe_FacturaEmitidaDto facturaEmitidaofflineDto = new Sfe_FacturaEmitidaDto
                                    {
                                        FacturaCabeceraId = Convert.ToInt32(dgwDatos.Rows[i].Cells["FacturaCabeceraId"].Value.ToString()),
                                        SucursalId = Convert.ToInt32(dgwDatos.Rows[i].Cells["SucursalId"].Value.ToString()),
                                        EnviadoSin = false
                                    };
                                    // actualiza el estado de la factura en la tabla offline
                                    ResultadoDto resultado = await _Sfe_FacturaStandardOfflineRepositorio.Sfe_UpdateFacturaOfflineEstadoAsync(facturaEmitidaofflineDto);
                                }
                            }

                        }
                        // The error text is written to the state column only when codigoEstado is
                        // 902. Other failed replies leave that cell empty.
                        if (_VerificaFacturaResponseDto.codigoEstado == 902)
                        {
                            dgwListadoFactura.Rows[i].Cells["EstadoSIAT"].Value = msgLError;
                            msgVerifica = conteomsg == 0 ? msgLError : msgVerifica;
                            conteomsg = 1;
                        }                  
                    }                   
                }
                CloseLoading();
                fbtnVerificar.Enabled = true;
            }
            catch (Exception ex)
            {
                // The loading window is closed and the button re-enabled here too, so a failure
                // doesn't leave the button disabled.
                CloseLoading();
                fbtnVerificar.Enabled = true;
                MostrarMensajes(ex.Message, 1);
            }
            
        }

        private void fbtnSalirVerifica_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgwDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        
        private void mtxtNroFactura_Leave(object sender, EventArgs e)
        {
            limpiarDatos();
        }

        /// <summary>
        /// Wired only to the start-date picker; leaving it drops the rows fetched for the old
        /// range.
        /// </summary>
        private void dtpFecha_Leave(object sender, EventArgs e)
        {
            limpiarDatos();
        }

        private void limpiarDatos()
        {
            // DataSource is cleared before Rows.Clear because the grid refuses to clear rows by
            // hand while it is data-bound.
            dgwDatos.DataSource = null;
            dgwDatos.Rows.Clear();
            dgwListadoFactura.DataSource = null;
            dgwListadoFactura.Rows.Clear();
        }

        /// <summary>
        /// Shows the first CUIS returned for the branch. A null or empty list gives an empty box,
        /// which makes Verificar refuse to run. It always returns true.
        /// </summary>
        private async Task<bool> ObtenerCuis(int CodigoSucursal)
        {
            //Consultar Cuis vigente de la BD
            List<Sfe_CuisDto> datos = await _Sfe_CuisRepositorio.ObtenerPorSucursalIdAsync(CodigoSucursal, true, false);
            if (datos != null)
            {
                Sfe_CuisDto dato = datos.FirstOrDefault();
                string valor = dato == null ? "" : dato.CodigoCuis;
                txtCuis.Text = valor;
            }
            else
            {
                txtCuis.Text = "";
            }
            return true;
        }

        /// <summary>
        /// Shows the branch's active CUFD code, or an empty box when none is returned. It always
        /// returns true.
        /// </summary>
        private async Task<bool> ObtenerCufd(int CodigoSucursal)
        {
            Sfe_CufdDto datos = await _Sfe_CufdRepositorio.GetCufdActivoAsync(CodigoSucursal,false);
            if (datos != null)
            {
                string valor = datos == null ? "" : datos.CodigoCufd;
                txtCodigoCufd.Text = valor;
            }
            else
            {
                txtCodigoCufd.Text = "";
            }
            return true;
        }

        /// <summary>
        /// Convert.ToInt64 on the company NIT throws if it is not numeric. The cast of SelectedItem
        /// needs the combo to be bound to the SucursalBusquedaDto list. Either failure reaches the
        /// caller's catch.
        /// </summary>
        private void LlenarRequestVerifica(string pCuf)
        {
            // The tax branch code is the one of the branch chosen in the combo, whose CUIS and CUFD
            // the text boxes show; the point of sale comes from Principal. Every invoice is checked
            // with the codes currently shown.
            _VerificaFacturaRequestDto = new VerificaFacturaRequestDto
            {
                codigoEmision = 1,
                codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA,
                codigoSucursal = ((SucursalBusquedaDto)cmbSucursales.SelectedItem).ImpuestosSucursalId,
                nit = Convert.ToInt64(Principal.WNIT_EMPRESA),
                cufd = txtCodigoCufd.Text,
                cuis = txtCuis.Text,
                tipoFacturaDocumento = 1,
                cuf = pCuf
            };
        }

        private async Task<bool> LlenarComboSucursales()
        {
            // The handler is detached so that setting DataSource, ValueMember and DisplayMember
            // doesn't fire code lookups with half-bound values. It is reattached at the end.
            cmbSucursales.SelectedIndexChanged -= new System.EventHandler(this.cmbSucursales_SelectedIndexChanged);
            _SucursalDtos = await _SucursalesRepositorio.SucursalListaActivoAsync<SucursalBusquedaDto>(true);
            // With a null list the combo stays unbound, so SelectedValue is null and the Shown
            // handler's catch reports the error from reading it.
            if (_SucursalDtos != null)
            {
                cmbSucursales.DataSource = _SucursalDtos;
                cmbSucursales.ValueMember = "SucursalId";
                cmbSucursales.DisplayMember = "Nombre";
                // si es por sede mostrar solo las sedes pertinentes
                if (Principal.WSUCURSALID != 0)
                {
                    cmbSucursales.Enabled = false;
                    cmbSucursales.SelectedValue = Principal.WSUCURSALID;
                }
                _SucursalId = Convert.ToInt32(cmbSucursales.SelectedValue.ToString());
            }
            cmbSucursales.SelectedIndexChanged += new System.EventHandler(this.cmbSucursales_SelectedIndexChanged);
            return true;
        }

        private async Task<bool> LlenardatosGridFacturaOffline()
        {
            try
            {
                // Buscar stays disabled for the whole request and is re-enabled on both the
                // success and error paths.
                fbtnBuscar.Enabled = false;
                dgwDatos.DataSource = null;
                dgwDatos.Rows.Clear();
                string fecha = global::Herramientas.Funciones.FechaToStringIso2(dtpFechaDesde.Value);
                // Both picker dates are converted with FechaToStringIso2, and the branch comes
                // from the combo's SucursalId value. A null result makes the foreach below throw,
                // which shows the message and returns false.
                _ListaFacturaOfflineReporteDto = await _Sfe_FacturaStandardOfflineRepositorio.GetFacturasOfflineVerificaAsync(global::Herramientas.Funciones.FechaToStringIso2(dtpFechaDesde.Value),
                                                                                     global::Herramientas.Funciones.FechaToStringIso2(dtpFechaHasta.Value),
                                                                                     Convert.ToInt32(cmbSucursales.SelectedValue.ToString()),
                                                                                     false);

                foreach (ListaFacturaOfflineReporteDto factura in _ListaFacturaOfflineReporteDto)
                {
                    //Datos que se cargaran en el grid  
                    int indice = dgwDatos.Rows.Add();
                    DataGridViewRow row = dgwDatos.Rows[indice];
                    row.Cells["NumeroFactura"].Value = factura.NumeroFactura.ToString();
                    // Only the date part of the emission time is kept in the grid.
                    row.Cells["FechaEmision"].Value = Convert.ToDateTime(factura.FechaEmision).Date;
                    row.Cells["NumeroDocumento"].Value = factura.NumeroDocumento;
                    row.Cells["NombreRazonSocial"].Value = factura.NombreRazonSocial;
                    row.Cells["MontoTotal"].Value = factura.MontoTotal.ToString();
                    // Cuf, FacturaCabeceraId and SucursalId are hidden columns; Verificar reads
                    // them to build the request and the offline status update.
                    row.Cells["Cuf"].Value = factura.Cuf;
                    row.Cells["Anulada"].Value = factura.Anulada;
                    row.Cells["FacturaCabeceraId"].Value = factura.FacturaCabeceraId;
                    row.Cells["SucursalId"].Value = factura.SucursalId;
                }
                dgwDatos.Refresh();
                fbtnBuscar.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                dgwDatos.Refresh();
                fbtnBuscar.Enabled = true;
                MostrarMensajes(ex.Message, 3);
                return false;
            }
        }
                
        /// <summary>
        /// A new Loading window is created on each call and shown modelessly, so the UI thread
        /// keeps processing the awaited API calls.
        /// </summary>
        private void ShowLoading()
        {
            _Loading = new Loading();
            _Loading.Show();
        }

        private void CloseLoading()
        {
            // The null check covers a call made before any loading window was ever created.
            if (_Loading != null)
                _Loading.Close();
        }
    }
}
