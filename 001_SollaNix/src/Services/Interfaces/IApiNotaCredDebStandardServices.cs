/*
 * Credit and debit note calls to the API: annulment, verification, XML generation, CUF retrieval,
 * single-note reception, and package reception and verification. Most operations come in sync and
 * async forms, while both verification calls are async only.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IApiNotaCredDebStandardServices
    {
        AnulaNotaCredDebResponseDto AnulacionNotaCredDeb(AnulaNotaCredDebRequestDto pEntidad);

        Task<AnulaNotaCredDebResponseDto> AnulacionNotaCredDebAsync(AnulaNotaCredDebRequestDto pEntidad);

        Task<VerificaNotaCredDebResponseDto> VerificaNotaCredDebAsync(VerificaNotaCredDebRequestDto pEntidad);

        XmlGeneradoResponseDto GenerarXml(NotaCreditoDebitoRequestDto pEntidad);

        Task<XmlGeneradoResponseDto> GenerarXmlAsync(NotaCreditoDebitoRequestDto pEntidad);

        /// <summary>
        /// CUF request and response types are shared with the invoice service.
        /// </summary>
        CufResponseDto ObtenerCuf(CufRequestDto pEntidad);

        Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad);

        NotaCreditoDebitoResponseDto Recepcion(NotaCreditoDebitoRequestDto pEntidad);

        Task<NotaCreditoDebitoResponseDto> RecepcionAsync(NotaCreditoDebitoRequestDto pEntidad);

        EnvioPaqueteResponseDto RecepcionPaquete(EnvioPaqueteRequestDto pEntidad);

        Task<EnvioPaqueteResponseDto> RecepcionPaqueteAsync(EnvioPaqueteRequestDto pEntidad);

        /// <summary>
        /// Package verification takes the same FacturaValidacionPaqueteRequestDto used by the
        /// invoice service.
        /// </summary>
        Task<EnvioPaqueteResponseDto> VerificaPaqueteAsync(FacturaValidacionPaqueteRequestDto pEntidad);
    }
}
