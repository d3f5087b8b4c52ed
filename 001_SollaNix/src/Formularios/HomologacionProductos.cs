/*
 * Pairs products from the SIAT catalog (left grid, per economic activity) with the program's own
 * products (right grid) and collects the pairs in the bottom grid before saving. On Shown, the
 * form loads the activities, every saved pair and the own-product list. The activity combo then
 * narrows the pairs to _HomologacionMostrarDatosDtos, which double-click adds to, delete removes
 * from and save sends in full. Nothing reaches the repository until Guardar is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Models;
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using System.Threading.Tasks;

namespace SollaNix.Formularios
{
    public partial class HomologacionProductos : FormBase
    {
        /// <summary>
        /// The four repositories share Principal.HttpClient and are created in the constructor, so
        /// they exist before Shown fires.
        /// </summary>
        ISfe_HomologacionProductosServiciosRepositorio _HomologacionProductosServiciosRepositorio;
        IStockProductoRepositorio _StockProductoRepositorio;
        ICatalogosRepositorio _CatalogosRepositorio;
        IServiciosBoletajeRepositorio _ServiciosBoletajeRepositorio;
        /// <summary>
        /// Matches for every activity, as loaded when the form is shown and after each save.
        /// </summary>
        List<HomologacionMostrarDatosDto> _HomologacionMostrarAllDatosDtos;
        /// <summary>
        /// Pairs for the selected activity only; the bottom grid shows a copy of this list, and
        /// add, delete and save all work on it.
        /// </summary>
        List<HomologacionMostrarDatosDto> _HomologacionMostrarDatosDtos;
        /// <summary>
        /// SIAT catalog for the current activity; refetched on every SIAT search keystroke and
        /// activity change, not cached.
        /// </summary>
        List<CatalogoProductoServicioDto> _ListaProductosSiatDtos;
        /// <summary>
        /// Own products with their Homologado flag; reloaded on Shown and after each save so
        /// assigned and unassigned sets stay current.
        /// </summary>
        List<ProductoHomologadoDto> _ListaProductosSoltenixDtos;
        /// <summary>
        /// Bound to the combo, with CodigoCaeb as the value that every activity filter reads
        /// through SelectedValue.
        /// </summary>
        List<CatalogoActividadDto> _CatalogoActividadDtos;

        public HomologacionProductos()
        {
            InitializeComponent();
            _HomologacionProductosServiciosRepositorio = new Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient);
            _StockProductoRepositorio = new StockProductoRepositorio(Principal.HttpClient);
            _CatalogosRepositorio = new CatalogosRepositorio(Principal.HttpClient);
            _ServiciosBoletajeRepositorio = new ServiciosBoletajeRepositorio(Principal.HttpClient);
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// The combo must be filled first because the filter below reads SelectedValue. If the
        /// activity catalog comes back null, the combo stays unbound, SelectedValue is null and
        /// ToString throws into the catch. The handler is called explicitly at the end because it
        /// was detached while the combo was bound.
        /// </summary>
        private async void HomologacionProductos_Shown(object sender, EventArgs e)
        {
            try
            {
                await LlenarComboActividades();
                _HomologacionMostrarAllDatosDtos = await _HomologacionProductosServiciosRepositorio.GetListaProductosHomologadosAsync(true, false);
                _HomologacionMostrarDatosDtos = _HomologacionMostrarAllDatosDtos.Where(x => x.CodigoActividad == cmbActividadEconomica.SelectedValue.ToString()).ToList();
                // WTIPO_EMPRESA 5 or 6 takes the own-product list from the boletaje repository;
                // any other value takes it from the stock repository. The same branch is repeated
                // after saving.
                if ((Principal.WTIPO_EMPRESA == 5) || (Principal.WTIPO_EMPRESA == 6))
                    _ListaProductosSoltenixDtos = await _ServiciosBoletajeRepositorio.ListaAyudaBusquedaNoHomologadosAsync(true, false);
                else
                    _ListaProductosSoltenixDtos = await _StockProductoRepositorio.ListaAyudaBusquedaNoHomologadosAsync(true, false);

                LlenarGrillaHomologacion();
                await LlenarGrillaProductosSiat(txtBusquedaProductoSin.Text);
                LlenarGrillaProductosSoltenix(txtProductosSoltenix.Text.Trim(), chkNoAsignado.Checked);
                cmbActividadEconomica_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Checked shows products not yet assigned (Homologado false); unchecked shows assigned
        /// ones.
        /// </summary>
        private void chkNoAsignado_CheckedChanged(object sender, EventArgs e)
        {
            LlenarGrillaProductosSoltenix(txtProductosSoltenix.Text.Trim(), chkNoAsignado.Checked);
        }

        private void txtProductosSoltenix_TextChanged(object sender, EventArgs e)
        {
            // Unlike the other callers, the text is not trimmed here, so a trailing space narrows
            // the match. The box forces upper case, which matches the ToUpper in the filter.
            LlenarGrillaProductosSoltenix(txtProductosSoltenix.Text, chkNoAsignado.Checked);
        }

        /// <summary>
        /// Each keystroke fetches the catalog again. This async void handler catches its own
        /// exceptions, since none can reach an awaiting caller.
        /// </summary>
        private async void txtBusquedaProductoSin_TextChanged(object sender, EventArgs e)
        {
            try
            {
                await LlenarGrillaProductosSiat(txtBusquedaProductoSin.Text);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private async void fbtnGuardarDatos_Click(object sender, EventArgs e)
        {
            try
            {
                // Every pair for the current activity is sent with Activo = true, including those
                // loaded unchanged from the repository.
                List<Sfe_HomologacionProductosDto> HomProd = new List<Sfe_HomologacionProductosDto>();
                foreach (var item in _HomologacionMostrarDatosDtos)
                {
                    Sfe_HomologacionProductosDto Homologa = new Sfe_HomologacionProductosDto
                    {
                        CodigoActividadId = item.CodigoActividad,
                        ProductoIdSin = item.CodigoIdSin,
                        ProductoId = item.CodigoId,
                        Activo = true
                    };
                    HomProd.Add(Homologa);
                }

                Sfe_HomologaProductos ListHomologa = new Sfe_HomologaProductos
                {
                    Sfe_HomologacionProductosDto = HomProd
                };

                Sfe_HomologaProductos resultado = await _HomologacionProductosServiciosRepositorio.InsertAsync(ListHomologa, true);
                MostrarMensajes("", 2);
                // After the insert, the full pair list is reloaded and also stored on Principal.
                // _HomologacionMostrarDatosDtos is not refiltered and keeps the list as edited.
                _HomologacionMostrarAllDatosDtos = await _HomologacionProductosServiciosRepositorio.GetListaProductosHomologadosAsync(true, false);
                Principal.HomologacionMostrarDatosDtos = _HomologacionMostrarAllDatosDtos;

                if ((Principal.WTIPO_EMPRESA == 5) || (Principal.WTIPO_EMPRESA == 6))
                    _ListaProductosSoltenixDtos = await _ServiciosBoletajeRepositorio.ListaAyudaBusquedaNoHomologadosAsync(true, false);
                else
                    _ListaProductosSoltenixDtos = await _StockProductoRepositorio.ListaAyudaBusquedaNoHomologadosAsync(true, false);

                LlenarGrillaProductosSoltenix(txtProductosSoltenix.Text.Trim(), chkNoAsignado.Checked);
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        /// <summary>
        /// Removal by grid index works because LlenarGrillaHomologacion binds a copy in the same
        /// order as the list. The pair is only dropped from memory until Guardar is pressed.
        /// </summary>
        private void fbtnEliminarProducto_Click(object sender, EventArgs e)
        {
            if (dgwPrudctosHomologados.Rows.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show("¿Esta Seguro de eliminar el Item? \n\n Guarde los cambios para aplicar la eliminación", "Eliminar Registro", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.No) { return; }
                int curRow = dgwPrudctosHomologados.CurrentRow.Index;
                _HomologacionMostrarDatosDtos.RemoveAt(curRow);
                LlenarGrillaHomologacion();
                dgwPrudctosHomologados.Refresh();
            }
        }

        private void fbtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refiltering from _HomologacionMostrarAllDatosDtos discards unsaved adds and deletes made
        /// under the previous activity.
        /// </summary>
        private async void cmbActividadEconomica_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                await LlenarGrillaProductosSiat(txtBusquedaProductoSin.Text.Trim());
                _HomologacionMostrarDatosDtos = _HomologacionMostrarAllDatosDtos.Where(x => x.CodigoActividad == cmbActividadEconomica.SelectedValue.ToString()).ToList();
                LlenarGrillaHomologacion();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void dgwDatosSoltenix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A product already in the bottom grid is refused even if it is paired with a
            // different SIAT product.
            if (!duplicado())
            { AgregarProducto(); }
            else
            { MessageBox.Show("Ya se Homologo el producto, por favor revise.", "Mensaje al Usuario", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private async Task<bool> CargarListaProductosSiat()
        {
            // The catalog request takes the activity code followed by "|" as its parameter string.
            var parametros = cmbActividadEconomica.SelectedValue.ToString() + "|";
            _ListaProductosSiatDtos = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoProductoServicioDto>(8, true, parametros, false);
            return true;
        }

        private async Task<bool> LlenarComboActividades()
        {
            // Detaching the handler keeps the DataSource assignment from triggering a fetch and
            // filter before the pair lists are loaded.
            cmbActividadEconomica.SelectedIndexChanged -= cmbActividadEconomica_SelectedIndexChanged;
            _CatalogoActividadDtos = await _CatalogosRepositorio.CatalogosSiatAsync<CatalogoActividadDto>(1, true, "", false);
            if (_CatalogoActividadDtos != null)
            {
                cmbActividadEconomica.DataSource = _CatalogoActividadDtos;
                cmbActividadEconomica.ValueMember = "CodigoCaeb";
                cmbActividadEconomica.DisplayMember = "Descripcion";
            }
            cmbActividadEconomica.SelectedIndexChanged += cmbActividadEconomica_SelectedIndexChanged;
            return true;
        }

        private async Task<bool> LlenarGrillaProductosSiat(string pDescrpcion)
        {
            await CargarListaProductosSiat();
            if (_ListaProductosSiatDtos != null)
            {
                // An empty search matches every entry, since Contains("") is true. The anonymous
                // property names match the columns' DataPropertyName values codigoProducto and
                // descripcionProducto.
                var datos = _ListaProductosSiatDtos.Where(x => x.descripcionProducto.ToUpper().Contains(pDescrpcion))
                    .Select(x => new
                    {
                        codigoProducto = x.codigoProducto,
                        descripcionProducto = x.descripcionProducto
                    }).ToList();
                dgwDatosSiat.DataSource = datos;
            }
            else
                dgwDatosSiat.DataSource = new List<CatalogoProductoServicioDto>();

            dgwDatosSiat.Refresh();
            return true;
        }

        private void LlenarGrillaProductosSoltenix(string pDescrpcion, bool pNoAsignado = true)
        {
            if (_ListaProductosSoltenixDtos != null)
            {
                // With pNoAsignado true, only products whose Homologado is false pass.
                // AgregarProducto reads cells named Codigo, Nombre, Unidad, UnidadSin and
                // UnidadIdSin from this grid, so these property names must stay.
                var datos = _ListaProductosSoltenixDtos.Where(x => x.Nombre.ToUpper().Contains(pDescrpcion) && x.Homologado == !pNoAsignado)
                    .Select(x => new
                    {
                        Codigo = x.Codigo,
                        Nombre = x.Nombre,
                        Unidad = x.Unidad,
                        UnidadSin = x.UnidadSin,
                        UnidadIdSin = x.UnidadIdSin
                    }).ToList();
                // If the list is null, the grid keeps whatever it was bound to before.
                dgwDatosSoltenix.DataSource = datos;
            }
            dgwDatosSoltenix.Refresh();
        }

        private void LlenarGrillaHomologacion()
        {
            // Clearing DataSource first makes the grid rebuild its rows. Rebinding the same
            // List<T> instance would not pick up items added or removed, since List<T> raises no
            // change notifications. A copy is bound: under Mono the same instance keeps its old
            // position, out of range once the last row is removed.
            dgwPrudctosHomologados.DataSource = null;
            dgwPrudctosHomologados.DataSource = _HomologacionMostrarDatosDtos.ToList();
            dgwPrudctosHomologados.Focus();
            dgwPrudctosHomologados.Refresh();
            // Selecting the last row makes a newly added pair current and visible.
            if (dgwPrudctosHomologados.RowCount > 0)
            {
                // Unidad is a visible column; UnidadIdSin and CodigoActividad are hidden, and a
                // hidden cell cannot be made current.
                dgwPrudctosHomologados.CurrentCell = dgwPrudctosHomologados.Rows[dgwPrudctosHomologados.RowCount - 1].Cells["Unidad"];
                dgwPrudctosHomologados.Rows[dgwPrudctosHomologados.RowCount - 1].Selected = true;
            }
            dgwPrudctosHomologados.Refresh();
        }

        /// <summary>
        /// Uses whichever rows are current in both top grids. With no current SIAT row, siatRow is
        /// null and the cell reads throw. UnidadIdSin goes through Convert.ToInt32, so a
        /// non-numeric value raises FormatException.
        /// </summary>
        private void AgregarProducto()
        {
            DataGridViewRow soltenixRow = dgwDatosSoltenix.CurrentRow;
            DataGridViewRow siatRow = dgwDatosSiat.CurrentRow;

            HomologacionMostrarDatosDto p = new HomologacionMostrarDatosDto
            {
                CodigoActividad = cmbActividadEconomica.SelectedValue.ToString(),
                CodigoIdSin = siatRow.Cells["codigoProducto"].Value.ToString(),
                DescripcionSin = siatRow.Cells["DescripcionProducto"].Value.ToString(),
                CodigoId = soltenixRow.Cells["Codigo"].Value.ToString(),
                Descripcion = soltenixRow.Cells["Nombre"].Value.ToString(),
                Unidad = soltenixRow.Cells["Unidad"].Value.ToString(),
                UnidadIdSin = Convert.ToInt32(soltenixRow.Cells["UnidadIdSin"].Value.ToString()),
                UnidadSin = soltenixRow.Cells["UnidadSin"].Value.ToString()
            };
            _HomologacionMostrarDatosDtos.Add(p);
            LlenarGrillaHomologacion();
        }

        /// <summary>
        /// Compares only the own-product code against the bottom grid rows, so duplicates are
        /// checked within the current activity's list.
        /// </summary>
        private Boolean duplicado()
        {
            Boolean Encontrado = false;
            DataGridViewRow soltenixRow = dgwDatosSoltenix.CurrentRow;
            DataGridViewRow siatRow = dgwDatosSiat.CurrentRow;

            if (dgwPrudctosHomologados.Rows.Count > 0)
            {
                for (int i = 0; i < dgwPrudctosHomologados.Rows.Count; i++)
                {
                    // Cells[2] is CodigoId by position, the third column added to the grid. Adding
                    // or removing a column ahead of it changes which value is compared.
                    if (dgwPrudctosHomologados.Rows[i].Cells[2].Value.ToString() == soltenixRow.Cells["Codigo"].Value.ToString())
                    {
                        Encontrado = true;
                        break;
                    }
                }
            }
            return Encontrado;
        }
    }
}
