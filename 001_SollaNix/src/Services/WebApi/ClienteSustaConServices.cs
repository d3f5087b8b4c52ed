/*
 * Wraps the ClienteSustancias web API routes in the same shape as the authorization service. It
 * uses a fixed prefix and one client per constructor: the parameterless one sets WebApi and the
 * HttpClient one sets WebApiAsync. Query paths carry the option, active flag and search text, and
 * writes are told apart by a "/1", "/3" or bare-prefix route. Sync methods use the inherited Get
 * and Post, and the Async methods use GetAsync and PostAsync. Failures are rethrown as a plain
 * Exception wrapping the original.
 */
using SollaNix;
using SollaNix.Services.Interfaces;
using SollaNix.Herramientas;
using Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace SollaNix.Services.WebApi
{
    /// <summary>
    /// Servicios aplicados a los clientes.
    /// </summary>
    public class ClienteSustaConServices : Services, IClienteSustaConServices
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="ClienteSustaConServices" /> clase.
        /// </summary>
        public ClienteSustaConServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/ClienteSustancias";
        }

        public ClienteSustaConServices(HttpClient httpClient, bool urlSfe = false)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            this.InicioUrl = "api/ClienteSustancias";

        }
        public ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {
            try
            {
                // For (1, false, "") the path is "api/ClienteSustancias/1/False/", which keeps a
                // trailing slash for the empty search.
                string rutaWebApi = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                var resultado = this.Get(rutaWebApi);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(Sfe_FirmaDigitalDto pEntidad)
        {
            try
            {
                // Takes a Sfe_FirmaDigitalDto and posts it to "api/ClienteSustancias/1".
                string rutaBase = this.InicioUrl + "/1"; //evento Insert Firma Digital
                var resultado = this.Post(rutaBase, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {
            try
            {
                string rutaWebApi = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                var resultado = await this.GetAsync(rutaWebApi, false);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        public async Task<ResultadoDto> InsertClienteSustaConAsync(ClienteSustaConDto pEntidad)
        {
            try
            {
                // The ?? gives an empty route when InicioUrl is null; both constructors here set
                // it to "api/ClienteSustancias".
                string rutaBase = this.InicioUrl ?? ""; //evento  1 Inset ClienteSustaConDto
                var resultado = await this.PostAsync(rutaBase, pEntidad, false);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> DesactivarClienteSustaConAsync(ClienteSustaConDto pEntidad)
        {
            try
            {
                // Activation changes use POST to "api/ClienteSustancias/3", with the whole
                // ClienteSustaConDto as the body.
                string rutaBase = this.InicioUrl + "/3"; //evento actualizar Activar/desactivar ClienteSustaConDto
                var resultado = await this.PostAsync(rutaBase, pEntidad, false);
                return resultado;
            }
            catch (Exception ex)
            {
                // Wrapping keeps the original message, and the original exception as
                // InnerException, but callers see the type Exception.
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
