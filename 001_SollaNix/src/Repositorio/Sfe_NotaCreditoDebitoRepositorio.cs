/*
 * Handles credit and debit notes in two groups. Local queries and inserts go through a standard
 * note service, while remote steps (CUF, XML generation, reception, cancellation, verification) go
 * through an API client. Which group works depends on the constructor: the parameterless and
 * HttpClient-only constructors set only the standard service, and the token constructor sets only
 * the API clients. Calling a method of the other group therefore hits a null field and surfaces as
 * a wrapped NullReferenceException. Query methods pack their arguments into one pipe-separated
 * string, send it with a numeric option, and deserialize Data on Success 0; API methods return the
 * response object itself and judge success by a flag on it.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio
{
	public class Sfe_NotaCreditoDebitoRepositorio : ISfe_NotaCreditoDebitoRepositorio
	{
		/// <summary>
		/// Set only by the first two constructors, so it stays null after the token constructor.
		/// </summary>
		private ISfe_NotaCredDebStandardServices _Sfe_NotaCredDebStandardServices;
		/// <summary>
		/// Set only by the token constructor, together with _ApiFacturaStandardServices below.
		/// </summary>
		private IApiNotaCredDebStandardServices _ApiNotaCredDebStandardServices;
		private IApiFacturacionStandardServices _ApiFacturaStandardServices;
		public Sfe_NotaCreditoDebitoRepositorio()
		{
			_Sfe_NotaCredDebStandardServices = new Sfe_NotaCredDebStandardServices();
		}
		public Sfe_NotaCreditoDebitoRepositorio(HttpClient httpClient)
		{
			_Sfe_NotaCredDebStandardServices = new Sfe_NotaCredDebStandardServices(httpClient);
		}
		/// <summary>
		/// Builds both API clients from the same HttpClient and token, leaving the standard service
		/// null.
		/// </summary>
		public Sfe_NotaCreditoDebitoRepositorio(HttpClient httpClient, string pToken)
		{
			_ApiNotaCredDebStandardServices = new ApiNotaCredDebStandardServices(httpClient, pToken);
			_ApiFacturaStandardServices = new ApiFacturacionStandardServices(httpClient, pToken);
		}

		public async Task<List<Sfe_NotaCredDebEmitidaAnulacionDto>> GetNotasEmitidasNroFacturaAnulacionAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true)
		{
			try
			{
				// Example: pFecha " F1 " and pNroFactura 15 give "F1|15"; a null pFecha throws at
				// Trim before any request is sent.
				string parametros = pFecha.Trim() + "|" + pNroFactura.ToString().Trim();
				// Option 1; every query in this class passes true as the second argument.
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(1, true, parametros);
				if (res.Success == 0)
				{
					var notas = JsonConvert.DeserializeObject<List<Sfe_NotaCredDebEmitidaAnulacionDto>>(res.Data);
					return notas;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<List<Sfe_NotaCredDebEmitidaAnulacionDto>> GetNotasEmitidasNroDocumnetoAnulacionAsync(string pFecha, string pNroDocumento, bool pTrycatchActivo = true)
		{
			try
			{
				// Packs the date and the trimmed document number the same way as the
				// invoice-number query, but sends option 2.
				string parametros = pFecha.Trim() + "|" + pNroDocumento.Trim();
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(2, true, parametros);
				if (res.Success == 0)
				{
					var notas = JsonConvert.DeserializeObject<List<Sfe_NotaCredDebEmitidaAnulacionDto>>(res.Data);
					return notas;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<List<Sfe_DetalleProductosAnulacionDto>> GetDetalleProductosAnulacionAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true)
		{
			try
			{
				// Example: pSucursalId 3 and pFacturaCabeceraId 120 give "3|120", sent with option
				// 4.
				string parametros = pSucursalId.ToString().Trim() + "|" + pFacturaCabeceraId.ToString().Trim();
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(4, true, parametros);
				if (res.Success == 0)
				{
					var notas = JsonConvert.DeserializeObject<List<Sfe_DetalleProductosAnulacionDto>>(res.Data);
					return notas;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}

		public async Task<List<ListaNotaReporteDto>> GetNotasReporteAsync(string pFecha1, string pFecha2, int pSucursalId, string pCajero, int pOpcion, bool pTrycatchActivo = true)
		{
			try
			{
				// The five values are separated only by their position in the string, so their
				// order must stay as built here; for example "F1", "F2", 3, "K1", 2 give
				// "F1|F2|3|K1|2".
				string parametros = pFecha1.Trim() + "|" + pFecha2.Trim() + "|" + pSucursalId.ToString().Trim() + "|" + pCajero.Trim() + "|" + pOpcion.ToString().Trim();
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(5, true, parametros);
				if (res.Success == 0)
				{
					var notas = JsonConvert.DeserializeObject<List<ListaNotaReporteDto>>(res.Data);
					return notas;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<Sfe_NotaCredDebCabeceraDto> GetSfe_NotaCabeceraAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true)
		{
			try
			{
				string parametros = pSucursalId.ToString() + "|" + pFacturaCabeceraId.ToString();
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(6, true, parametros);
				if (res.Success == 0)
				{
					// Takes the first row of the returned list; an empty list makes First throw
					// InvalidOperationException, which is wrapped like any other error, so
					// pTrycatchActivo false does not turn it into null.
					var notaCabecera = JsonConvert.DeserializeObject<List<Sfe_NotaCredDebCabeceraDto>>(res.Data).First();
					return notaCabecera;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<List<Sfe_NotaCredDebDetalleDto>> GetSfe_NotaDetalleAsync(int pSucursalId, int pFacturaCabeceraId, bool pTrycatchActivo = true)
		{
			try
			{
				string parametros = pSucursalId.ToString() + "|" + pFacturaCabeceraId.ToString();
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(7, true, parametros);
				if (res.Success == 0)
				{
					// Uses the same sucursal|cabecera packing as GetSfe_NotaCabeceraAsync but
					// sends option 7 and returns every detail row.
					var notaDetalle = JsonConvert.DeserializeObject<List<Sfe_NotaCredDebDetalleDto>>(res.Data);
					return notaDetalle;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		//Para verificar lo que se mostrar cuando se visuliza la información de la Factura que dice ANLUADA
		public async Task<List<Sfe_NotaCredDebEmitidaAnulacionDto>> GetNotaCredDebVerificaAsync(string pFecha, int pNroFactura, bool pTrycatchActivo = true)
		{
			try
			{
				string parametros = pFecha.Trim() + "|" + pNroFactura.ToString().Trim();
				// Packs its parameters exactly like GetNotasEmitidasNroFacturaAnulacionAsync but
				// sends option 9.
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(9, true, parametros);
				if (res.Success == 0)
				{
					var data = JsonConvert.DeserializeObject<List<Sfe_NotaCredDebEmitidaAnulacionDto>>(res.Data);
					return data;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		//para facturas anuladas OFFLINE
		public async Task<List<ListaNotaCredDebReporteDto>> GetNotaCredDebVerificaAnuladaAsync(string pFecha1, string pFecha2, int pSucursalId, bool pTrycatchActivo = true)
		{
			try
			{
				// Here the dates are used without trimming, unlike in the other queries; "F1",
				// "F2" and 3 give "F1|F2|3", sent with option 3.
				string parametros = pFecha1 + "|" + pFecha2 + "|" + pSucursalId.ToString().Trim();
				var res = await _Sfe_NotaCredDebStandardServices.GetAsync(3, true, parametros);
				if (res.Success == 0)
				{
					var data = JsonConvert.DeserializeObject<List<ListaNotaCredDebReporteDto>>(res.Data);
					return data;
				}
				else
				{
					// Appends the start date and a hint to try another date range to the service
					// message, and this extended text is what the thrown exception carries.
					res.MensajeError = res.MensajeError + "\n\n Busqueda Factura offline de fecha: " + pFecha1 + "\n\n Revise otro rango de fechas";
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<Sfe_NotaCredDebCabeceraDto> InsertAsync(NotaCreditoDebitoStandardDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				// Both insert methods call the same service InsertAsync and are told apart only by
				// its second argument: 5 here and 1 in InsertComercialAsync.
				var res = await _Sfe_NotaCredDebStandardServices.InsertAsync(pEntidad, 5);
				 
					if (res.Success == 0)
					{
						var Sfe_NotaCredDebCabecera = JsonConvert.DeserializeObject<Sfe_NotaCredDebCabeceraDto>(res.Data);
						return Sfe_NotaCredDebCabecera;
					}
					else
					{
						if (pTrycatchActivo)
							throw new Exception(res.MensajeError);
						return null;
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message, ex);
				}
			}
		public async Task<Sfe_NotaCredDebCabeceraDto> InsertComercialAsync(NotaCredDebStandardComercialDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _Sfe_NotaCredDebStandardServices.InsertAsync(pEntidad, 1);
					if (res.Success == 0)
					{
					var Sfe_NotaCredDebCabecera = JsonConvert.DeserializeObject<Sfe_NotaCredDebCabeceraDto>(res.Data);
					return Sfe_NotaCredDebCabecera;
				}
					else
					{
						if (pTrycatchActivo)
							throw new Exception(res.MensajeError);
						return null;
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message, ex);
				}
			}
		public async Task<Sfe_NotaCredDebEmitidaDtos> InsertNotaCredDebEmitidasAsync(VentaNotaCredDebDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				// Returns the emitted-note record deserialized from Data, following the same
				// null-or-throw rule as the queries.
				var res = await _Sfe_NotaCredDebStandardServices.InsertNotaCredDebEmitidasAsync(pEntidad);
				if (res.Success == 0)
				{
					var NotaCredDebEmitida = JsonConvert.DeserializeObject<Sfe_NotaCredDebEmitidaDtos>(res.Data);
					return NotaCredDebEmitida;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<AnularNotaCredDebDto> Sfe_AnularNotaCredDebAsync(AnularNotaCredDebDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				// The cancellation result is deserialized into the same AnularNotaCredDebDto type
				// as the request.
				var res = await _Sfe_NotaCredDebStandardServices.Sfe_AnularNotaCredDebAsync(pEntidad);
				if (res.Success == 0)
				{
					var NotaCredDebAnular = JsonConvert.DeserializeObject<AnularNotaCredDebDto>(res.Data);
					return NotaCredDebAnular;
				}
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}


		//Consumo de APIS
		public async Task<CufResponseDto> ObtenerCufAsync(CufRequestDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				// Success depends only on the transaction flag, and a successful response is
				// returned as is, with no JSON step.
				var res = await _ApiNotaCredDebStandardServices.ObtenerCufAsync(pEntidad);
				if (res.transaction)
					return res;
				else
				{

					if (pTrycatchActivo)
						throw new Exception(res.codigoCuf);
					return null;
				}
			}
			catch (Exception ex)
			{

				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<XmlGeneradoResponseDto> GenerarXmlAsync(NotaCreditoDebitoRequestDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				// Same shape as ObtenerCufAsync, but the exception text comes from the response's
				// MensajeError.
				var res = await _ApiNotaCredDebStandardServices.GenerarXmlAsync(pEntidad);
				if (res.transaction)
					return res;
				else
				{
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<NotaCreditoDebitoResponseDto> RecepcionApiAsync(NotaCreditoDebitoRequestDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _ApiNotaCredDebStandardServices.RecepcionAsync(pEntidad);
				// Here success is read from correcto rather than a transaction flag.
				if (res.correcto)
					return res;
				else
				{
					string mensaje = string.Empty;
					// When datoAdicional is null, the original failed response is returned
					// untouched and nothing is thrown.
					if (res.datoAdicional != null)
					{
						var dato = res.datoAdicional.ToString();
						// A brace marks datoAdicional as a JSON error object whose mensajesList is
						// flattened into one line per entry, so codigo 1001 with descripcion "X"
						// gives "1001 X" followed by a newline; any other text is used verbatim.
						if (dato.Contains("{"))
						{
							var datos = JsonConvert.DeserializeObject<DatoAdicionalErrorFacturaDto>(dato);
							foreach (var item in datos.mensajesList)
								mensaje += item.codigo.ToString() + " " + item.descripcion + "\n";
						}
						else
						{
							mensaje = dato;
						}

						// Replaces the service response with a uniform error response with code -2
						// and the assembled text in datoAdicional, which is what callers get on
						// this path.
						res = new NotaCreditoDebitoResponseDto
						{
							datoAdicional = mensaje,
							codigoResultado = -2,
							correcto = false,
							notificacion = "Error Factura",
							tipoNotificacion = "Error"
						};

						if (pTrycatchActivo && mensaje == string.Empty)
							throw new Exception(mensaje);
						return res;
					}
					return res;
				}
			}
			catch (Exception ex)
			{

				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<AnulaNotaCredDebResponseDto> AnularNotaCredDebApiAsync(AnulaNotaCredDebRequestDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _ApiNotaCredDebStandardServices.AnulacionNotaCredDebAsync(pEntidad);
				// Joins each entry's descripcion, one per line; unlike RecepcionApiAsync, codigo
				// is not included.
				string mensaje = string.Empty;
				if (res.transaccion)
					return res;
				// A failed response without mensajesList leaves the message empty, so the
				// exception thrown below then has an empty text.
				if (res.mensajesList != null)
				{
					foreach (var item in res.mensajesList)
					{
						mensaje += item.descripcion + "\n";
					}
				}
				if (pTrycatchActivo)
					throw new Exception(mensaje);
				// Returns the failed response when not throwing, so callers can read its
				// mensajesList, as VerificaNotaCredDebApiAsync does.
				return res;
			}
			catch (Exception ex)
			{

				throw new Exception(ex.Message, ex);
			}
		}
		public async Task<VerificaNotaCredDebResponseDto> VerificaNotaCredDebApiAsync(VerificaNotaCredDebRequestDto pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _ApiNotaCredDebStandardServices.VerificaNotaCredDebAsync(pEntidad);
				string mensaje = string.Empty;
				// Same failure handling as AnularNotaCredDebApiAsync, including the empty message
				// when mensajesList is null; when not throwing, the failed response is returned so
				// callers can inspect it.
				if (res.transaccion)
					return res;
				if (res.mensajesList != null)
				{
					foreach (var item in res.mensajesList)
					{
						mensaje += item.descripcion + "\n";
					}
				}
				if (pTrycatchActivo)
					throw new Exception(mensaje);
				return res;
			}
			catch (Exception ex)
			{

				throw new Exception(ex.Message, ex);
			}
		}

	}
}
