/*
 * A form for enabling cashiers. When it is shown, it fills the read-only upper grid with the
 * cashiers already enabled, loads the Turno and PuntoVenta combo columns, and asks the server for
 * its date to check for cashiers with no closing. Any such result locks the entry grid and the
 * save button. In the lower grid, a code is typed in column 1 or picked through the help form
 * opened from the button column. LlenarDatosUsuario fills the row, and UsuariosHabilitados rejects
 * codes that are already enabled on the server or repeated in the grid. Saving validates every
 * filled row, then posts one CajeroDto per row.
 */
using SollaNix.FormInterfaces;
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class HabilitacionCajero : FormBase, IFormAyudaBusqueda
    {
        #region Declaraciones

        #region Repositorios

        /// <summary>
        /// The four repositories are built in the constructor and share Principal.HttpClient; every
        /// server call in this form goes through them.
        /// </summary>
        ICajerosRepositorio _CajerosRepositorio;
        IConfigRepositorio _ConfigRepositorio;
        IPuntosVentaRepositorio _PuntosVentaRepositorio;
        ITurnosRepositorio _TurnosRepositorio;
        #endregion Repositorios

        #region Listas
        /// <summary>
        /// The turno and punto de venta lists become the DataSource of their combo columns, so they
        /// must stay alive while the grid shows them.
        /// </summary>
        List<TurnoDto> _TurnoDtos;
        List<PuntoVentaDto> _PuntoVentaDtos;
        /// <summary>
        /// Set by ObtenerCajerosHabilitados; UsuariosHabilitados runs its server check only while
        /// this is non-null.
        /// </summary>
        List<CajeroHabilitadoDto> _CajeroHabilitadoDtos;
        /// <summary>
        /// Rebuilt from the grid on each save attempt in HabilitaCajeros.
        /// </summary>
        List<CajeroDto> _CajeroDtos;
        #endregion Listas

        #region Dtos
        /// <summary>
        /// Holds the first AyudaBusquedaDto returned by the last user lookup; LlenarDatosUsuario
        /// resets it to null before each lookup so a failed lookup never reuses an older hit.
        /// </summary>
        AyudaBusquedaDto _CajeroHabilitadoDto;
        #endregion Dtos

        #endregion Declaraciones

        #region Metodos

        #region Constructor

        public HabilitacionCajero()
        {
            InitializeComponent();
            _CajerosRepositorio = new CajerosRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _PuntosVentaRepositorio = new PuntosVentaRepositorio(Principal.HttpClient);
            _TurnosRepositorio = new TurnosRepositorio(Principal.HttpClient);
        }
        #endregion Constructor

        #region Eventos

        #region Eventos del Formulario

        /// <summary>
        /// AutoGenerateColumns is turned off so only the designer columns, bound through
        /// DataPropertyName, appear; the date group box is disabled, so dtpFecha keeps whatever
        /// value it already holds.
        /// </summary>
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            dgwCajerosHabilitados.AutoGenerateColumns = false;
            gbxFechaCotizacion.Enabled = false;

        }

        /// <summary>
        /// This handler is async void, so every failure must be caught here; if a combo load
        /// throws, the later steps, including the no-closing check, are skipped.
        /// </summary>
        private async void HabilitacionCajero_Shown(object sender, EventArgs e)
        {
            try
            {
                // Loading the enabled cashiers first sets _CajeroHabilitadoDtos, which
                // UsuariosHabilitados needs before any code is entered.
                await ObtenerCajerosHabilitados();
                await LlenarComboBoxTurno();
                await LlenarComboBoxPuntoVenta();
                var fechaServidor = await _ConfigRepositorio.GetFechaServidorAsync(true);
                string fecha = fechaServidor.Fecha.ToString("yyyy-MM-dd");
                // The server date, formatted as yyyy-MM-dd, selects which cashiers without a
                // closing are returned.
                var cajeros = await _CajerosRepositorio.GetCajerosSinCierreAsync(fecha);
                // Only null is tested, so any returned list locks the entry grid and the save
                // button and shows the warning.
                if (cajeros != null)
                {
                    string mensaje = "";
                    // Builds one line per cashier in the form "dd/MM/yyyy Cajero <Codigo>
                    // <Nombre>", with the name trimmed.
                    foreach (var item in cajeros)
                        mensaje = (mensaje + (item.Fecha.ToString("dd/MM/yyyy") + (" Cajero " + (item.Codigo + (" " + item.Nombre.Trim()))))) + "\n";

                    dgwCajeros.Enabled = false;
                    fbtnGrabar.Enabled = false;
                    mensaje = "Cierre las cajas para poder habilitar nuevos cajeros. \n" + mensaje;
                    MostrarMensajes(mensaje, Esquemas.Advertencia);
                }
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, Esquemas.Error);
            }
        }
        #endregion Eventos del Formulario

        #region Eventos de los Controles

        /// <summary>
        /// ValidaDatosCajero is only a coarse gate; HabilitaCajeros runs the per-row checks before
        /// posting anything.
        /// </summary>
        private async void fbtnGrabar_Click(object sender, EventArgs e)
        {
            if (ValidaDatosCajero())
            {
                await HabilitaCajeros();
            }
            else
            {
                MostrarMensajes("Complete los Datos de Cajero", Esquemas.Advertencia);
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true when at least one row has non-null Codigo, PuntoVenta and MontoInicio;
        /// Turno is not checked here. A code cleared to "" still counts as non-null, which is why
        /// Validardatos tests for empty strings later.
        /// </summary>
        private bool ValidaDatosCajero()
        {
            bool OK = false; 
            foreach(DataGridViewRow item in dgwCajeros.Rows)
            {
                if (item.Cells["Codigo"].Value != null && item.Cells["PuntoVenta"].Value != null && item.Cells["MontoInicio"].Value != null)
                {
                    OK = true;
                }
            }
            return OK;
        }

        private void Columns_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
        }

        /// <summary>
        /// The grid reuses its editing controls across cells, so the handler is removed first.
        /// Without this, it would pile up on repeated edits or stay attached when the editor moves
        /// to another column.
        /// </summary>
        private void dgwCajeros_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Columns_KeyPress);
            // Index 4 is MontoInicio (0 button, 1 Codigo, 2 Usuario, 3 Turno), the only column
            // whose keystrokes go through UtilFunciones.NumeroDecimal.
            if (dgwCajeros.CurrentCell.ColumnIndex==4)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    // Resets the casing on the shared TextBox editor before the key filter is
                    // attached.
                    tb.CharacterCasing = CharacterCasing.Normal;
                    tb.KeyPress += new KeyPressEventHandler(Columns_KeyPress);

                }
            }
        }

        /// <summary>
        /// async void, so only UsuariosHabilitados is wrapped in try; LlenarDatosUsuario catches
        /// its own errors.
        /// </summary>
        private async void dgwCajeros_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When UtilFunciones.RepetirEnFilaNueva returns true the handler stops; the lambda
            // lets that helper run this same handler again.
            if (UtilFunciones.RepetirEnFilaNueva(dgwCajeros, e, () => dgwCajeros_CellEndEdit(sender, e)))
                return;
            // Column 1 is Codigo. The value is read from CurrentRow, while the duplicate check
            // uses e.RowIndex.
            if (e.ColumnIndex == 1)
            {
                if (dgwCajeros.CurrentRow.Cells["Codigo"].Value != null)
                {
                    string codigo = dgwCajeros.CurrentRow.Cells["Codigo"].Value.ToString();
                    await LlenarDatosUsuario(codigo);
                }
                try
                {
                    // LlenarDatosUsuario has already run this check once for the current row, so a
                    // rejected code can be checked a second time here.
                    await UsuariosHabilitados(e.RowIndex);
                }
                catch (Exception ex)
                {
                    MostrarMensajes(ex.Message, Esquemas.Error);
                }
            }
        }

        private async void dgwCajeros_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the frozen button column. A header click also reports column 0, so
            // AbrirFormAyudaBusqueda checks the current cell type again.
            if (e.ColumnIndex == 0)
            {
                await AbrirFormAyudaBusqueda();
            }
        }
        #endregion Eventos de los Controles

        #endregion Eventos

        #region Funciones

        /// <summary>
        /// Binds Turno so the cell shows Nombre and stores TurnoId. HabilitaCajeros later converts
        /// that stored value with Convert.ToByte.
        /// </summary>
        private async Task<bool> LlenarComboBoxTurno()
        {
            try
            {
                _TurnoDtos = await _TurnosRepositorio.ListTurnoAsync(true);
                dgwCajeros.AutoGenerateColumns = false;
                var turnoColumn = dgwCajeros.Columns["Turno"] as DataGridViewComboBoxColumn;
                turnoColumn.DataSource = _TurnoDtos;
                turnoColumn.DisplayMember = "Nombre";
                turnoColumn.ValueMember = "TurnoId";

                return true;
            }
            catch (Exception ex)
            {
                // Rethrows with the same message so HabilitacionCajero_Shown's catch shows it.
                throw new Exception(ex.Message, ex);
            }

        }
        /// <summary>
        /// Same pattern as the Turno column: the cell shows Nombre and stores PuntoVentaId, which
        /// is converted to a byte when saving.
        /// </summary>
        private async Task<bool> LlenarComboBoxPuntoVenta()
        {
            try
            {
                _PuntoVentaDtos = await _PuntosVentaRepositorio.ListPuntoVentaAsync(true);
                dgwCajeros.AutoGenerateColumns = false;
                var puntoVentaColumn = dgwCajeros.Columns["PuntoVenta"] as DataGridViewComboBoxColumn;
                puntoVentaColumn.DataSource = _PuntoVentaDtos;
                puntoVentaColumn.DisplayMember = "Nombre";
                puntoVentaColumn.ValueMember = "PuntoVentaId";

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        /// <summary>
        /// The button is disabled for the whole save. Every path that does not close the form
        /// re-enables it, so a second click cannot post twice while the awaits run.
        /// </summary>
        private async Task<bool> HabilitaCajeros()
        {
            try
            {
                fbtnGrabar.Enabled = false;
                if (!Validardatos()) { fbtnGrabar.Enabled = true; return false; }
                // final ends up as the last index only when the last row has a null Codigo,
                // normally the new-row placeholder. With rows 0 and 1 filled and the placeholder
                // at 2, final is 2 and rows 0–1 are posted. If the last row holds a code, final
                // stays 0 and no row passes the check below.
                int final = 0;
                for (int i = 0; i <= dgwCajeros.Rows.Count - 1; i++)
                {
                    if (dgwCajeros.Rows[i].Cells["Codigo"].Value == null && i == dgwCajeros.Rows.Count - 1)
                    {
                        final = i;
                    }
                }
                _CajeroDtos = new List<CajeroDto>();
                // The server clock, not the local one, stamps FechaHoraHabilitacion with
                // millisecond precision. The business date comes from dtpFecha.
                FechaServidorDto fechaHora = await _ConfigRepositorio.GetFechaServidorAsync(true);
                string fechaRegistro = fechaHora.FechaHora.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                string fecha = dtpFecha.Value.ToString("yyyy-MM-dd");
                foreach (DataGridViewRow item in dgwCajeros.Rows)
                {
                    // Because final is the new row's index, this comparison is what keeps the
                    // placeholder row out of the list.
                    if (item.Cells["Codigo"].RowIndex < final)
                    {
                        var cajero = new CajeroDto
                        {

                            Activo = true
                      ,
                            Cerrado = false
                      ,
                            Cotizacion = Convert.ToDecimal(6.96)
                      ,
                            DeclaradoGiftCard = 0
                      ,
                            DeclaradoMonedaExtranjera = 0
                      ,
                            DeclaradoMonedaNacional = 0
                      ,
                            DeclaradoTarjeta = 0
                      ,
                            Fecha = fecha
                      ,
                            FechaHoraHabilitacion = fechaRegistro
                      ,
                            MontoGasto = 0
                      ,
                            MontoInicio = Convert.ToDecimal(item.Cells["MontoInicio"].Value)
                      ,
                            NroHabilitacionCajero = 0
                      ,
                            PuntoVentaId = Convert.ToByte(item.Cells["PuntoVenta"].Value)
                      ,
                            SucursalId = Principal.WSUCURSALID
                      ,
                            Terminal = ""
                      ,
                            TurnoId = Convert.ToByte(item.Cells["Turno"].Value)
                      ,
                            UsuarioId = item.Cells["Codigo"].Value.ToString()
                      ,
                            UsuarioIdHabilito = Principal.UsuarioLogueadoDto.UsuarioId
                        };
                        _CajeroDtos.Add(cajero);
                    }
                }
                bool swGrabado = true;
                // Each cajero is posted on its own. A failure shows its message and the loop goes
                // on, so earlier successful posts are not undone; their rows leave the grid so a
                // later save does not post them again.
                foreach (var item in _CajeroDtos)
                {
                    try
                    {
                        CajeroDto result = await _CajerosRepositorio.HabilitarCajeroAsync(item, true);
                        // Only the first matching non-new row is removed. The break stops the
                        // iteration right after the collection changes.
                        foreach (DataGridViewRow fila in dgwCajeros.Rows)
                        {
                            if (!fila.IsNewRow && Convert.ToString(fila.Cells["Codigo"].Value) == item.UsuarioId)
                            {
                                dgwCajeros.Rows.Remove(fila);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MostrarMensajes(ex.Message, Esquemas.Error);
                        swGrabado = false;
                    }
                }
                // The form closes only when every post succeeded. Otherwise the rows that were not
                // saved stay in the grid for another try.
                if (swGrabado)
                {
                    MostrarMensajes("", Esquemas.Exito);
                    this.Close();
                }
                else
                    fbtnGrabar.Enabled = true;

                // Returns true even if some posts failed; the result does not reflect per-cashier
                // failures.
                return true;
            }
            catch (Exception ex)
            {
                fbtnGrabar.Enabled = true;
                MostrarMensajes(ex.Message, Esquemas.Error);
                return false;
            }
        }
        /// <summary>
        /// The false argument is passed through to the repository unchanged. A failure only warns
        /// and returns false, so the Shown sequence keeps going with the list left as it was.
        /// </summary>
        private async Task<bool> ObtenerCajerosHabilitados()
        {
            try
            {
                _CajeroHabilitadoDtos = await _CajerosRepositorio.ObtenerCajeroHabilitadosAsync(false);
                // The grid is bound only when a list comes back, so a null result leaves any
                // previous binding in place.
                if (_CajeroHabilitadoDtos != null)

                    dgwCajerosHabilitados.DataSource = _CajeroHabilitadoDtos;

                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, Esquemas.Advertencia);
                return false;
            }
        }

        /// <summary>
        /// Stops at the first incomplete field and reports only that one. The row number is
        /// zero-based, so a missing Turno in the first row reads "fila 0".
        /// </summary>
        private bool Validardatos()
        {
            string CajerosIncompletos = string.Empty;
            for (int i = 0; i <= dgwCajeros.Rows.Count - 1; i++)
            {
                // Skips the last row, the placeholder that has no data.
                if (i < dgwCajeros.Rows.Count - 1)
                {
                    if (string.IsNullOrEmpty(Convert.ToString(dgwCajeros.Rows[i].Cells["Codigo"].Value)))
                    {

                        CajerosIncompletos = "debe llenar el campo Codigo fila " + i.ToString() + ", por favor revise.";
                        break;
                    }
                    if (dgwCajeros.Rows[i].Cells["Turno"].Value == null)
                    {

                        CajerosIncompletos = "debe llenar el campo Turno fila " + i.ToString() + ", por favor revise.";
                        break;
                    }
                    if (dgwCajeros.Rows[i].Cells["MontoInicio"].Value == null)
                    {

                        CajerosIncompletos = "debe llenar el campo Monto Inicio fila " + i.ToString() + ", por favor revise.";
                        break;
                    }

                    if (dgwCajeros.Rows[i].Cells["PuntoVenta"].Value == null)
                    {

                        CajerosIncompletos = "debe llenar el campo Punto de Venta fila " + i.ToString() + ", por favor revise.";
                        break;
                    }


                }
            }
            if (CajerosIncompletos != "")
            {
                MostrarMensajes(CajerosIncompletos, Esquemas.Advertencia);
                return false;
            }
            return true;
        }

        /// <summary>
        /// First asks the server whether the row's code is already enabled, then compares the code
        /// with every other row. On a hit, either check clears Codigo and Usuario, selects the row
        /// and warns.
        /// </summary>
        private async Task<bool> UsuariosHabilitados(int pFilaActiva)
        {
            try
            {
                if (_CajeroHabilitadoDtos != null && dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].Value != null)
                {
                    // The loop body never reads item; the server lookup by the row's code is the
                    // actual test, repeated once for each loaded enabled cashier.
                    foreach (CajeroHabilitadoDto item in _CajeroHabilitadoDtos)
                    {
                        string codigo = dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].Value.ToString();
                        CajeroHabilitadoDto result = await _CajerosRepositorio.ObtenerCajeroHabilitadoUsuarioIdAsync(codigo, false);
                        if (result != null)
                        {
                            if (dgwCajeros.Rows[pFilaActiva].Cells["Usuario"].Value != null)
                                dgwCajeros.Rows[pFilaActiva].Cells["Usuario"].Value = "";
                            dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].Value = "";
                            dgwCajeros.Rows[pFilaActiva].Selected = true;
                            dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].Selected = true;
                            MostrarMensajes("El Usuario ya esta habiltado como cajero, por favor revise.", Esquemas.Advertencia);
                        }
                    }
                }
                int fila = 0;
                foreach (DataGridViewRow item in dgwCajeros.Rows)
                {
                    if (fila < (dgwCajeros.Rows.Count - 1))
                    {
                        // EditedFormattedValue is compared, so a cell still being edited counts.
                        // For example, with "0005" in rows 0 and 1 and row 1 active, row 1 is
                        // cleared and row 0 keeps its code.
                        if (dgwCajeros.Rows[fila].Cells["Codigo"].EditedFormattedValue.ToString() == dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].EditedFormattedValue.ToString() && fila != pFilaActiva
                           && dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].Value != null)
                        {
                            if (dgwCajeros.Rows[pFilaActiva].Cells["Usuario"].Value != null)
                                dgwCajeros.Rows[pFilaActiva].Cells["Usuario"].Value = "";
                            dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].Value = "";
                            dgwCajeros.Rows[pFilaActiva].Selected = true;
                            dgwCajeros.Rows[pFilaActiva].Cells["Codigo"].Selected = true;
                            MostrarMensajes("El codigo ya fue elegido para su habiltacion, por favor revise.", Esquemas.Advertencia);
                        }
                    }
                    fila++;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Wraps and rethrows so the caller decides how to show it; CellEndEdit and
                // LlenarDatosUsuario each catch it.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// The explicit interface implementation is reached only through IFormAyudaBusqueda, the
        /// reference AbrirFormAyudaBusqueda hands to the help form. It fills the current row
        /// exactly as typing a code does.
        /// </summary>
        async void IFormAyudaBusqueda.ObternerDatos(string pCodigo)
        {
            try
            {
                await LlenarDatosUsuario(pCodigo);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, Esquemas.Error);
            }
        }

        /// <summary>
        /// Writes into CurrentRow, so the row that gets filled is whichever row is current when the
        /// lookup finishes.
        /// </summary>
        private async Task<bool> LlenarDatosUsuario(string pCodigo)
        {

            try
            {
                _CajeroHabilitadoDto = null;
                var datos = await _CajerosRepositorio.ObtenerDatosUsuarioAsync(pCodigo);
                if (datos != null)
                {
                    _CajeroHabilitadoDto = datos.FirstOrDefault();
                }
                // On a hit, selecting the Turno cell moves the user on to the next field that
                // needs input.
                if (_CajeroHabilitadoDto != null)
                {
                    dgwCajeros.CurrentRow.Cells["Codigo"].Value = _CajeroHabilitadoDto.Codigo;
                    dgwCajeros.CurrentRow.Cells["Usuario"].Value = _CajeroHabilitadoDto.Nombre;
                    dgwCajeros.CurrentRow.Cells["Turno"].Selected=true;
                }
                else
                {
                    // An unknown code clears the row and sets MontoInicio to 0, so that cell is
                    // non-null afterwards.
                    int indice= dgwCajeros.CurrentCell.RowIndex;
                    dgwCajeros.Rows[indice].Cells["Codigo"].Value = "";
                    dgwCajeros.Rows[indice].Cells["Usuario"].Value = "";
                    dgwCajeros.Rows[indice].Cells["MontoInicio"].Value = 0;
                    MostrarMensajes("El Codigo digitado no existe, por favor revise.", Esquemas.Advertencia);
                }
                // Runs even after the not-found branch, so the cleared row is also compared
                // against the others.
                await UsuariosHabilitados(dgwCajeros.CurrentRow.Index);
                return true;

            }

            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, Esquemas.Error);
                return false;
            }
        }
        /// <summary>
        /// The help list is fetched on every button click. ShowDialog blocks until the help form
        /// closes.
        /// </summary>
        private async Task<bool> AbrirFormAyudaBusqueda()
        {
            try
            {

                var celda = dgwCajeros.CurrentCell;
                // Header clicks and clicks where the current cell is not the button column fall
                // through and just return true.
                if (celda is DataGridViewButtonCell)
                {
                    AyudaBusqueda FormHijo = new AyudaBusqueda();
                    FormHijo.AyudaBusquedaDtos  = await _CajerosRepositorio.ObtenerAyudaBusquedaAsync(true);
                    FormHijo.FormInterface = this;
                    FormHijo.ShowDialog();
                }
                return true;
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, Esquemas.Advertencia);
                return false;
            }
        }
        #endregion Funciones

        #endregion Metodos
    }
}
