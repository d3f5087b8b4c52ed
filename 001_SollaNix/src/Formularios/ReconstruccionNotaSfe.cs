/*
 * Shows one stored credit/debit note and prints it again. The header and line DTOs must be
 * assigned before the form loads: FormBase_Load copies them into the text boxes and grid, and
 * disables printing when no header was given. The print button calls GenerarPdf. That method maps
 * the stored DTOs onto the note DTO the PDF builder takes, builds the QR link and the day folder,
 * and returns the PDF path, which is then sent to the printer. Any exception along that path is
 * caught and shown as an error message.
 */
using Herramientas;
using Models;
using SollaNix.Formularios;
using SollaNix.Herramientas;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SollaNix.Reportes.Factura
{
    /// <summary>
    /// Detail of one credit/debit note from ReporteNotaCredDeb: shows the stored header and lines
    /// the report loaded, and rebuilds the note PDF from them (as NotaCreditoDebito builds it) to
    /// print it again.
    /// </summary>
    public partial class ReconstruccionNotaSfe : FormBase
    {
        #region Propiedades
        public int SucursalId { get; set; }
        public int NotaCabeceraId { get; set; }
        public string FechaDesde { get; set; }
        public string FechaHasta { get; set; }
        /// <summary>
        /// Must be set before Load; when it is null the form only warns and the print button stays
        /// disabled.
        /// </summary>
        public Sfe_NotaCredDebCabeceraDto Sfe_NotaCredDebCabeceraDto { get; set; }
        /// <summary>
        /// Bound as is to the grid and read again by GenerarPdf, so a null list makes the Select
        /// there throw, and the click handler reports it.
        /// </summary>
        public List<Sfe_NotaCredDebDetalleDto> Sfe_NotaCredDebDetalleDtos { get; set; }
        #endregion

        #region Constructor
        public ReconstruccionNotaSfe()
        {
            InitializeComponent();
        }
        #endregion

        #region Eventos
        public override void FormBase_Load(object sender, EventArgs e)
        {
            // The base load runs first, before the fields are filled or the print button is
            // disabled.
            base.FormBase_Load(sender, e);
            if (Sfe_NotaCredDebCabeceraDto == null)
            {
                // Code 3 is Esquemas.Advertencia: a warning, not an error, because the form still
                // opens with empty fields.
                MostrarMensajes("No existe la nota " + NotaCabeceraId + ", por favor revise.", 3);
                fbtnImprimir.Enabled = false;
                return;
            }
            txtNumeroNota.Text = Sfe_NotaCredDebCabeceraDto.numeroNotaCreditoDebito.ToString();
            txtFechaEmision.Text = Sfe_NotaCredDebCabeceraDto.fechaEmision;
            txtCuf.Text = Sfe_NotaCredDebCabeceraDto.cuf;
            // The stored anulado flag only changes this label; an annulled note can still be
            // reprinted.
            txtEstado.Text = Sfe_NotaCredDebCabeceraDto.anulado ? "ANULADA" : "VIGENTE";
            txtNumeroFactura.Text = Sfe_NotaCredDebCabeceraDto.numeroFactura.ToString();
            txtRazonSocial.Text = Sfe_NotaCredDebCabeceraDto.nombreRazonSocial;
            txtNumeroDocumento.Text = Sfe_NotaCredDebCabeceraDto.numeroDocumento;
            txtMontoTotalDevuelto.Text = Sfe_NotaCredDebCabeceraDto.montoTotalDevuelto.ToString();
            // The grid shows the DTO list itself, so its columns follow the properties of
            // Sfe_NotaCredDebDetalleDto.
            dgwDetalle.DataSource = Sfe_NotaCredDebDetalleDtos;
        }
        private void fbtnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF must exist before ImprimirPDF gets its path; if building it throws,
                // nothing is printed.
                string archivoPdf = GenerarPdf();
                Sfe_Funciones.ImprimirPDF(archivoPdf);
                // Code 2 is Esquemas.Exito; the message includes the full PDF path so the user can
                // find the file.
                MostrarMensajes("Se imprimio la nota " + Sfe_NotaCredDebCabeceraDto.numeroNotaCreditoDebito + ":\n" + archivoPdf, 2);
            }
            catch (Exception ex)
            {
                // Code 1 is Esquemas.Error; only the exception text is shown.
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
        /// Rebuilds the note from the stored header and lines and writes its PDF in the
        /// digital-copy folder of its emission date, under the same name NotaCreditoDebito gives it.
        /// </summary>
        private string GenerarPdf()
        {
            var cab = Sfe_NotaCredDebCabeceraDto;
            var notaDto = new NotaCredDebDto
            {
                cabecera = new NotaCreditoDebitoCabeceraDto
                {
                    codigoCliente = cab.codigoCliente,
                    codigoExcepcion = cab.codigoExcepcion,
                    codigoTipoDocumentoIdentidad = (byte)cab.codigoTipoDocumentoIdentidad,
                    complemento = cab.complemento,
                    cuf = cab.cuf,
                    direccion = cab.direccion,
                    fechaEmisionFactura = cab.fechaEmisionFactura,
                    leyenda = cab.leyenda ?? "",
                    montoDescuentoCreditoDebito = cab.montoDescuentoCreditoDebito,
                    montoEfectivoCreditoDebito = cab.montoEfectivoCreditoDebito,
                    montoTotalDevuelto = cab.montoTotalDevuelto,
                    montoTotalOriginal = cab.montoTotalOriginal,
                    municipio = cab.municipio,
                    nombreRazonSocial = cab.nombreRazonSocial,
                    numeroAutorizacionCuf = cab.numeroAutorizacionCuf,
                    numeroDocumento = cab.numeroDocumento,
                    numeroFactura = cab.numeroFactura,
                    numeroNotaCreditoDebito = cab.numeroNotaCreditoDebito,
                    telefono = cab.telefono,
                    usuario = cab.usuario
                },
                detalle = Sfe_NotaCredDebDetalleDtos.Select(item => new NotaCreditoDebitoDetalleDto
                {
                    actividadEconomica = item.actividadEconomica,
                    cantidad = item.cantidad,
                    codigoDetalleTransaccion = item.codigoDetalleTransaccion,
                    codigoProducto = item.codigoProducto,
                    codigoProductoSin = item.codigoProductoSin,
                    descripcion = item.descripcion,
                    montoDescuento = item.montoDescuento,
                    precioUnitario = item.precioUnitario,
                    subTotal = item.subTotal,
                    unidadMedida = item.unidadMedida
                }).ToList()
            };

            // Only WCOD_AMBIENTE equal to 1 picks WURL_QR; any other value picks the test URL.
            string urlQr = (Principal.WCOD_AMBIENTE == 1) ? Principal.WURL_QR : Principal.WURL_QR_PRUEBA;
            // The cuf is trimmed so stored padding does not end up in the link. A null cuf throws
            // here, and the click handler shows that as an error.
            string cadenaQr = urlQr + "?nit=" + cab.nitEmisor.ToString() + "&cuf=" + cab.cuf.Trim() + "&numero=" + cab.numeroNotaCreditoDebito.ToString() + "&t=2";
            // The returned path of the QR image is passed on as rutaArchivoQR for the PDF.
            string rutaQr = Sfe_Funciones.GenerarQR(cadenaQr, 2, 15, "c:\\xmlpos");
            // fechaEmision is stored as text. It is parsed with the current culture, and only its
            // day is kept as the "yyyy-MM-dd" folder name, so every note of one day shares a
            // folder.
            var fecha = Funciones.FechaToStringIso(Convert.ToDateTime(cab.fechaEmision));
            var pathArchivo = Principal.WDIR_COPIA_DIGITAL + "\\" + fecha + "\\";
            // Directory.CreateDirectory also creates any missing parent folders under
            // WDIR_COPIA_DIGITAL.
            if (!Directory.Exists(pathArchivo))
            {
                Directory.CreateDirectory(pathArchivo);
            }
            var datosCopiaDigitalDto = new DatosCopiaDigitalDto
            {
                pathArchivo = pathArchivo,
                rutaArchivoQR = rutaQr,
                fechaEmision = cab.fechaEmision,
                nitEmisor = cab.nitEmisor.ToString(),
                // The stored header keeps no emission type: the note gets the online footer.
                tipoEmision = (byte)TipoEmision.EnLinea,
                razonSocialEmisor = cab.razonSocialEmisor,
                HomologacionMostrarDatosDtos = Principal.HomologacionMostrarDatosDtos,
                cadenaQr = cadenaQr,
                ciudadSucursal = cab.municipio,
                codigoSucursal = cab.codigoSucursal,
                DireccionSucursal = cab.direccion,
                numeroFactura = cab.numeroNotaCreditoDebito,
                telefonoSucursal = cab.telefono
            };
            // The logo is chosen from Principal.WCOI. The returned value is the PDF path that
            // fbtnImprimir_Click prints and shows.
            return Sfe_Funciones.GenerarNotaCreditoDebito(notaDto, datosCopiaDigitalDto, Sfe_Funciones.AsignarLogoEmpresa(Principal.WCOI));
        }
        #endregion
    }
}
