/*
 * Fetches catalog lists and the server date and time from the synchronization web service. Three
 * catalogs that have their own response shapes get dedicated methods. Every other catalog goes
 * through ObtenerListaDatos, and those wrappers differ only in the endpoint name passed to the
 * service. A reply counts as an error whenever mensajesList is non-null: the descriptions are
 * joined into one message, which is thrown or, with pTrycatchActivo false, replaced by a null
 * result. ObtenerFechaHora breaks this pattern and returns the reply with its messages merged
 * instead of failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;

namespace SollaNix.Repositorio
{
    public class ApiSincronizacionRepositorio : ISincronizacionRepositorio
    {
        /// <summary>
        /// Created from the HttpClient handed to the constructor; being readonly, it is never
        /// replaced after construction.
        /// </summary>
        private readonly IApiSincronizacionServices _ApiSincronizacionServices;

        public ApiSincronizacionRepositorio(HttpClient httpClient)
        {
            _ApiSincronizacionServices = new ApiSincronizacionServices(httpClient);
        }

        #region Métodos Asincronos
        public async Task<List<CatalogoActividadDto>> ObtenerActividadesSinAsync(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            try
            {
                // The endpoint name Actividades selects the catalog, and the request DTO is
                // forwarded unchanged.
                ListaActividadesResponseDto response = await _ApiSincronizacionServices
                    .ObtenerListaDatosAsync<ListaActividadesResponseDto>("Actividades", pListaRequestDto);
                // Any non-null list is treated as an error, even an empty one, which produces an
                // empty message.
                if (response.mensajesList != null)
                {
                    var mensaje = response.mensajesList;
                    var msgLError = "";
                    foreach (var item in mensaje)
                    {
                        // Each description gets a trailing newline, so messages A and B become A,
                        // newline, B, newline.
                        msgLError += item.descripcion + "\n";
                    }
                    if (pTrycatchActivo) throw new Exception(msgLError);
                    return null;
                }
                // Returns the list exactly as the response holds it, which is null if the service
                // sent neither messages nor a list.
                return response.listaActividades;
            }
            catch (Exception ex)
            {
                // Wraps both service failures and the message exception thrown above, keeping the
                // original as InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same error handling as ObtenerActividadesSinAsync. Reads the ListaProductosServicios
        /// endpoint into ProductosServiciosResponseDto and returns its listaCodigos.
        /// </summary>
        public async Task<List<CatalogoProductoServicioDto>> ObtenerListaProductosServiciosAsync(
            ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true)
        {
            try
            {
                ProductosServiciosResponseDto response = await _ApiSincronizacionServices
                    .ObtenerListaDatosAsync<ProductosServiciosResponseDto>("ListaProductosServicios",
                        pListaRequestDto);
                if (response.mensajesList != null)
                {
                    var mensaje = response.mensajesList;
                    var msgLError = "";
                    foreach (var item in mensaje)
                    {
                        msgLError += item.descripcion + "\n";
                    }
                    if (pTrycatchActivo) throw new Exception(msgLError);
                    return null;
                }
                return response.listaCodigos;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<List<LeyendasSinDto>> ObtenerLeyendasSinAsync(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            try
            {
                LeyendasResponseDto response = await _ApiSincronizacionServices
                    .ObtenerListaDatosAsync<LeyendasResponseDto>("ListaLeyendas",
                        pListaRequestDto);
                if (response.mensajesList != null)
                {
                    var mensaje = response.mensajesList;
                    var msgLError = "";
                    foreach (var item in mensaje)
                    {
                        msgLError += item.descripcion + "\n";
                    }
                    if (pTrycatchActivo) throw new Exception(msgLError);
                    return null;
                }
                // ToList builds a new List from listaLeyendas, so the returned list is separate
                // from the response object.
                return response.listaLeyendas.ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Each of the thin wrappers that follow passes one endpoint name to ObtenerListaDatos and
        /// returns its result unchanged.
        /// </summary>
        public async Task<List<ListaDatosDto>> ObtenerListaMensajes(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("ListaMensajes", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaEventosSignificativos(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("ListaEventosSignificativos", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaMotivoAnulacion(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("MotivoAnulacion", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaPaisOrigen(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("PaisOrigen", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaTipoDocumentoIdentidad(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("TipoDocumentoIdentidad", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaTipoDocumentoSector(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("TipoDocumentoSector", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaTipoEmision(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("TipoEmision", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaTipoMoneda(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("TipoMoneda", pListaRequestDto, pTrycatchActivo);
        }

        /// <summary>
        /// The endpoint name here is TipoPuntoVenta, which does not match the method name's suffix.
        /// </summary>
        public async Task<List<ListaDatosDto>> ObtenerListaPuntoVenta(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("TipoPuntoVenta", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaUnidadMedida(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("UnidadMedida", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaHabitacion(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("Habitacion", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaUnidadMetodoPago(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("MetodoPago", pListaRequestDto, pTrycatchActivo);
        }

        public async Task<List<ListaDatosDto>> ObtenerListaTipoFactura(ListaRequestDto pListaRequestDto,
            bool pTrycatchActivo = true)
        {
            return await ObtenerListaDatos("TipoFactura", pListaRequestDto, pTrycatchActivo);
        }

        /// <summary>
        /// Unlike the list methods, a reply that carries messages is still returned. All
        /// descriptions are joined into the first message, so callers must check mensajesList
        /// themselves. Here pTrycatchActivo decides whether exceptions are rethrown or turned into
        /// null.
        /// </summary>
        public async Task<FechaHoraResponseDto> ObtenerFechaHora(ListaRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                FechaHoraResponseDto response = await _ApiSincronizacionServices.ObtenerFechaHoraSinAsync(pEntidad);
                if (response.mensajesList != null)
                {
                    var mensaje = response.mensajesList;
                    var msgLError = "";
                    foreach (var item in mensaje)
                    {
                        msgLError += item.descripcion + "\n";
                    }
                    // With messages X and Y, element 0 ends up as X, newline, Y, newline, while
                    // element 1 keeps Y. An empty but non-null list makes this index access throw,
                    // and the catch below handles that.
                    response.mensajesList[0].descripcion = msgLError;
                }
                
                return response;
            }
            catch (Exception ex)
            {
                // Only in this method does pTrycatchActivo cover exceptions. With false, any
                // failure, including transport errors, becomes a null result.
                if (pTrycatchActivo) throw new Exception(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Shared path for catalogs answered as ListaDatosResponseDto, where pUrl is the endpoint
        /// name handed to the service. A null result with pTrycatchActivo false means the service
        /// reported messages.
        /// </summary>
        private async Task<List<ListaDatosDto>> ObtenerListaDatos(string pUrl, ListaRequestDto pRequest,
            bool pTrycatchActivo = true)
        {
            try
            {
                ListaDatosResponseDto response =
                    await _ApiSincronizacionServices.ObtenerListaDatosAsync<ListaDatosResponseDto>(pUrl, pRequest);
                if (response.mensajesList != null)
                {
                    var mensaje = response.mensajesList;
                    var msgLError = "";
                    foreach (var item in mensaje)
                    {
                        msgLError += item.descripcion + "\n";
                    }
                    if (pTrycatchActivo) throw new Exception(msgLError);
                    return null;
                }
                return response.listaCodigos;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
    }
}
