/*
 * Turns raw homologation-service results into typed product, price and search-help lists, and
 * inserts or updates homologation records. Every method calls one service operation and checks the
 * returned ResultadoDto's Success code. On 0, it deserializes the Data JSON with Newtonsoft.Json
 * into the target type. Read methods choose the service query by a numeric option and pass an
 * active flag plus a text filter, while Insert and Update pass the entity straight through. A
 * non-zero code either throws with the service's MensajeError or returns null, depending on
 * pTrycatchActivo, and every method wraps any exception it catches in a new one carrying the same
 * message.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio
{
	/// <summary>
	/// The sync and async pairs send the same option numbers and arguments and differ only in
	/// whether they await the service.
	/// </summary>
	public class Sfe_HomologacionProductosServiciosRepositorio: ISfe_HomologacionProductosServiciosRepositorio
	{
		/// <summary>
		/// This is the only state the repository holds; it is created once in the constructor and
		/// used by every method.
		/// </summary>
		private ISfe_HomologacionProductosServiciosServices _Sfe_HomologacionProductosServiciosServices;
		/// <summary>
		/// The optional httpClient, null by default, is forwarded as is to the service constructor,
		/// and the repository keeps no reference of its own to it.
		/// </summary>
		public Sfe_HomologacionProductosServiciosRepositorio(HttpClient httpClient = null)
		{
			_Sfe_HomologacionProductosServiciosServices = new Sfe_HomologacionProductosServiciosServices(httpClient);
		}
		public List<HomologacionMostrarDatosDto> GetListaProductosHomologados(bool pActivo, bool pTrycatchActivo = true)
		{
			try
			{
				// Sends option 7 with the caller's pActivo and an empty filter string.
				var res = _Sfe_HomologacionProductosServiciosServices.Get(7, pActivo, "");
				// Success 0 is the only code treated as success; any other value, positive or
				// negative, takes the error branch.
				if (res.Success == 0)
				{
					// If Data holds the JSON literal null, the deserializer returns null, so a
					// null result can come from either that or a suppressed error.
					var HomologacionProductos = JsonConvert.DeserializeObject<List<HomologacionMostrarDatosDto>>(res.Data);
					return HomologacionProductos;
				}
				else
				{
					// With pTrycatchActivo false, a failure reported by the service comes back as
					// null instead of an exception, but exceptions raised by the service call
					// itself still propagate.
					if (pTrycatchActivo)
						throw new Exception(res.MensajeError);
					return null;

				}
			}
			catch (Exception ex)
			{

				// The throw above also lands here, so callers receive an outer Exception whose
				// message equals the inner one and whose InnerException holds the original with
				// its stack trace.
				throw new Exception(ex.Message, ex);
			}
		}
		/// <summary>
		/// pTodos chooses between the full list and a lookup by a single code; pActivo only matters
		/// when pTodos is true.
		/// </summary>
		public List<StockProductosPrecioDto> GetProductosConPrecios(bool pActivo, string pCodigo = "",bool pTodos = true, bool pTrycatchActivo = true)
		{
			try
			{
				ResultadoDto res;
                // Example: pTodos false with pCodigo "P10" sends (9, false, "P10"); pTodos true
                // sends (8, pActivo, "") and ignores pCodigo.
                if (pTodos == false)
					 res = _Sfe_HomologacionProductosServiciosServices.Get(9, false, pCodigo);
                else
					 res = _Sfe_HomologacionProductosServiciosServices.Get(8, pActivo, "");
				if (res.Success == 0)
				{
					var listaProductosPreciosCliente = JsonConvert.DeserializeObject<List<StockProductosPrecioDto>>(res.Data);
					return listaProductosPreciosCliente;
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
		public List<AyudaBusquedaDto> GetAyudaBusqueda(bool pActivo, bool pTrycatchActivo = true)
		{
			try
			{
				var res = _Sfe_HomologacionProductosServiciosServices.Get(10, pActivo, "");
				if (res.Success == 0)
				{
					var Ayuda = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(res.Data);
					return Ayuda;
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
		/// <summary>
		/// Builds the same request and handles the result the same way as
		/// GetListaProductosHomologados, but awaits GetAsync instead of calling Get.
		/// </summary>
		public async Task<List<HomologacionMostrarDatosDto>> GetListaProductosHomologadosAsync(bool pActivo, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(7, pActivo, "");
				if (res.Success == 0)
				{
					var HomologacionProductos = JsonConvert.DeserializeObject<List<HomologacionMostrarDatosDto>>(res.Data);
					return HomologacionProductos;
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
		public async Task<List<StockProductosPrecioDto>> GetProductosConPreciosAsync(bool pActivo, string pCodigo = "", bool pTodos = true, bool pTrycatchActivo = true)
		{
			try
			{
				ResultadoDto res;
				if (pTodos == false)
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(9, false, pCodigo);
				else
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(8, pActivo, "");
				if (res.Success == 0)
				{
					var listaProductosPreciosCliente = JsonConvert.DeserializeObject<List<StockProductosPrecioDto>>(res.Data);
					return listaProductosPreciosCliente;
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
		/// <summary>
		/// Mirrors GetProductosConPreciosAsync, with option 16 for a single code and 15 for the
		/// full list, and deserializes into the same StockProductosPrecioDto list.
		/// </summary>
		public async Task<List<StockProductosPrecioDto>> GetProdSustanciasConPreciosAsync(bool pActivo, string pCodigo = "", bool pTodos = true, bool pTrycatchActivo = true)
		{
			try
			{
				ResultadoDto res;
				if (pTodos == false)
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(16, false, pCodigo);
				else
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(15, pActivo, "");
				if (res.Success == 0)
				{
					var listaProductosPreciosCliente = JsonConvert.DeserializeObject<List<StockProductosPrecioDto>>(res.Data);
					return listaProductosPreciosCliente;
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
		public async Task<List<StockProductosPrecioDto>> GetProductosConPreciosClienteAsync(bool pActivo, string pCodigo = "", string pCodigoCliente = "", bool pTodos = true, bool pTrycatchActivo = true)
		{
			try
			{
				// The single-item query packs both codes into one string joined by a pipe, so
				// "P10" and "C7" give "P10|C7"; a null pCodigoCliente throws here at ToString,
				// before any request is sent.
				var pBusquedaParam = pCodigo + "|" + pCodigoCliente.ToString();
				ResultadoDto res;
				// With pTodos true, option 11 is sent with only the client code as its filter, so
				// pCodigo is unused on that path; with pTodos false, option 12 is sent and pActivo
				// is forced to false.
				if (pTodos == false)
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(12, false, pBusquedaParam);
				else
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(11, pActivo, pCodigoCliente);
				if (res.Success == 0)
				{
					var listaProductosPreciosCliente = JsonConvert.DeserializeObject<List<StockProductosPrecioDto>>(res.Data);
					return listaProductosPreciosCliente;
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
		public async Task<List<StockProductosPrecioDto>> GetProdSustanciasConPreciosClienteAsync(bool pActivo, string pCodigo = "", string pCodigoCliente = "", bool pTodos = true, bool pTrycatchActivo = true)
		{
			try
			{
				// Packs the codes the same way as GetProductosConPreciosClienteAsync; the options
				// are 14 for the single item and 13 for the full client list.
				var pBusquedaParam = pCodigo + "|" + pCodigoCliente.ToString();
				ResultadoDto res;
				if (pTodos == false)
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(14, false, pBusquedaParam);
				else
					res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(13, pActivo, pCodigoCliente);
				if (res.Success == 0)
				{
					var listaProductosPreciosCliente = JsonConvert.DeserializeObject<List<StockProductosPrecioDto>>(res.Data);
					return listaProductosPreciosCliente;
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

		/// <summary>
		/// The async twin of GetAyudaBusqueda, using the same option 10.
		/// </summary>
		public async Task<List<AyudaBusquedaDto>> GetAyudaBusquedaAsync(bool pActivo, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(10, pActivo, "");
				if (res.Success == 0)
				{
					var Ayuda = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(res.Data);
					return Ayuda;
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
		/// <summary>
		/// Follows the same flow as GetAyudaBusquedaAsync but sends option 17.
		/// </summary>
		public async Task<List<AyudaBusquedaDto>> GetAyudaBusquedaSustanciaAsync(bool pActivo, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _Sfe_HomologacionProductosServiciosServices.GetAsync(17, pActivo, "");
				if (res.Success == 0)
				{
					var Ayuda = JsonConvert.DeserializeObject<List<AyudaBusquedaDto>>(res.Data);
					return Ayuda;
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
		/// <summary>
		/// Returns the record deserialized from the response Data, which is a new object and not
		/// the pEntidad instance that was passed in.
		/// </summary>
		public Sfe_HomologaProductos Insert(Sfe_HomologaProductos pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				var res = _Sfe_HomologacionProductosServiciosServices.Insert(pEntidad);
				if (res.Success == 0)
				{
					var HomologacionProductos = JsonConvert.DeserializeObject<Sfe_HomologaProductos>(res.Data);
					return HomologacionProductos;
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
		/// <summary>
		/// pOpciones is passed unchanged to the service, and the returned
		/// Sfe_HomologacionProductosDto is built fresh from the response Data.
		/// </summary>
		public Sfe_HomologacionProductosDto Update(Sfe_HomologacionProductosDto pEntidad, int pOpciones, bool pTrycatchActivo = true)
		{
			try
			{
				var res = _Sfe_HomologacionProductosServiciosServices.Update(pEntidad, pOpciones);
				if (res.Success == 0)
				{
					var HomologacionProductos = JsonConvert.DeserializeObject<Sfe_HomologacionProductosDto>(res.Data);
					return HomologacionProductos;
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
		/// <summary>
		/// The async twin of Insert, with the same success check and null-or-throw rule.
		/// </summary>
		public async Task<Sfe_HomologaProductos> InsertAsync(Sfe_HomologaProductos pEntidad, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _Sfe_HomologacionProductosServiciosServices.InsertAsync(pEntidad);
				if (res.Success == 0)
				{
					var data = JsonConvert.DeserializeObject<Sfe_HomologaProductos>(res.Data);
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
		/// <summary>
		/// The async twin of Update; pOpciones again goes unchanged to the service.
		/// </summary>
		public async Task<Sfe_HomologacionProductosDto> UpdateAsync(Sfe_HomologacionProductosDto pEntidad, int pOpciones, bool pTrycatchActivo = true)
		{
			try
			{
				var res = await _Sfe_HomologacionProductosServiciosServices.UpdateAsync(pEntidad, pOpciones);
				if (res.Success == 0)
				{
					var data = JsonConvert.DeserializeObject<Sfe_HomologacionProductosDto>(res.Data);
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
	}

	}
