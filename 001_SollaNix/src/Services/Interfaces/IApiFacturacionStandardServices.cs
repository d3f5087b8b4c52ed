/*
 * Invoice calls to the facturación API: annulment, verification, XML generation, CUF retrieval,
 * single-invoice reception, and package reception and verification. Most operations have sync and
 * async forms; VerificaFacturaAsync and VerificaPaqueteAsync are async only.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IApiFacturacionStandardServices
    {
        AnulaFacturaResponseDto AnulacionFactura(AnulaFacturaRequestDto pEntidad);

        Task<AnulaFacturaResponseDto> AnulacionFacturaAsync(AnulaFacturaRequestDto pEntidad);

        Task<VerificaFacturaResponseDto> VerificaFacturaAsync(VerificaFacturaRequestDto pEntidad);

        XmlGeneradoResponseDto GenerarXml(FacturaCompraVentaRequestDto pEntidad);

        Task<XmlGeneradoResponseDto> GenerarXmlAsync(FacturaCompraVentaRequestDto pEntidad);

        CufResponseDto ObtenerCuf(CufRequestDto pEntidad);

        Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad);

        FacturaResponseDto Recepcion(FacturaCompraVentaRequestDto pEntidad);

        Task<FacturaResponseDto> RecepcionAsync(FacturaCompraVentaRequestDto pEntidad);

        /// <summary>
        /// Package reception uses EnvioPaqueteRequestDto, while single reception uses
        /// FacturaCompraVentaRequestDto.
        /// </summary>
        EnvioPaqueteResponseDto RecepcionPaquete(EnvioPaqueteRequestDto pEntidad);

        Task<EnvioPaqueteResponseDto> RecepcionPaqueteAsync(EnvioPaqueteRequestDto pEntidad);

        /// <summary>
        /// Verification takes FacturaValidacionPaqueteRequestDto but returns the same
        /// EnvioPaqueteResponseDto as reception.
        /// </summary>
        Task<EnvioPaqueteResponseDto> VerificaPaqueteAsync(FacturaValidacionPaqueteRequestDto pEntidad);
    }
}
