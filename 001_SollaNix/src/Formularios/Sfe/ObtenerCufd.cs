/*
 * Shows the CUFD records of the current branch for the server's current date and lets the user
 * request a new one when none is active. Showing the form runs LlenarDatos, which reloads the
 * grid, stores the active record in Principal.CufdActivoDto and enables the request button only
 * when no active record exists. The request button checks connectivity, runs ObtieneCufd and
 * reports on the shared response field, then always reloads through LlenarDatos, so the grid and
 * the button state are rebuilt after every attempt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Herramientas;
using Models;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using System.Threading.Tasks;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;

namespace SollaNix.Formularios.Sfe {
    public partial class ObtenerCufd : FormBase {
        /// <summary>
        /// Used for the local insert, update and date queries, while _ApiCufdRepositorio is built
        /// with Principal.FMain.TokenSfe and is used only to request the CUFD.
        /// </summary>
        private readonly ISfe_CufdRepositorio _Sfe_CufdRepositorio;
        private readonly ISfe_CufdRepositorio _ApiCufdRepositorio;
        private readonly IPerfilesRepositorio _PerfilesRepositorio;
        private readonly ISucursalesServices _SucursalesServices;
        private readonly IConfigRepositorio _ConfigRepositorio;

        private List<Sfe_CufdDto> _Sfe_CufdDtos;
        private FechaServidorDto _FechaServidorDto;
        private List<PaqueteDto> _PaqueteDto;
        private Loading _Loading;
        /// <summary>
        /// Set by ObtieneCufd and read by the click handler right after it returns; it is null
        /// after a failed attempt.
        /// </summary>
        private CufdResponseDto response;

        public ObtenerCufd() {
            InitializeComponent();
            _Sfe_CufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient);
            _ApiCufdRepositorio = new Sfe_CufdRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _SucursalesServices = new SucursalesServices(Principal.HttpClient, false);
            _PerfilesRepositorio = new PerfilesRepositorio(Principal.HttpClient);
        }

        public override void FormBase_Load(object sender, EventArgs e) {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// Errors from the load are caught and shown inside LlenarDatos, so this handler needs no
        /// catch of its own.
        /// </summary>
        private async void ObtenerCufd_Shown(object sender, EventArgs e) {
            await LlenarDatos();
        }

        private void fbtnGuardar_Click(object sender, EventArgs e) { }

        private async void fbtnObtenerCufd_Click(object sender, EventArgs e) {
            try {
                if(await Principal.VerificarConexionInternet()) {
                    // The button is disabled during the request; the LlenarDatos call below
                    // enables it again only if no active CUFD was found.
                    fbtnObtenerCufd.Enabled = false;
                    await ObtieneCufd();
                    // A null response means ObtieneCufd already showed its error, so no second
                    // message is shown here.
                    if(response != null) {
                        if(response.transaccion)
                            MostrarMensajes("", 2);
                        else
                            MostrarMensajes("", 1);
                    }
                }
                else {
                    MostrarMensajes("SIN CONEXION A INTERNET", 3);
                }
                await LlenarDatos();
            }
            catch(Exception ex) {
                // Re-enabled so the user can retry after an error that reaches this handler.
                fbtnObtenerCufd.Enabled = true;
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Returns true only when the service reports transaccion and the insert finishes without
        /// throwing.
        /// </summary>
        private async Task<bool> ObtieneCufd() {
            bool DatoCufd = false;
            // Any failure here (server date, request or insert) is shown and leaves response
            // null; the list refresh follows.
            try {
                // The server date is read first so that Fecha and FechaRegistro on the saved
                // record use server time, not the client clock.
                _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
                CufdRequestDto request = Principal.ObtenerCufdRequest();
                response = await _ApiCufdRepositorio.ApiObtenerCufdAsync(request, true);
                if(response.transaccion) {
                    //GUARDA SFE_CUFD
                    Sfe_CufdDto cufdNew = new Sfe_CufdDto {
                        SucursalId = Principal.WSUCURSALID,
                        CufdId = 0,
                        CodigoSucursal = Principal.WSUCURSALID_SIN,
                        PuntoVentaId = Principal.CuisDto.PuntoVentaId,
                        CuisId = Principal.CuisDto.CuisId,
                        CodigoCufd = response.codigo,
                        CodigoControl = response.codigoControl,
                        Direccion = response.direccion,
                        FechaVigencia = Convert.ToDateTime(Funciones.FechaToStringIso3(response.fechaVigencia)),
                        Activo = true,
                        Fecha = _FechaServidorDto.Fecha,
                        FechaRegistro = Convert.ToDateTime(Funciones.FechaToStringIso3(_FechaServidorDto.FechaHora)),
                    };
                    Sfe_CufdDto resultado = await _Sfe_CufdRepositorio.InsertAsync(cufdNew, true);

                    DatoCufd = true;
                }
            }
            catch(Exception ex) { response = null; MostrarMensajes(ex.Message, 1); }
            return DatoCufd;
        }

        private async Task<bool> LlenarDatos() {
            try {
                // The DataSource is cleared first because a bound DataGridView does not allow rows
                // to be cleared or added by hand, and the rows below are added with Rows.Add.
                dgwDatos.DataSource = null;
                dgwDatos.Rows.Clear();
                dgwDatos.Refresh();
                FechaServidorDto fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
                // The picker is disabled in the designer, so the query date always comes from the
                // server.
                dtpFecha.Value = fecha.Fecha;
                SucursalBusquedaDto sucursal = await _SucursalesServices.SucursalBusquedaPorIdAsync(Principal.WSUCURSALID);
                // Awaited before the list query, so the list is read only after this update
                // finishes.
                Sfe_CufdDto cufd = await _Sfe_CufdRepositorio.UpdateAsync(new Sfe_CufdDto(), 3, true);
                _Sfe_CufdDtos = await _Sfe_CufdRepositorio.GetPorFechaAsync(Principal.WSUCURSALID, Funciones.FechaToStringIso2(dtpFecha.Value), false, false);
                // A null list gives the red notice and re-enables the button. An empty list takes
                // the other branch with the "no active" text and also re-enables the button.
                if (_Sfe_CufdDtos != null) {
                    bool activo = false;
                    lblNotificacion.ForeColor = Color.FromArgb(45, 60, 100);
                    // If several records are active, each one overwrites Principal.CufdActivoDto,
                    // so the last active item in the list is kept.
                    foreach (var item in _Sfe_CufdDtos) {
                        if (item.Activo) {
                            // A new object is built with the fields copied, so the global holds a
                            // separate instance and not the list item itself.
                            Principal.CufdActivoDto = new Sfe_CufdDto {
                                Activo = item.Activo,
                                NroFacturaActual = item.NroFacturaActual,
                                CodigoControl = item.CodigoControl,
                                CodigoCufd = item.CodigoCufd,
                                CodigoSucursal = item.CodigoSucursal,
                                CufdId = item.CufdId,
                                CuisId = item.CuisId,
                                Direccion = item.Direccion,
                                Fecha = item.Fecha,
                                FechaRegistro = item.FechaRegistro,
                                FechaVigencia = item.FechaVigencia,
                                PuntoVentaId = item.PuntoVentaId,
                                SucursalId = item.SucursalId,
                            };
                            activo = true;
                        }
                        // All rows show the same branch name from the single lookup above.
                        dgwDatos.Rows.Add(item.Fecha.ToString(), item.CodigoCufd, sucursal.Nombre, item.FechaVigencia.ToString(), item.Activo);
                    }
                   
                    if (activo) {
                        lblNotificacion.Text = "Cufd Asignado en la fecha elegida.";
                        // Disabling the button blocks a second request while a CUFD is active for
                        // the date.
                        fbtnObtenerCufd.Enabled = false;
                    } else {
                        lblNotificacion.Text = "No existe Cufd activo en la fecha elegida, por favor obtenga un nuevo cufd.";
                        fbtnObtenerCufd.Enabled = true;
                    }
                    dgwDatos.Refresh();
                }
                else {
                    lblNotificacion.ForeColor = Color.Red;
                    lblNotificacion.Text = "No existe Cufd asignado en la fecha elegida, por favor obtenga un nuevo cufd.";
                    fbtnObtenerCufd.Enabled = true;
                }
                return true;
            }
            catch(Exception ex) {
                // After a load error the button stays disabled until a later reload succeeds.
                fbtnObtenerCufd.Enabled = false;
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }

        private void ShowLoading() {
            // Each call creates a new Loading form and replaces the reference, so CloseLoading
            // closes only the most recent one.
            _Loading = new Loading();
            _Loading.Show();
        }

        private void CloseLoading() {
            // The null check lets this run safely even when ShowLoading was never called.
            if(_Loading != null)
                _Loading.Close();
        }
    }
}
