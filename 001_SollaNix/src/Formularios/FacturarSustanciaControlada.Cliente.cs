/*
 * Loads and checks the customer for the controlled-substance invoice. With an active substance
 * authorization, it first requires the customer's tax number to match the authorization's. It then
 * fills the customer fields and, when client pricing is enabled, reloads the product price list
 * for that customer, limited to the authorized products. The search dialog is given this form as
 * its FormInterface, so its selection comes back through the form's interface.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SollaNix.FormInterfaces;
using SollaNix.Repositorio.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Models;

namespace SollaNix.Formularios
{
    public partial class FacturarSustanciaControlada : FormBase, IFormInterface<StockProductosPrecioDto>, IFormAyudaBusqueda
    {

        #region Metodos

        /// <summary>
        /// Always returns true, so callers cannot use the result to tell whether a customer was
        /// loaded. A non-numeric pCodigo makes Convert.ToInt32 throw, and no catch is present here.
        /// </summary>
        private async Task<bool> LlenarDatosCliente(string pCodigo)
        {

            _ClienteDto = await _ClientesRepositorio.GetClienteIdAsync(Convert.ToInt32(pCodigo), false);

            bool ClienteNitCorrecto = true;

            if (ConAutorizacionSustancia && _ClienteDto != null)
            {
                string NitCliente = (_TipoDocumentoIdentidad == 5) ? _ClienteDto.Nit : _ClienteDto.DocumentoIdentidad;

                // On a mismatch the customer and code are cleared, and both the field filling and
                // the price reload below are skipped.
                if(NitSustan != NitCliente)
                {
                    MostrarMensajes("El Nit del Cliente no es igual al Nit del Codigo de Autorización!!, por favor revise.", 3);
                    _ClienteDto = null;
                    ClienteNitCorrecto = false;
                    txtCodigoCliente.Text = "";
                }
            }

            if(ClienteNitCorrecto)
            {

                if (_ClienteDto != null)
                {
                    LlenaConboClienteSytatia(pCodigo); // Llenar campos extras

                    txtCodigoCliente.Text = _ClienteDto.ClienteId.ToString();
                    txtNombreCliente.Text = _ClienteDto.Nombre.Trim();
                    txtNroDocumento.Text = (_TipoDocumentoIdentidad == 5) ? _ClienteDto.Nit : _ClienteDto.DocumentoIdentidad;
                    txtRazonSocial.Text = _ClienteDto.RazonSocial;
                    txtEmail.Text = _ClienteDto.Email;
                }
                else
                {
                    // An unknown code still falls through to the price reload below, which then
                    // runs with code "0".
                    txtCodigoCliente.Text = "";
                    txtNombreCliente.Text = "";
                    MostrarMensajes("El Codigo digitado no existe, por favor revise.", 3);
                }

                if (Principal.WL_CLIE_PRECIO)
                {
                    // An empty code box becomes "0", for example after a failed lookup.
                    string CodigoCliente = (txtCodigoCliente.Text.Trim() == "") ? "0" : txtCodigoCliente.Text.Trim();
                    _StockProductosPrecioDtos = await _HomologacionProductosServiciosRepositorio.GetProdSustanciasConPreciosClienteAsync(true, "", CodigoCliente, true, false);
                    if (ConAutorizacionSustancia)
                    {
                        // The inner join keeps a product once for each authorization row with the
                        // same StockProductoId, so duplicate authorization rows duplicate the
                        // product.
                        _StockProductosPrecioDtos = (from Prod in _StockProductosPrecioDtos
                                                     join Autoriz in _AutorizacionSustaConProductoDto
                                                     on Prod.Codigo equals Autoriz.StockProductoId
                                                     select Prod).ToList();
                    }
                }
            }

            return true;

        }

        private async Task<bool> AbrirFormAyudaBusqueda()
        {
            try
            {
                // Limpiar controles
                txtCodigoCliente.Text = "";
                txtNombreCliente.Text = "";
                _ClienteDto = null;

                AyudaBusqueda hijo = new AyudaBusqueda();
                hijo.AyudaBusquedaDtos = await _ClientesRepositorio.GetAyudaBusquedaAsync(true, false);
                hijo.FormInterface = this;
                hijo.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure, including the list query, is shown as a message instead of being
                // thrown.
                MostrarMensajes(ex.Message, 3);
            }
            return true;
        }

        #endregion Metodos

        #region Eventos

        private void FacturarSustanciaControlada_Load(object sender, EventArgs e)
        {

        }

        private void gbxTipoDocumento_Enter(object sender, EventArgs e)
        {

        }
        #endregion Eventos

        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup releases the designer components container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
