/*
 * Credit and debit note counterpart of the invoice repository: it annuls notes, inserts emitted
 * notes and headers, and reads headers, details, annulment lists, reports and verification lists.
 * It also exposes CUF, XML, reception, annulment and verification calls whose types match
 * IApiNotaCredDebStandardServices. Every member returns a Task with pTrycatchActivo defaulting to
 * true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ISfe_NotaCreditoDebitoRepositorio
    {
        Task<AnularNotaCredDebDto> Sfe_AnularNotaCredDebAsync(AnularNotaCredDebDto pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// Built from a VentaNotaCredDebDto; the result type is Sfe_NotaCredDebEmitidaDtos.
        /// </summary>
        Task<Sfe_NotaCredDebEmitidaDtos> InsertNotaCredDebEmitidasAsync(VentaNotaCredDebDto pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// Commercial and standard note inserts both yield Sfe_NotaCredDebCabeceraDto.
        /// </summary>
        Task<Sfe_NotaCredDebCabeceraDto> InsertComercialAsync(NotaCredDebStandardComercialDto pEntidad, bool pTrycatchActivo = true);

        Task<Sfe_NotaCredDebCabeceraDto> InsertAsync(NotaCreditoDebitoStandardDto pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// Filtered by a date string plus either an int invoice number or a string document number.
        /// </summary>
        Task<List<Sfe_NotaCredDebEmitidaAnulacionDto>> GetNotasEmitidasNroFacturaAnulacionAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true);

        Task<List<Sfe_NotaCredDebEmitidaAnulacionDto>> GetNotasEmitidasNroDocumnetoAnulacionAsync(string pFecha, string pNroDocumento, bool pTrycatchActivo = true);

        Task<List<Sfe_DetalleProductosAnulacionDto>> GetDetalleProductosAnulacionAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true);

        Task<List<ListaNotaReporteDto>> GetNotasReporteAsync(string pFecha1, string pFecha2, int pSucursalId, string pCajero, int pOpcion, bool pTrycatchActivo = true);

        /// <summary>
        /// Takes the note header id in a parameter named pFacturaCabeceraId, together with the
        /// branch id, as does the detail read.
        /// </summary>
        Task<Sfe_NotaCredDebCabeceraDto> GetSfe_NotaCabeceraAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true);

        Task<List<Sfe_NotaCredDebDetalleDto>> GetSfe_NotaDetalleAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true);

        /// <summary>
        /// Same parameters and result type as GetNotasEmitidasNroFacturaAnulacionAsync; only the
        /// name distinguishes them.
        /// </summary>
        Task<List<Sfe_NotaCredDebEmitidaAnulacionDto>> GetNotaCredDebVerificaAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true);

        /// <summary>
        /// Date range and branch only, without the cashier and pOpcion that GetNotasReporteAsync
        /// takes.
        /// </summary>
        Task<List<ListaNotaCredDebReporteDto>> GetNotaCredDebVerificaAnuladaAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true);

        /// <summary>
        /// Uses the same CufRequestDto and CufResponseDto as the invoice repository.
        /// </summary>
        Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<XmlGeneradoResponseDto> GenerarXmlAsync(NotaCreditoDebitoRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<NotaCreditoDebitoResponseDto> RecepcionApiAsync(NotaCreditoDebitoRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<AnulaNotaCredDebResponseDto> AnularNotaCredDebApiAsync(AnulaNotaCredDebRequestDto pEntidad, bool pTrycatchActivo = true);

        Task<VerificaNotaCredDebResponseDto> VerificaNotaCredDebApiAsync(VerificaNotaCredDebRequestDto pEntidad, bool pTrycatchActivo = true);
    }
}
