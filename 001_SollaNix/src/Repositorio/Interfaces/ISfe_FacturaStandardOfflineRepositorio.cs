/*
 * Asynchronous contract for offline and contingency invoices. It has writes that store or update
 * invoice packages and state, queries by branch and date or date range, fetches of the header and
 * detail used to build XML, and request/response calls for events, package sending and checking,
 * CUF, XML generation, reception and voiding.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
	public interface ISfe_FacturaStandardOfflineRepositorio
	{
		/// <summary>
		/// The first five writes take no pTrycatchActivo parameter, and the first two also take an
		/// int option that picks the variant of the insert or update.
		/// </summary>
		Task<ResultadoDto> Sfe_InsertFacturaOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones);

		Task<ResultadoDto> Sfe_UpdateFacturaOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones);

		/// <summary>
		/// Updates state from a Sfe_FacturaEmitidaDto, a different type from the package entity
		/// used by the two writes above.
		/// </summary>
		Task<ResultadoDto> Sfe_UpdateFacturaOfflineEstadoAsync(Sfe_FacturaEmitidaDto pEntidad);

		Task<ResultadoDto> Sfe_InsertFacturaOnlineMofifOfflineAsync(FacturaListaModifOfflineDto pEntidad);

		Task<ResultadoDto> UpdateModificaofflineXMLAsync(Sfe_FacturaModificaOnlineOffline pEntidad);

		/// <summary>
		/// This query takes a single date string, while the three below take a two-date range,
		/// pFecha1 and pFecha2.
		/// </summary>
		Task<List<ListaFacturaOfflineDto>> GetFacturasOfflineNoEnviadaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true);

		Task<List<ListaFacturaOfflineReporteDto>> GetFacturasOfflineVerificaAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true);

		Task<List<ListaFacturaOfflineReporteDto>> GetFacturasVerificaAnuladaAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true);

		Task<List<ListaFacturaOfflineReporteDto>> GetFacturasVerificaOnlineNoRecepcionadaAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true);

		/// <summary>
		/// Yields the same Sfe_FacturaModificaOnlineOffline type that UpdateModificaofflineXMLAsync
		/// accepts.
		/// </summary>
		Task<List<Sfe_FacturaModificaOnlineOffline>> GetFacturaGenerarXMLAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true);

		/// <summary>
		/// Returns a Task even though its name lacks the Async suffix, so callers must await it. It
		/// is keyed by cuf, branch and header id together.
		/// </summary>
		Task<Sfe_FacturaCabeceraForXMLDto> Sfe_FacturaCabeceraObtieneXML(string pCuf, int pSucursalId, int pFacCabeceraId, bool pTrycatchActivo = true);

		/// <summary>
		/// Uses the same three keys as the header fetch above but yields a list of detail rows.
		/// </summary>
		Task<List<Sfe_FacturaDetalleDto>> Sfe_FacturasDetalleObtieneXML(string pCuf, int pSucursalId, int pFacCabeceraId, bool pTrycatchActivo = true);

		/// <summary>
		/// Keyed only by branch, with no date, unlike the not-sent queries.
		/// </summary>
		Task<List<ListaFacturaOfflineDto>> GetListaFechaOfflinePendienteAsync(int pSucursalId, bool pTrycatchActivo = true);

		Task<List<ListaFacturaOfflineDto>> GetListaFechaOfflinePendienteContingenciaAsync(int pSucursalId, bool pTrycatchActivo = true);

		Task<List<ListaFacturaOfflineDto>> GetFacturasContingenciaNoEnviadaAsync(string pFecha, int pSucursalId, bool pTrycatchActivo = true);

		/// <summary>
		/// From here on, each call takes a request DTO, yields a matching response DTO, and
		/// defaults pTrycatchActivo to true.
		/// </summary>
		Task<RegistroEventoResponseDto> RegistroEventoAsync(RegistroEventoRequestDto pEntidad, bool pTrycatchActivo = true);

		Task<ConsultaEventoResponseDto> ConsultaEventoAsync(ConsultaEventoRequestDto pEntidad, bool pTrycatchActivo = true);

		Task<EnvioPaqueteResponseDto> RegistroEnvioComputarizadaAsync(EnvioPaqueteRequestDto pEntidad, bool pTrycatchActivo = true);

		/// <summary>
		/// The check takes a FacturaValidacionPaqueteRequestDto but yields the same
		/// EnvioPaqueteResponseDto as the send above.
		/// </summary>
		Task<EnvioPaqueteResponseDto> VerificaEnvioComputarizadaAsync(FacturaValidacionPaqueteRequestDto pEntidad, bool pTrycatchActivo = true);

		Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad, bool pTrycatchActivo = true);

		/// <summary>
		/// XML generation and reception below both take the same FacturaCompraVentaRequestDto but
		/// yield different response types.
		/// </summary>
		Task<XmlGeneradoResponseDto> GenerarXmlAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true);

		Task<FacturaResponseDto> RecepcionApiAsync(FacturaCompraVentaRequestDto pEntidad, bool pTrycatchActivo = true);

		Task<AnulaFacturaResponseDto> AnularFacturaApiAsync(AnulaFacturaRequestDto pEntidad, bool pTrycatchActivo = true);
	}
}
