/*
 * Contract for invoice storage: it writes emitted invoices, invoice headers and annulments, and
 * reads headers, details and report lists filtered by date, branch, cashier or number. It also
 * exposes CUF, XML, reception, annulment and verification calls whose request and response types
 * are the same as those in IApiFacturacionStandardServices. Every member returns a Task and ends
 * with a pTrycatchActivo flag that defaults to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ISfe_FacturaStandardRepositorio
    {
        Task<AnularFacturaDto> Sfe_AnularFacturaAsync(AnularFacturaDto pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// The input is a VentaDto, a sale, not a header DTO, and the result is the emitted-invoice
        /// record.
        /// </summary>
        Task<Sfe_FacturaEmitidaDto> InsertFacturasEmitidasAsync(VentaDto pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// Commercial and standard header inserts take different DTOs but both return
        /// Sfe_FacturaCabeceraDto.
        /// </summary>
        Task<Sfe_FacturaCabeceraDto> InsertComercialAsync(FacturaStandardComercialDto pEntidad, bool pTrycatchActivo = true);

        Task<Sfe_FacturaCabeceraDto> InsertAsync(FacturaStandardDto pEntidad, bool pTrycatchActivo = true);

        Task<List<Sfe_DetalleProductosAnulacionDto>> GetDetalleProductosAnulacionAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true);

        /// <summary>
        /// The document number is a string here, while the NroFactura variants take an int; the
        /// date is passed as a string in both.
        /// </summary>
        Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroDocumnetoAnulacionAsync(string pFecha, string pNroDocumento, bool pTrycatchActivo = true);

        Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroFacturaAnulacionAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true);

        /// <summary>
        /// This Lista method has the same parameter and return types as its Anulacion counterpart,
        /// so only the method name tells them apart.
        /// </summary>
        Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroFacturaListaAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true);

        Task<List<Sfe_FacturaEmitidaAnulacionDto>> GetFacturasEmitidasNroDocumnetoListaAsync(string pFecha, string pNroDocumento, bool pTrycatchActivo = true);

        /// <summary>
        /// Date range, branch, cashier and an integer pOpcion together select the rows; the
        /// signature does not fix the allowed pOpcion values.
        /// </summary>
        Task<List<ListaFacturaReporteDto>> GetFacturasReporteAsync(string pFecha1, string pFecha2, int pSucursalId, string pCajero, int pOpcion, bool pTrycatchActivo = true);

        Task<List<ListaFacturaReporteSustanciasControladasDto>> GetFacturasReporteSustanciasControladas(string pFecha1, string pFecha2, int pSucursalId, string pCajero, int pOpcion, bool pTrycatchActivo = true);

        /// <summary>
        /// Header and detail reads both take the branch id together with the header id.
        /// </summary>
        Task<Sfe_FacturaCabeceraDto> GetSfe_FacturaCabeceraAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true);

        Task<List<Sfe_FacturaDetalleDto>> GetSfe_FacturaDetalleAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true);

        Task<List<VentaConsorcioSytatiaDto>> GetVentasClientesConsorcioSytatiaAsync(string pFecha1, string pFecha2, bool pTrycatchActivo = true);

        Task<List<ListaFacturasTipoPagoDto>> GetFacturasTioPagoReporteAsync(string pFecha1, string pFecha2, bool pTrycatchActivo = true);

        /// <summary>
        /// The CUF, XML, reception, annulment and verification members mirror the service interface
        /// types one to one.
        /// </summary>
        Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<XmlGeneradoResponseDto> GenerarXmlAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<FacturaResponseDto> RecepcionApiAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<AnulaFacturaResponseDto> AnularFacturaApiAsync(AnulaFacturaRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<VerificaFacturaResponseDto> VerificaFacturaApiAsync(VerificaFacturaRequestDto pEntidad, bool pTrycatchActivo = true);
    }
}
