/*
 * Operations against the API: authorisation, CUIS and CUFD requests (single and bulk),
 * point-of-sale registration, query and closing, system closing, event registration and query, and
 * connection and NIT checks. It also offers generic Insert and Update that report through
 * ResultadoDto. Each operation has a synchronous and an Async form taking the same request type.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IApiOperacionesServices
    {
        AutorizacionResponseDto Autorizacion(AutorizacionRequestDto pEntidad);

        Task<AutorizacionResponseDto> AutorizacionAsync(AutorizacionRequestDto pEntidad);

        CierrePuntoVentaResponseDto CierrePuntoVenta(CierrePuntoVentaRequestDto pEntidad);

        Task<CierrePuntoVentaResponseDto> CierrePuntoVentaAsync(CierrePuntoVentaRequestDto pEntidad);

        CierreSistemaResponseDto CierreSistema(CierreSistemaRequestDto pEntidad);

        Task<CierreSistemaResponseDto> CierreSistemaAsync(CierreSistemaRequestDto pEntidad);

        ConsultaEventoResponseDto ConsultaEvento(ConsultaEventoRequestDto pEntidad);

        Task<ConsultaEventoResponseDto> ConsultaEventoAsync(ConsultaEventoRequestDto pEntidad);

        ConsultaPuntoResponseDto ConsultaPunto(ConsultaPuntoRequestDto pEntidad);

        Task<ConsultaPuntoResponseDto> ConsultaPuntoAsync(ConsultaPuntoRequestDto pEntidad);

        /// <summary>
        /// TEntity has no constraint, so any entity type compiles here and in Update.
        /// </summary>
        ResultadoDto Insert<TEntity>(TEntity pEntidad);

        Task<ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad);

        RegistroEventoResponseDto RegistroEvento(RegistroEventoRequestDto pEntidad);

        Task<RegistroEventoResponseDto> RegistroEventoAsync(RegistroEventoRequestDto pEntidad);

        RegistroPuntoVentaResponseDto RegistroPuntoVenta(RegistroPuntoVentaRequestDto pEntidad);

        Task<RegistroPuntoVentaResponseDto> RegistroPuntoVentaAsync(RegistroPuntoVentaRequestDto pEntidad);

        CufdResponseDto SolicitudCufd(CufdRequestDto pEntidad);

        Task<CufdResponseDto> SolicitudCufdAsync(CufdRequestDto pEntidad);

        /// <summary>
        /// Bulk CUFD returns ListCufdMasivoResponseDto, a different type from the single
        /// CufdResponseDto.
        /// </summary>
        ListCufdMasivoResponseDto SolicitudCufdMasivo(CufdMasivoRequestDto pEntidad);

        Task<ListCufdMasivoResponseDto> SolicitudCufdMasivoAsync(CufdMasivoRequestDto pEntidad);

        CuisResponseDto SolicitudCuis(CuisRequestDto pEntidad);

        Task<CuisResponseDto> SolicitudCuisAsync(CuisRequestDto pEntidad);

        ResultadoDto Update<TEntity>(TEntity pEntidad);

        Task<ResultadoDto> UpdateAsync<TEntity>(TEntity pEntidad);

        /// <summary>
        /// Connection checks are the only operations with no request argument.
        /// </summary>
        VerificarConexionReponseDto VerificarConexion();

        Task<VerificarConexionReponseDto> VerificarConexionAsync();

        /// <summary>
        /// NIT verification uses its own request and response DTOs.
        /// </summary>
        VerificaNitResponseDto VerificarNit(VerificaNitRequestDto pEntidad);

        Task<VerificaNitResponseDto> VerificarNitAsync(VerificaNitRequestDto pEntidad);
    }
}
