/*
 * Expects the caller to set the header and line properties before showing the form. On load it
 * fills the read-only boxes and binds the lines to the grid, or disables printing when no header
 * was given. Printing rebuilds the PDF through GenerarPdf, sends it to the printer and shows its
 * path. Any exception on that path is caught in the click handler and shown as a message.
 */
using Herramientas;
using Models;
using SollaNix.Herramientas;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SollaNix.Formularios
{
    /// <summary>
    /// Detail of one invoice from the invoice reports: shows the stored header and lines the
    /// report loaded, and rebuilds the invoice PDF from them (as Facturar builds it) to print it again.
    /// </summary>
    public partial class ReconstruccionFacturaSfe : FormBase
    {
        #region Propiedades
        public int SucursalId { get; set; }
        /// <summary>
        /// Read only to build the message shown when the header is missing.
        /// </summary>
        public int FacturaCabeceraId { get; set; }
        public string FechaDesde { get; set; }
        public string FechaHasta { get; set; }
        /// <summary>
        /// A null header makes the load show a message and disable printing instead of filling the
        /// fields.
        /// </summary>
        public Sfe_FacturaCabeceraDto Sfe_FacturaCabeceraDto { get; set; }
        /// <summary>
        /// Bound straight to the grid, whose columns match by DataPropertyName because
        /// AutoGenerateColumns is off. GenerarPdf also projects it, so a null list makes Select
        /// throw there, and the click handler reports that as a message.
        /// </summary>
        public List<Sfe_FacturaDetalleDto> Sfe_FacturaDetalleDtos { get; set; }
        #endregion

        #region Constructor
        public ReconstruccionFacturaSfe()
        {
            InitializeComponent();
        }
        #endregion

        #region Eventos
        public override void FormBase_Load(object sender, EventArgs e)
        {
            // The base load runs before any field is filled or the early return is taken.
            base.FormBase_Load(sender, e);
            if (Sfe_FacturaCabeceraDto == null)
            {
                MostrarMensajes("No existe la factura " + FacturaCabeceraId + ", por favor revise.", 3);
                // With the button disabled, GenerarPdf can never run with a null header.
                fbtnImprimir.Enabled = false;
                return;
            }
            txtNumeroFactura.Text = Sfe_FacturaCabeceraDto.numeroFactura.ToString();
            txtFechaEmision.Text = Sfe_FacturaCabeceraDto.fechaEmision;
            txtCuf.Text = Sfe_FacturaCabeceraDto.cuf;
            txtRazonSocial.Text = Sfe_FacturaCabeceraDto.nombreRazonSocial;
            txtNumeroDocumento.Text = Sfe_FacturaCabeceraDto.numeroDocumento;
            txtMontoTotal.Text = Sfe_FacturaCabeceraDto.montoTotal.ToString();
            // The anulado flag is the only source of the state text.
            txtEstado.Text = Sfe_FacturaCabeceraDto.anulado ? "ANULADA" : "VIGENTE";
            dgwDetalle.DataSource = Sfe_FacturaDetalleDtos;
        }
        private void fbtnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is written before printing, so a failure while building it prints
                // nothing.
                string archivoPdf = GenerarPdf();
                Sfe_Funciones.ImprimirPDF(archivoPdf);
                MostrarMensajes("Se imprimio la factura " + Sfe_FacturaCabeceraDto.numeroFactura + ":\n" + archivoPdf, 2);
            }
            catch (Exception ex)
            {
                // Failures from the QR, the date parse, the folder, the PDF or the printer all end
                // here, and only the exception message is shown.
                MostrarMensajes(ex.Message, 1);
            }
        }
        private void fbtnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Rebuilds the invoice from the stored header and lines and writes its PDF in the
        /// digital-copy folder of its emission date, under the same name Facturar gives it.
        /// </summary>
        private string GenerarPdf()
        {
            var cab = Sfe_FacturaCabeceraDto;
            // Copies the stored header and lines field by field into the same DTO shape used for a
            // new invoice. A null leyenda becomes an empty string.
            var facturaDto = new FacturaDto
            {
                cabecera = new FacturaStandardCabeceraDto
                {
                    cafc = cab.cafc,
                    codigoCliente = cab.codigoCliente,
                    codigoExcepcion = cab.codigoExcepcion,
                    codigoMetodoPago = cab.codigoMetodoPago,
                    codigoMoneda = cab.codigoMoneda,
                    codigoTipoDocumentoIdentidad = cab.codigoTipoDocumentoIdentidad,
                    complemento = cab.complemento,
                    cuf = cab.cuf,
                    descuentoAdicional = cab.descuentoAdicional,
                    direccion = cab.direccion,
                    leyenda = cab.leyenda ?? "",
                    montoGiftCard = cab.montoGiftCard,
                    municipio = cab.municipio,
                    nombreRazonSocial = cab.nombreRazonSocial,
                    numeroDocumento = cab.numeroDocumento,
                    numeroFactura = cab.numeroFactura,
                    numeroTarjeta = cab.numeroTarjeta,
                    telefono = cab.telefono,
                    tipoCambio = cab.tipoCambio,
                    usuario = cab.usuario
                },
                detalle = Sfe_FacturaDetalleDtos.Select(item => new FacturaStandardDetalleDto
                {
                    actividadEconomica = item.actividadEconomica,
                    cantidad = item.cantidad,
                    codigoProducto = item.codigoProducto,
                    codigoProductoSin = item.codigoProductoSin,
                    descripcion = item.descripcion,
                    montoDescuento = item.montoDescuento,
                    numeroImei = item.numeroImei,
                    numeroSerie = item.numeroSerie,
                    precioUnitario = item.precioUnitario,
                    subTotal = item.subTotal,
                    unidadMedida = item.unidadMedida
                }).ToList()
            };

            // Only an environment code of 1 selects WURL_QR. Any other value selects
            // WURL_QR_PRUEBA.
            var urlQr = Principal.WCOD_AMBIENTE == 1 ? Principal.WURL_QR : Principal.WURL_QR_PRUEBA;
            // For example, nitEmisor 123, cuf "ABC " and numeroFactura 45 give urlQr +
            // "?nit=123&cuf=ABC&numero=45&t=2". The cuf is trimmed, so a null cuf throws here.
            var cadenaQr = urlQr + "?nit=" + cab.nitEmisor + "&cuf=" + cab.cuf.Trim() + "&numero=" + cab.numeroFactura + "&t=2";
            var rutaQr = Sfe_Funciones.GenerarQR(cadenaQr, 2, 15, @"c:\xmlpos");
            // The stored date text is parsed with the current culture and reformatted as the
            // folder name. Text that cannot be parsed throws a FormatException.
            string fecha = Funciones.FechaToStringIso(Convert.ToDateTime(cab.fechaEmision));
            // The trailing backslash lets the file name be appended directly. Each emission date
            // gets its own folder under WDIR_COPIA_DIGITAL.
            string pathArchivo = Principal.WDIR_COPIA_DIGITAL + "\\" + fecha + "\\";
            // The folder is created on first use, so GenerarCopiaDigital can write into it.
            if (!Directory.Exists(pathArchivo))
            {
                Directory.CreateDirectory(pathArchivo);
            }
            // Header data for the printed copy is taken from the stored invoice. The homologation
            // display list is the one held globally in Principal.
            var datosCopiaDigitalDto = new DatosCopiaDigitalDto()
            {
                pathArchivo = pathArchivo,
                rutaArchivoQR = rutaQr,
                fechaEmision = cab.fechaEmision,
                nitEmisor = cab.nitEmisor.ToString(),
                // The stored header keeps no emission type: an invoice with a CAFC was emitted
                // out of line, any other gets the online footer.
                tipoEmision = (byte)(string.IsNullOrEmpty(cab.cafc) ? TipoEmision.EnLinea : TipoEmision.Offline),
                razonSocialEmisor = cab.razonSocialEmisor,
                HomologacionMostrarDatosDtos = Principal.HomologacionMostrarDatosDtos,
                cadenaQr = cadenaQr,
                ciudadSucursal = cab.municipio,
                codigoSucursal = cab.codigoSucursal,
                DireccionSucursal = cab.direccion,
                numeroFactura = cab.numeroFactura,
                telefonoSucursal = cab.telefono
            };
            // The returned path is what the click handler prints and shows to the user.
            return Sfe_Funciones.GenerarCopiaDigital(facturaDto, datosCopiaDigitalDto, Sfe_Funciones.AsignarLogoEmpresa(Principal.WCOI));
        }
        #endregion
    }
}
