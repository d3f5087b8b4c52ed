/*
 * Event handlers of an invoicing form: grid edits, payment selection, customer document and client
 * code entry, and building of sale records. A product code typed in column 1 of dgwDatos is looked
 * up in _StockProductosPrecioDtos when the cell is validated. The match is held in
 * _StockProductosPrecioDto while LLenaDatosProducto fills the row, then cleared. Edits to columns
 * 3 to 6 recompute quantity, price, discount and line total, and cap the quantity by class limits
 * from _AutorizacionSustaConProductoDto or by a per-document limit of 5 from
 * _ProductoVendidoPorNitDto, which txtNroDocumento_Leave loads. The payment code kept in
 * _TipoMetodoPago by rbtEfectivo_Click decides which amount fields ObtenerDatosRegistroVenta
 * fills.
 */
using SollaNix.FormInterfaces;
using SollaNix.Repositorio.Interfaces;
using Herramientas;
using SollaNix.Herramientas;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    public partial class FacturarSustanciaControlada : FormBase, IFormInterface<StockProductosPrecioDto>,IFormAyudaBusqueda
    {

        /// <summary>
        /// Declared async void so the click handler can await the search help form without blocking
        /// the UI thread.
        /// </summary>
        private async void fbtnBusquedaCliente_Click(object sender, EventArgs e)
        {
            await AbrirFormAyudaBusqueda();
        }

        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Attaches a KeyPress filter to the grid's editing TextBox according to the current
        /// column. Column 1 gets uppercase input and ColumnsCodigo_KeyPress, column 2 gets
        /// ColumnsDescripcion_KeyPress, and columns 3 to 6 get Columns_KeyPress. Editing controls
        /// that are not a TextBox get no filter.
        /// </summary>
        private void dgwDatos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control between cells, so all three handlers are
            // detached first. Without this, handlers would pile up, and a numeric column could
            // keep the code filter from an earlier cell.
            e.Control.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.ColumnsCodigo_KeyPress);
            e.Control.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.ColumnsDescripcion_KeyPress);
            e.Control.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.Columns_KeyPress);
            if (this.dgwDatos.CurrentCell.ColumnIndex == 1)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.CharacterCasing = CharacterCasing.Upper;
                    tb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ColumnsCodigo_KeyPress);
                }
            }
            if (this.dgwDatos.CurrentCell.ColumnIndex == 2)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    // CharacterCasing is set back to Normal because the reused TextBox may still
                    // carry Upper from a column 1 edit.
                    tb.CharacterCasing = CharacterCasing.Normal;
                    tb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ColumnsDescripcion_KeyPress);
                }
            }
            if ((this.dgwDatos.CurrentCell.ColumnIndex == 3) || (this.dgwDatos.CurrentCell.ColumnIndex == 4) || (this.dgwDatos.CurrentCell.ColumnIndex == 5) || (this.dgwDatos.CurrentCell.ColumnIndex == 6))
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.CharacterCasing = CharacterCasing.Normal;
                    tb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Columns_KeyPress);
                }
            }
        }

        /// <summary>
        /// A click on any cell of column 0 opens the product list, whatever row it is in.
        /// </summary>
        private async void dgwDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                //Codigo
              await  this.AbrirFormObtenerListaProductos();
            }
        }

        private void dgwDatos_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // When RepetirAlTerminarEdicion returns true, this handler stops and passes it a
            // callback that reruns this handler with the same arguments.
            if (UtilFunciones.RepetirAlTerminarEdicion(dgwDatos, e, () => dgwDatos_CellValidated(sender, e)))
                return;
            // No code lookup runs while facturandoImprime is true.
            if(this.facturandoImprime==false)

            {

            // Both branches run the same lookup. With ConAutorizacionSustancia set, a non-blank
            // txtNroDocumento is also required first; otherwise only a message is shown.
            if (this.ConAutorizacionSustancia == true)
            {
                if ((this.txtNroDocumento.Text.Trim() != ""))
                {
                    if ((this.dgwDatos.CurrentRow.Cells[1].Value != null) && (!String.IsNullOrWhiteSpace(this.dgwDatos.CurrentRow.Cells[1].Value.ToString())))
                    {
                        // Runs only when no product is pending in _StockProductosPrecioDto and the
                        // validated cell is in column 1, so edits to other columns of the row do
                        // not repeat the lookup.
                        if ((this._StockProductosPrecioDto == null) && (this.dgwDatos.CurrentCell.ColumnIndex == 1))
                        {
                            var Codigo = this.dgwDatos.CurrentRow.Cells[1].Value.ToString();
                            // Matching on Codigo is exact. Typed codes arrive uppercased by the
                            // editor set up in dgwDatos_EditingControlShowing. If several entries
                            // share a code, the first one is used.
                            var ProductoPrecio = this._StockProductosPrecioDtos.Where(x => x.Codigo == Codigo).ToList();
                            if ((ProductoPrecio != null) && (ProductoPrecio.Count > 0))
                            {
                                this._StockProductosPrecioDto = ProductoPrecio.First();
                                // A rejected duplicate or service check clears the code cell and
                                // the selected product, then returns early, so later code edits
                                // are looked up again.
                                if (this.ValidarArticulosDuplicadosDigitado(2))
                                {
                                    // With Principal.WL_VERIF_ITMSRV on, VerificaItemServicio must
                                    // also pass before the row is filled.
                                    if ((Principal.WL_VERIF_ITMSRV ==true))
                                    {
                                        if (this.VerificaItemServicio()) LLenaDatosProducto();
                                        else { this.dgwDatos.CurrentRow.Cells[1].Value = null; return; }
                                    } else
                                    {
                                        this.LLenaDatosProducto();
                                    }
                                }
                                else
                                {
                                    this.dgwDatos.CurrentRow.Cells[1].Value = null; return;
                                }
                                // Cleared after a successful fill, so the next code typed in
                                // column 1 is looked up afresh.
                                this._StockProductosPrecioDto = null;
                            }                          
                            else
                            {
                                // An unknown code leaves the cell text in place and only shows a
                                // message.
                                this.MostrarMensajes("El codigo no es correcto para el Registro!!", 3);
                            }
                        }

                    }
                }
                else
                {
                    this.MostrarMensajes("Digite Nro. Documento, para continuar con la Venta!!", 3);
                }

            }
            else {
                // Same lookup as the branch above, without the document number requirement.
                if ((this.dgwDatos.CurrentRow.Cells[1].Value != null) && (!String.IsNullOrWhiteSpace(this.dgwDatos.CurrentRow.Cells[1].Value.ToString())))
                {
                    if ((this._StockProductosPrecioDto == null) && (this.dgwDatos.CurrentCell.ColumnIndex == 1))
                    {
                        var Codigo = this.dgwDatos.CurrentRow.Cells[1].Value.ToString();
                        var ProductoPrecio = this._StockProductosPrecioDtos.Where(x => x.Codigo == Codigo).ToList();
                        if ((ProductoPrecio != null) && (ProductoPrecio.Count > 0))
                        {
                            this._StockProductosPrecioDto = ProductoPrecio.First();
                            if (this.ValidarArticulosDuplicadosDigitado(2))
                            {
                                if ((Principal.WL_VERIF_ITMSRV == true))
                                {
                                    if (this.VerificaItemServicio()) LLenaDatosProducto();
                                    else { this.dgwDatos.CurrentRow.Cells[1].Value = null; return; }
                                }
                                else
                                {
                                    this.LLenaDatosProducto();
                                }
                            }
                            else
                            {
                                this.dgwDatos.CurrentRow.Cells[1].Value = null; return;
                            }
                            this._StockProductosPrecioDto = null;
                        }

                        else
                        {
                            this.MostrarMensajes("El codigo no es correcto para el Registro!!", 3);
                        }
                    }

                }
            }

            }
        }

        private void dgwDatos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // All recalculation needs a document number. Without one, the row's Cantidad is reset
            // to 0 whichever column was edited.
            if (this.txtNroDocumento.Text.Trim() != "")
            {

                if ((e.ColumnIndex == 3) || (e.ColumnIndex == 4) || (e.ColumnIndex == 5) || (e.ColumnIndex == 6))
                {
                    if ((e.ColumnIndex == 3) && (this.dgwDatos.CurrentRow.Cells["Cantidad"].Value == ""))
                    {
                        this.dgwDatos.CurrentRow.Cells["Cantidad"].Value = 0.00;
                    }

                    if ((e.ColumnIndex == 4) && (this.dgwDatos.CurrentRow.Cells["Precio"].Value == ""))
                    {
                        this.dgwDatos.CurrentRow.Cells["Precio"].Value = 0.00;
                    }

                    // Quantity is rounded to 2 decimals, half away from zero, so 1.005 becomes
                    // 1.01. Price, discount and totals below use the same rounding.
                    var cantidad = Math.Round(Convert.ToDecimal(this.dgwDatos.CurrentRow.Cells["Cantidad"].Value), 2, MidpointRounding.AwayFromZero);

                    // Quantity limits apply only when column 3 itself was edited.
                    if (e.ColumnIndex == 3)
                    {


                        //CONTROL ORDENES DE VENTAS DE ITEMS CON CONCENTRACION


                            if (this.ConAutorizacionSustancia == true)
                            {
                                // With ConAutorizacionSustancia set, the limit is per class. The
                                // product's StockClaseId and its maximum Cantidad come from its
                                // entry in _AutorizacionSustaConProductoDto.
                                var CodigoActual = this.dgwDatos.CurrentRow.Cells["Codigo"].Value.ToString();
                                var CantidadMaxima = this._AutorizacionSustaConProductoDto.Where(x => x.StockProductoId == CodigoActual).ToList();
                                var AutorizacionSustancia = CantidadMaxima.FirstOrDefault();
                                // A product with no entry in the authorisation list has no class
                                // limit, so the check below is skipped for it.
                                if (AutorizacionSustancia != null)
                                {
                                var ClaseId = AutorizacionSustancia.StockClaseId;
                                var CantidadMaxProdXCaja = AutorizacionSustancia.Cantidad;
                                // The quantity already invoiced for that class comes from
                                // _AutorizacionSustaConClaseFacturadoDto. A missing list or a
                                // missing entry counts as 0.
                                var AutSustaConClase = this._AutorizacionSustaConClaseFacturadoDto==null?null: this._AutorizacionSustaConClaseFacturadoDto.Where(x => x.StockClaseId == ClaseId).ToList();
                                var CantidadMaximaPermitida = AutSustaConClase?.FirstOrDefault();
                                var CantidadAutorizada = CantidadMaximaPermitida == null ? 0 : CantidadMaximaPermitida.Cantidad;
                                var CantidadActual = 0.00m;
                                // Sums the quantities of other rows whose products belong to the
                                // same class. A row counts only with a non-empty code and a
                                // positive Cantidad and Total. Rows carrying the current product's
                                // code are skipped, so repeats of that code are left out of the
                                // sum.
                                foreach (DataGridViewRow dgw in this.dgwDatos.Rows)
                                {
                                    if ((dgw.Cells["Codigo"].Value != null) && (dgw.Cells["Cantidad"].Value != null) && (dgw.Cells["Total"].Value != null) && (!String.IsNullOrEmpty(dgw.Cells["Codigo"].Value.ToString())) && (Convert.ToDecimal(dgw.Cells["Cantidad"].Value) > 0.0m) && (Convert.ToDecimal(dgw.Cells["Total"].Value) > 0.0m))
                                    {
                                        var CodProd = dgw.Cells["Codigo"].Value.ToString();

                                        if (CodProd != CodigoActual)
                                        {
                                            var CantidadMaxima2 = this._AutorizacionSustaConProductoDto.Where(_x => _x.StockProductoId == CodProd).ToList();
                                            var AutorizacionSustancia2 = CantidadMaxima2.FirstOrDefault();
                                            if (AutorizacionSustancia2 != null)
                                            {
                                                var ClaseactualId = AutorizacionSustancia2.StockClaseId;
                                                if (ClaseactualId == ClaseId)
                                                {
                                                    var ProductoCant = Convert.ToDecimal(dgw.Cells["Cantidad"].Value);
                                                    CantidadActual += ProductoCant;
                                                }
                                            }

                                        }
                                    }
                                }
                                // For example, a limit of 5, 2 already invoiced, 1 in another row
                                // and a typed 3 give 6. That exceeds 5 and triggers the cap below.
                                var CantidadSum = cantidad + CantidadAutorizada + CantidadActual;
                                if (CantidadSum > CantidadMaxProdXCaja)
                                {
                                    // The replacement quantity subtracts the earlier invoiced
                                    // amount and the other rows of the same class in this grid.
                                    // With a limit of 5, 2 invoiced and 1 in another row, the row
                                    // is set to 2.
                                    var CantidadNueva = Math.Max(0m, CantidadMaxProdXCaja - CantidadAutorizada - CantidadActual);
                                    cantidad = Math.Round(CantidadNueva, 2, MidpointRounding.AwayFromZero);
                                    this.MostrarMensajes("La Cantidad Supera al Autorizado!!\n\n CantidadMaxima: " + CantidadMaxProdXCaja + "\nCantidad para Venta: " + CantidadNueva, 3);
                                }
                                }
                            }
                            else {

                                // Without ConAutorizacionSustancia, the limit is a fixed 5 units
                                // per document, checked against the first entry of
                                // _ProductoVendidoPorNitDto. When that list is null, no limit
                                // applies.
                                var CodigoActual = this.dgwDatos.CurrentRow.Cells["Codigo"].Value.ToString();
                                if (this._ProductoVendidoPorNitDto != null)
                                {
                                    var CantidadMaxima = this._ProductoVendidoPorNitDto.FirstOrDefault();
                                    var CantidadFacturada = CantidadMaxima.Cantidad;
                                    var CantidadMaximaDisponible = 5 - CantidadFacturada;
                                    var TotalItemRegistrado = 0.000m;
                                    // Adds the Cantidad of every grid row, the edited one
                                    // included. Convert.ToDecimal turns a null cell into 0.
                                    foreach (DataGridViewRow dgw in this.dgwDatos.Rows)
                                    {
                                        var _TotalItemRegistrado = Convert.ToDecimal(dgw.Cells["Cantidad"].Value);
                                        TotalItemRegistrado = TotalItemRegistrado + _TotalItemRegistrado;
                                    }

                                    // When the document has already reached 5, the edited quantity
                                    // is set to 0.
                                    if (CantidadFacturada == 5)
                                    {
                                        this.MostrarMensajes("en anteriores Ventas ya uso la cantidad Maxima permitida, elimine el item!!", 3);
                                        cantidad = 0.00m;
                                    }
                                    else {
                                        // Otherwise the quantity is zeroed, not trimmed, once
                                        // previous plus grid quantities pass 5. With 3 invoiced
                                        // and grid rows of 1 and 2, the sum is 6 and the edited
                                        // row becomes 0.
                                        var CantidadCalculada = CantidadFacturada + TotalItemRegistrado;
                                        if (CantidadCalculada >5)
                                        {
                                            var CantidadNueva = 0.00m;
                                            this.MostrarMensajes("La cantidad actual supera al Maximo permitido, revise la cantidad!!\n\n En una anterior Venta ya utilizo:" + CantidadFacturada, 3);
                                            cantidad = Math.Round(CantidadNueva, 2, MidpointRounding.AwayFromZero);
                                        }
                                    }
                                     
                                     
                                    }




                            }


                    }

                    // Price and discount are read from the row as they stand now, so a value just
                    // typed in column 4 or 5 is already included.
                    var precio = Math.Round(Convert.ToDecimal(this.dgwDatos.CurrentRow.Cells["Precio"].Value), 2, MidpointRounding.AwayFromZero);
                    var descuento = Math.Round(Convert.ToDecimal(this.dgwDatos.CurrentRow.Cells["Descuento"].Value), 2, MidpointRounding.AwayFromZero);
                    // The line total is the rounded product minus the discount. For example, 3 ×
                    // 12.50 = 37.50 minus 2.50 gives 35.00.
                    var montoTotalProducto = Math.Round(cantidad * precio, 2, MidpointRounding.AwayFromZero) - descuento;

                    if (e.ColumnIndex == 3)
                    {
                        // Only the edited column is written back, and the capped quantity replaces
                        // what was typed.
                        this.dgwDatos.CurrentRow.Cells["Cantidad"].Value = cantidad;
                    }

                    if (e.ColumnIndex == 4)
                    {
                        // totalvalidar is the line total from before this edit, because Total is
                        // rewritten only at the end of this method.
                        var totalvalidar = Math.Round(Convert.ToDecimal(this.dgwDatos.CurrentRow.Cells["Total"].Value), 2, MidpointRounding.AwayFromZero);
                        // A negative line total means the price left is too low to cover the
                        // discount. The price is then derived back from the previous total, e.g. a
                        // total of 90 plus a discount of 10 over 4 units gives 25.00. If the
                        // quantity is zero, the price is kept as typed.
                        if ((montoTotalProducto < 0) && (cantidad != 0))
                        {
                            precio = Math.Round(((totalvalidar + descuento) / cantidad), 2);
                            this.MostrarMensajes("El precio no es el correcto, por favor revise.", 3);
                        }
                        this.dgwDatos.CurrentRow.Cells["Precio"].Value = precio;
                    }
                    if (e.ColumnIndex == 5)
                    {
                        var totalvalidar = Math.Round(Convert.ToDecimal(this.dgwDatos.CurrentRow.Cells["Total"].Value), 2, MidpointRounding.AwayFromZero);
                        // A discount that drives the total below zero is replaced by the one
                        // implied by the previous total. For example, 4 × 25.00 with a previous
                        // total of 100 and a typed discount of 150 sets the discount to 0.
                        if (montoTotalProducto < 0)
                        {
                            descuento = Math.Round(cantidad * precio, 2, MidpointRounding.AwayFromZero) - totalvalidar;
                            this.MostrarMensajes("El descuento no es el correcto, por favor revise.", 3);
                        }
                        this.dgwDatos.CurrentRow.Cells["Descuento"].Value = descuento;
                    }
                    if (e.ColumnIndex == 6)
                    {
                        var totalvalidar = Math.Round(Convert.ToDecimal(this.dgwDatos.CurrentRow.Cells["Total"].Value), 2, MidpointRounding.AwayFromZero);
                        // When the typed total is below the computed one, the gap becomes the
                        // discount: 4 × 25.00 = 100 with a typed total of 90 sets a discount of
                        // 10. A typed total above the computed value is not kept, because Total is
                        // recalculated below.
                        if (totalvalidar < montoTotalProducto)
                        {
                            var descuentoCalculado = Math.Round(cantidad * precio, 2) - totalvalidar;
                            this.dgwDatos.CurrentRow.Cells["descuento"].Value = descuentoCalculado;
                            descuento = descuentoCalculado;
                        }
                    }

                    // Total is recalculated from quantity, price and discount on every column 3 to
                    // 6 edit. SumaMontoTotal then updates the invoice sum.
                    this.dgwDatos.CurrentRow.Cells["Total"].Value = (Math.Round(cantidad * precio, 2, MidpointRounding.AwayFromZero) - descuento);
                    this.SumaMontoTotal();
                    this.dgwDatos.Refresh();
                }


            }
            else
            {
                this.MostrarMensajes("Digite Nro. Documento, para continuar con la Venta!!", 3);
                this.dgwDatos.CurrentRow.Cells["Cantidad"].Value = 0;
            }
        }
        private void dgwDatos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removing rows changes the invoice sum, so it is recomputed.
            SumaMontoTotal();
        }

        private void rbtNit_Click(object sender, EventArgs e)
        {
            // The flag is set before EventoChechedChanged runs, so that method sees the change as
            // coming from a click.
            _CambioEstadoRadioButton = true;
            EventoChechedChanged();
        }

        /// <summary>
        /// Maps the checked payment button to a code in _TipoMetodoPago: rbtEfectivo 1, rbtTarjeta
        /// 2, rbtGiftCard 27, rbtCredito 6, rbtPagoQR 8, rbtTransacionBancaria 7. When more than
        /// one is checked, the later check wins. ObtenerDatosRegistroVenta reads codes 2, 6 and 27.
        /// </summary>
        private void rbtEfectivo_Click(object sender, System.EventArgs e)
        {
            if (this.rbtEfectivo.Checked) _TipoMetodoPago = 1;
            if (this.rbtTarjeta.Checked) _TipoMetodoPago = 2;
            if (this.rbtGiftCard.Checked) _TipoMetodoPago = 27;


            // The mtxtNroInicial and mtxtNroFinal fields are emptied whenever rbtTarjeta is not
            // checked.
            if (this.rbtTarjeta.Checked != true)
            {
                this.mtxtNroInicial.Text = String.Empty;
                this.mtxtNroFinal.Text = String.Empty;
            }

            if (this.rbtCredito.Checked)
            {
                _TipoMetodoPago = 6;
            }

            if (this.rbtPagoQR.Checked)
            {
                _TipoMetodoPago = 8;
            }
            if (this.rbtTransacionBancaria.Checked)
            {
                _TipoMetodoPago = 7;
            }
       
        }

        private void txtNroDocumento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is swallowed and sent on as Tab, so focus moves to the next control.
            if ((e.KeyChar == (char)Keys.Enter))
            {
                e.Handled = true;
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }

            if (this.txtNroDocumento.Text != "99002" || this.txtNroDocumento.Text != "99003")
            {
                this.txtRazonSocial.Enabled = true;
            }
        }

     
     

        private async void txtNroDocumento_Leave(object sender, EventArgs e)
        {
            // Re-enables txtRazonSocial first. For 99002 and 99003 it then fills a fixed name,
            // locks the field and checks RbtOd.
            this.txtRazonSocial.Enabled = true;
            if (this.txtNroDocumento.Text.Trim() != "")
            {
                if (this.txtNroDocumento.Text == "99002")
                {
                    this.txtRazonSocial.Text = "CONTROL TRIBUTARIO";
                    this.txtRazonSocial.Enabled = false;
                    this.RbtOd.Checked = true;
           
                }
                else
                {
                    if (this.txtNroDocumento.Text == "99003")
                    {
                        this.txtRazonSocial.Text = "VENTAS MENORES DEL DIA";
                        this.txtRazonSocial.Enabled = false;
                        this.RbtOd.Checked = true;
                    
                    }
                }
                
               // After VerificaDocumentoIdentidad, previous sales for this document are loaded
               // into _ProductoVendidoPorNitDto. dgwDatos_CellEndEdit uses that list for its limit
               // of 5.
               await this.VerificaDocumentoIdentidad();
                    this._ProductoVendidoPorNitDto = await this._AutorizacionVentaRepositorio.ObtenerProductoVendidoNitAsync(this.txtNroDocumento.Text, true, false);
                    if (this._ProductoVendidoPorNitDto != null)
                    {
                        var Producto = this._ProductoVendidoPorNitDto.First();
                        var CantidadFacturada = Producto.Cantidad;
                        // A document whose first entry has already reached 5 is rejected. The list
                        // is dropped and both text fields are emptied, so later grid edits ask for
                        // a document number again.
                        if (CantidadFacturada >= 5)
                        {
                            this.MostrarMensajes("El numero de NIT ya facturo la Cantidad Permitida, Digite otro Numero de NIT", 3);
                            this._ProductoVendidoPorNitDto = null;
                            this.txtNroDocumento.Text = "";
                            this.txtRazonSocial.Text = "";

                        }

                    }
            }
            
        }

        private async void txtCodigoCliente_Leave(object sender, EventArgs e)
        {
            // A non-empty client code loads the client through LlenarDatosCliente; an empty one
            // clears the shown name.
            if(string.IsNullOrEmpty(this.txtCodigoCliente.Text)==false)
            {
              await  this.LlenarDatosCliente(this.txtCodigoCliente.Text);
            }
            else
            {
                this.txtNombreCliente.Text = "";
            }
        }

        /// <summary>
        /// Builds detail and header sale records from _Sfe_FacturaDetalleDtos and
        /// _Sfe_FacturaCabeceraDto. It reads _GuardadoSfe_FacturaCabeceraDto for VentaId, so it
        /// must run after that field is set.
        /// </summary>
        private void ObtenerDatosRegistroVenta()
        {
            decimal descuentoTotal = 0;
            var ventaDetalleDtos = new List<VentaDetalleDto>();
            foreach (var detFac in this._Sfe_FacturaDetalleDtos)
            {
                // A missing montoDescuento counts as 0 and adds nothing to descuentoTotal.
                var descuento = detFac.montoDescuento.HasValue ? Convert.ToDecimal(detFac.montoDescuento.ToString()) : 0;
                // Anotado is gross and Cobrado is net of the discount. For example, 2 × 10.00 with
                // 1.00 off gives 20.00 and 19.00.
                var ventaDetalleDto = new VentaDetalleDto()
                {
                    Anotado = detFac.cantidad * detFac.precioUnitario,
                    Cantidad = detFac.cantidad,
                    Cobrado = (detFac.cantidad * detFac.precioUnitario) - descuento,
                    Descuento = descuento,
                    StockProductoId = detFac.codigoProducto,
                    SucursalId = Principal.WSUCURSALID,
                    VentaId = this._GuardadoSfe_FacturaCabeceraDto.facturaCabeceraId
                };
                descuentoTotal += descuento;
                ventaDetalleDtos.Add(ventaDetalleDto);
            }
            // The header Anotado adds the summed line discounts back to montoTotal.
            // CuentasXCobrar, GiftCard and Tarjeta each receive the full montoTotal only for
            // payment codes 6, 27 and 2 respectively, and 0 otherwise.
            var ventaCabeceraDto = new VentaCabeceraDto()
            {
                Anotado = this._Sfe_FacturaCabeceraDto.montoTotal + descuentoTotal,
                Anulado = false,
                DescuentoAdicional = this._Sfe_FacturaCabeceraDto.descuentoAdicional,
                ClienteId = this._Sfe_FacturaCabeceraDto.codigoCliente,
                Cobrado = this._Sfe_FacturaCabeceraDto.montoTotal,
                CuentasXCobrar = _TipoMetodoPago == 6 ? this._Sfe_FacturaCabeceraDto.montoTotal : 0,
                Descuento = descuentoTotal,
                Facturado = true,
                Fecha = this._Sfe_FacturaCabeceraDto.fecha,
                FechaHoraRegistro = this._Sfe_FacturaCabeceraDto.fechaEmision,
                GiftCard = _TipoMetodoPago == 27 ? this._Sfe_FacturaCabeceraDto.montoTotal : 0,
                Moneda = this._CodigoMoneda,
                NroHabilitacionCajero = Principal.CajeroHabilitadoDto.NroHabilitacionCajero,
                SucursalId = Principal.WSUCURSALID,
                Tarjeta = _TipoMetodoPago == 2 ? this._Sfe_FacturaCabeceraDto.montoTotal : 0,
                UsuarioId = this._Sfe_FacturaCabeceraDto.usuario.Trim(),
                VentaId = this._GuardadoSfe_FacturaCabeceraDto.facturaCabeceraId
            };
            var ventaDto = new VentaDto()
            {
                Sfe_FacturaEmitida = this._Sfe_FacturaEmitidaDto,
            };
            this._VentaDto = ventaDto;
        }

    }

}
