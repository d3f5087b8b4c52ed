/*
 * Reads catalogue data, each call taking a ListaRequestDto: thirteen catalogues come back as
 * ListaDatosDto lists, and server date-time, activities, products and services, and legends each
 * have their own result type. Every member returns a Task and defaults pTrycatchActivo to true.
 */
using Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SollaNix.Repositorio.Interfaces
{
    public interface ISincronizacionRepositorio
    {
        /// <summary>
        /// All thirteen ListaDatosDto readers share parameter and return types, so only the method
        /// chosen decides which catalogue is read: events, messages, annulment reasons, origin
        /// countries, points of sale, identity and sector document types, emission, invoice and
        /// currency types, Habitacion, units of measure and payment methods.
        /// </summary>
        Task<List<ListaDatosDto>> ObtenerListaEventosSignificativos(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaMensajes(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaMotivoAnulacion(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaPaisOrigen(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaPuntoVenta(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaTipoDocumentoIdentidad(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaTipoDocumentoSector(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaTipoEmision(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaTipoFactura(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaTipoMoneda(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaHabitacion(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaUnidadMedida(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<ListaDatosDto>> ObtenerListaUnidadMetodoPago(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        /// <summary>
        /// Returns a Task despite having no Async suffix, and names its request pEntidad.
        /// </summary>
        Task<FechaHoraResponseDto> ObtenerFechaHora(ListaRequestDto pEntidad, bool pTrycatchActivo = true);

        /// <summary>
        /// Activities, products and services, and legends use dedicated DTOs instead of
        /// ListaDatosDto.
        /// </summary>
        Task<List<CatalogoActividadDto>> ObtenerActividadesSinAsync(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<CatalogoProductoServicioDto>> ObtenerListaProductosServiciosAsync(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);

        Task<List<LeyendasSinDto>> ObtenerLeyendasSinAsync(ListaRequestDto pListaRequestDto, bool pTrycatchActivo = true);
    }
}
