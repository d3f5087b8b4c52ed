/*
 * Records an authorization for controlled substances and then opens the controlled-substance sale
 * with it. On first show the form calls the repository's deactivation, loads the server date, the
 * active authorizations and every substance class, and fills the upper search grid. The user types
 * a code, and leaving that field enables Accept only when the code is not among the loaded active
 * authorizations. Double-clicking a class adds it to a list that is bound straight to the lower
 * grid, where quantities are typed into column 3. Accept checks the fields, sends one header plus
 * one detail per line, opens FacturarSustanciaControlada with the code, NIT and razón social, and
 * closes this form.
 */
using Herramientas;
using Microsoft.Extensions.DependencyInjection;
using Models;
using SollaNix.Herramientas;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios.Sfe
{
    public partial class CreacionAutorizacion : FormBase
    {
        /// <summary>
        /// All three repositories in use are built in the constructor on the shared
        /// Principal.HttpClient.
        /// </summary>
        private readonly IAutorizacionVentaRepositorio _AutorizacionVentaRepositorio;
        private readonly IConfigRepositorio _ConfigRepositorio;
        private readonly IStockProductoRepositorio _StockProductoRepositorio;
        private readonly ISucursalesServices _SucursalesServices;

        /// <summary>
        /// Set twice while the form is shown: once inside DesactivaAutorizacion and again right
        /// after it returns.
        /// </summary>
        private FechaServidorDto _FechaServidorDto = null;
        /// <summary>
        /// Holds only authorizations with Activo set. If the repository returns null this stays
        /// null, and VerificaExisteAutorizacion then finds no code registered.
        /// </summary>
        private List<AutorizacionSustaConDto> _AutorizacionSustaConDtos = null;
        /// <summary>
        /// Full list of substance classes; LlenarGrillaClase filters it again on every change in
        /// the search box.
        /// </summary>
        private List<SustanciaClaseDto> _ListaClaseDtos = null;
        /// <summary>
        /// Bound directly as the DataSource of dgwProdSustancias, so a grid row index is also an
        /// index into this list. fbtnEliminarProducto_Click relies on that.
        /// </summary>
        private List<ProductoSustanciaDto> _ProductoSustanciaDtos = null;

        private DateTime FechaInicioCufd;
        private DateTime FechaFinCufd;

        public CreacionAutorizacion()
        {
            InitializeComponent();
            _AutorizacionVentaRepositorio = new AutorizacionVentaRepositorio(Principal.HttpClient);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _StockProductoRepositorio = new StockProductoRepositorio(Principal.HttpClient);
        }


        public override void FormBase_Load(object sender, EventArgs e)
        {

            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// The steps are awaited in order, so the active list is read only after the deactivation
        /// call has returned.
        /// </summary>
        private async void FacturaContingencia_Shown(object sender, EventArgs e)
        {
            await DesactivaAutorizacion();
            _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
            await CargarAutorizacion();
            _ListaClaseDtos = await _AutorizacionVentaRepositorio.GetSustanciaClaseAsync(false);
            // Contains("") is true for every string, so an empty search box lists every class.
            LlenarGrillaClase(txtProductosSoltenix.Text.Trim());
            _ProductoSustanciaDtos = new List<ProductoSustanciaDto>();
        }

        private void fbtnGuardar_Click(object sender, EventArgs e)
        {

        }

        private async void fbtnProcesar_Click(object sender, EventArgs e)
        {
            // On failure, verificaDatosCompletos may already have shown its own quantity message,
            // which this one then replaces.
            if (!verificaDatosCompletos())
            {
                MostrarMensajes("Complete los campos Necesarios", 3);
                return;
            }

            try
            {
                // Each chosen line becomes a detail record that repeats the header's authorization
                // code, so header and lines share the same key.
                List<AutorizacionSustaConClaseDto> ListaProd = new List<AutorizacionSustaConClaseDto>();

                foreach (var item in _ProductoSustanciaDtos)
                {
                    AutorizacionSustaConClaseDto ProdSusCont = new AutorizacionSustaConClaseDto()
                    {
                        StockClaseId = item.StockClaseId,
                        CodigoAutorizacion = txtCodigo.Text.Trim(),
                        Cantidad = item.Cantidad,
                        Activo = true
                    };
                    ListaProd.Add(ProdSusCont);
                }

                // The dates are turned into a string and parsed back with Convert.ToDateTime,
                // which uses the current culture.
                AutorizacionSustaConDto AutorizacionCod = new AutorizacionSustaConDto()
                {
                    CodigoAutorizacion = txtCodigo.Text.Trim(),
                    Ci = txtCi.Text.Trim(),
                    Nit = txtNit.Text.Trim(),
                    NombreCliente = txtNombreCliente.Text.Trim(),
                    RazonSocial = txtRazonSocial.Text.Trim(),
                    FechaInicio = Convert.ToDateTime(Funciones.FechaToStringIso3(dtpFechaDesde.Value)),
                    FechaExpiracion = Convert.ToDateTime(Funciones.FechaToStringIso3(dtpFechaHasta.Value)),
                    Activo = true
                };

                AutorizacionSustanciasDto CodigoAutorizacion = new AutorizacionSustanciasDto()
                {
                    AutorizacionSustaCon = AutorizacionCod,
                    AutorizacionSustaConClase = ListaProd
                };

                // The returned value is not inspected. Only an exception stops the flow, and it is
                // caught below, leaving the form open with its data.
                var resultado =
                    await _AutorizacionVentaRepositorio.InsertAutoriSustanAsync(CodigoAutorizacion, false);
                MostrarMensajes("", 2);
                // The recorded authorization is handed to the controlled-substance sale.
                var f = new FacturarSustanciaControlada();
                f.ConAutorizacionSustancia = true;
                f.CodigoAutorizacionSustancia = AutorizacionCod.CodigoAutorizacion;
                f.NitSustan = AutorizacionCod.Nit;
                f.RazonSocialSustan = AutorizacionCod.RazonSocial;
                // ShowDialog blocks until the sale form closes, and only then does this form
                // close.
                f.ShowDialog();
                Close();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns true only when all five text fields are non-blank, at least one line exists, and
        /// every Cantidad (column 3) is above zero. For quantities 2, 0, 5 the loop stops at the
        /// second row, shows the message and returns false. A later row cannot turn OK back to
        /// true, because the loop breaks first.
        /// </summary>
        private Boolean verificaDatosCompletos()
        {
            Boolean OK = false;
            if (txtCodigo.Text.Trim() != "" && txtCi.Text.Trim() != "" &&  txtNit.Text.Trim() != ""
                 &&  txtNombreCliente.Text.Trim() != "" && txtRazonSocial.Text.Trim() != "" && dgwProdSustancias.Rows.Count > 0) 
            {
                for (int i = 0; i < dgwProdSustancias.Rows.Count; i++)
                {
                    if (Convert.ToDecimal(dgwProdSustancias.Rows[i].Cells[3].Value.ToString()) <= 0)
                    {
                        OK = false;
                        MostrarMensajes("Registre la cantidad del item", 3);
                        break;
                    }
                    else
                    {
                        OK = true;
                    }
                }
            }
            return OK;
        }

        /// <summary>
        /// Projects into properties named like the grid columns' DataPropertyName. For example, the
        /// filter "SUL" keeps "Sulfato" because its upper-case form "SULFATO" contains it. The
        /// search box forces upper case, so typed text can match.
        /// </summary>
        private void LlenarGrillaClase(string pDescrpcion)
        {
            if (_ListaClaseDtos != null)
            {
                var prodDtos = (from x in _ListaClaseDtos
                                where
                                    x.SustanciaClase.ToUpper().Contains(pDescrpcion)
                                select new
                                {
                                    StockClaseId = x.StockClaseId,
                                    SustanciaClase = x.SustanciaClase,
                                    Sinonimo = x.Sinonimo
                                }).ToList();
                dgwDatosSoltenix.DataSource = prodDtos;
            }

            dgwDatosSoltenix.Refresh();
        }

        /// <summary>
        /// The comparison is case-insensitive because both sides go through ToUpper. A match shows
        /// a warning and returns true.
        /// </summary>
        private bool VerificaExisteAutorizacion()
        {
            bool okey = false;
            if (_AutorizacionSustaConDtos != null)
            {
                var op = (from x in _AutorizacionSustaConDtos
                          where
                               x.CodigoAutorizacion.ToUpper() == txtCodigo.Text.Trim().ToUpper()
                          select x).ToList();
                if (op.Count > 0) { MostrarMensajes("Codigo de Autorización Registrada", 3); okey = true; }
            }
            return okey;
        }

        /// <summary>
        /// Sends a DTO with an empty code and Activo false; the repository result is discarded and
        /// the method always returns true.
        /// </summary>
        private async Task<bool> DesactivaAutorizacion()
        {
            _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
            DateTime fecha = _FechaServidorDto.Fecha.Date;
            var q = await _AutorizacionVentaRepositorio.DesactivarAutorizacionAsync(new AutorizacionSustaConDto()
            {
                CodigoAutorizacion ="",
                Activo = false
            }, false);
            return true;
        }

        /// <summary>
        /// A null response clears the cache and warns the user; otherwise only active entries are
        /// kept.
        /// </summary>
        private async Task<bool> CargarAutorizacion()
        {
            var ListaAutSus = await _AutorizacionVentaRepositorio.GetAutorizacionSusConAsync(false);
            if(ListaAutSus!=null)
            {
                _AutorizacionSustaConDtos = ListaAutSus.Where(x => x.Activo).ToList();
            }
            else
            {
                _AutorizacionSustaConDtos = null;
                MostrarMensajes("No existe Codigo de Autorización Registrados",3);                
            }

            return true;
        }

        /// <summary>
        /// Accept starts disabled in the designer and is enabled here only for a code not already
        /// registered. The field must therefore be left at least once before saving.
        /// </summary>
        private void txtCodigo_Leave(object sender, EventArgs e)
        {
            bool exite = VerificaExisteAutorizacion();
            fbtnProcesar.Enabled = !exite;
        }

        /// <summary>
        /// Limits input through SoloLetrasNumeros, and Enter moves focus on as a Tab would.
        /// </summary>
        private void txtFactura_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.SoloLetrasNumeros(e);
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// A class whose StockClaseId is already on the list is refused with a warning instead of
        /// being added a second time.
        /// </summary>
        private void dgwDatosSoltenix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (!(duplicado()))
            {
                AgregarProducto();
            }
            else
            {
                MessageBox.Show("Ya se asigno el producto, por favor revise.", "Mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// New lines start at Cantidad 0, so verificaDatosCompletos refuses to save until the user
        /// types a positive quantity.
        /// </summary>
        private void AgregarProducto()
        {
            DataGridViewRow row = dgwDatosSoltenix.CurrentRow;
            if (row != null)
            {
                var Producto = new ProductoSustanciaDto()
                {
                    StockClaseId = Convert.ToInt32(row.Cells["StockClaseId"].Value.ToString()),
                    SustanciaClase = row.Cells["SustanciaClase"].Value.ToString(),
                    Sinonimo = row.Cells["Sinonimo"].Value.ToString(),
                    Cantidad = 0,
                };

                _ProductoSustanciaDtos.Add(Producto);
            }

            LlenarGrillaProdSustancias();
        }

        /// <summary>
        /// The grid is bound to the same list instance each time, so the source is cleared first;
        /// assigning an identical DataSource would not rebuild the rows.
        /// </summary>
        private void LlenarGrillaProdSustancias()
        {
            dgwProdSustancias.DataSource = null;
            dgwProdSustancias.DataSource = _ProductoSustanciaDtos;
            dgwProdSustancias.Refresh();
        }

        /// <summary>
        /// Compares the StockClaseId of the current search-grid row with each chosen line and stops
        /// at the first match.
        /// </summary>
        private Boolean duplicado()
        {
            Boolean ok = false;
            DataGridViewRow row = dgwDatosSoltenix.CurrentRow;
            if (_ProductoSustanciaDtos != null)
            {
                foreach (var item in _ProductoSustanciaDtos)
                {
                    if (item.StockClaseId == Convert.ToInt32(row.Cells["StockClaseId"].Value.ToString()))
                    {
                        ok = true;
                        break;
                    }
                }
            }
            return ok;
        }

        private void fbtnEliminarProducto_Click(object sender, EventArgs e)
        {
            int index;
            if (dgwProdSustancias.Rows.Count > 0)
            {
                DialogResult result =
                    MessageBox.Show($"¿Esta Seguro de eliminar el Item? \n\n Guarde los cambios para aplicar la eliminación", "Eliminar Registro",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return;
                // The row index is used directly as the list index, which works because the grid
                // is bound to _ProductoSustanciaDtos in the same order.
                index = dgwProdSustancias.CurrentRow.Index;

                _ProductoSustanciaDtos.RemoveAt(index);
                LlenarGrillaProdSustancias();
                dgwProdSustancias.Refresh();
            }
        }

        /// <summary>
        /// Rounds the typed Cantidad to two decimals away from zero, so 2.345 becomes 2.35 and
        /// 2.344 becomes 2.34.
        /// </summary>
        private void dgwProdSustancias_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                var cantidad = Math.Round(Convert.ToDecimal(dgwProdSustancias.CurrentRow.Cells["Cantidad"].Value), 2, MidpointRounding.AwayFromZero);

                if (e.ColumnIndex == 3)
                {
                    dgwProdSustancias.CurrentRow.Cells["Cantidad"].Value = cantidad;
                }
            }
        }

        /// <summary>
        /// The grid can reuse its editing TextBox, so the handler is removed before it is re-added.
        /// Without that, each edit would stack another copy. Only the Cantidad column (index 3)
        /// gets the numeric filter.
        /// </summary>
        private void dgwProdSustancias_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Columns_KeyPress);
            if (dgwProdSustancias.CurrentCell.ColumnIndex == 3)
            {
                TextBox textBox = e.Control as TextBox;

                if (textBox != null)
                {
                    // Resets the casing so the editor does not apply upper-casing to the number
                    // being typed.
                    textBox.CharacterCasing = CharacterCasing.Normal;
                    textBox.KeyPress += new KeyPressEventHandler(Columns_KeyPress);
                }
            }
        }

        private void Columns_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
        }

        /// <summary>
        /// CI and NIT both go through the NumeroDecimal key filter and turn Enter into a Tab.
        /// </summary>
        private void txtCi_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void txtNit_KeyPress(object sender, KeyPressEventArgs e)
        {
            UtilFunciones.NumeroDecimal(e);
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Refilters on every change, passing the text untrimmed, unlike the trimmed call made in
        /// Shown.
        /// </summary>
        private void txtProductosSoltenix_TextChanged(object sender, EventArgs e)
        {
            LlenarGrillaClase(txtProductosSoltenix.Text);
        }


        private void dgwProdSustancias_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
