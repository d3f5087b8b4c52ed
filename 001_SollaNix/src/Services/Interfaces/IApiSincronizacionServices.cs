/*
 * Async synchronisation calls: server date-time, catalogue and legend lists fetched from a
 * caller-given URL with a caller-chosen result type, and generic insert and update returning
 * ResultadoDto.
 */
using Models;
using System.Threading.Tasks;

namespace SollaNix.Services.Interfaces
{
    public interface IApiSincronizacionServices
    {
        Task<FechaHoraResponseDto> ObtenerFechaHoraSinAsync(ListaRequestDto pEntidad);

        Task<TResult> ObtenerListaDatosAsync<TResult>(string pUrl, ListaRequestDto pEntidad);

        /// <summary>
        /// This overload also lets the request type differ from ListaRequestDto.
        /// </summary>
        Task<TResponse> ObtenerListaDatosAsync<TRequest, TResponse>(string pUrl, TRequest pEntidad);

        Task<TResult> ObtenerListaLeyendaAsync<TResult>(string pUrl, ListaRequestDto pEntidad);

        Task<ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad);

        Task<ResultadoDto> UpdateAsync<TEntity>(TEntity pEntidad);
    }
}
