/*
 * Wraps the AutorizacionSustancias web API routes for controlled-sale authorizations. Each
 * constructor sets the route prefix and one client: the parameterless one assigns WebApi and the
 * HttpClient one assigns WebApiAsync. Sync methods call the inherited Get and Post, and the Async
 * ones call GetAsync and PostAsync. Queries put the option, active flag and search text into the
 * path, and writes pick their action by a numeric suffix or the bare prefix. Each method rethrows
 * failures as a plain Exception that keeps the original as InnerException.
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
    /// Servicios aplicados a Venta controlada.
    /// </summary>
    public class AutorizacionVentaServices : Services, IAutorizacionVentaServices
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="AutorizacionVentaServices" /> clase.
        /// </summary>
        public AutorizacionVentaServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/AutorizacionSustancias";
        }

        /// <summary>
        /// urlSfe is forwarded unchanged to ClienteWebApiAsync, and only WebApiAsync is assigned.
        /// </summary>
        public AutorizacionVentaServices(HttpClient httpClient, bool urlSfe = false)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            this.InicioUrl = "api/AutorizacionSustancias";

        }
        public ResultadoDto Consultas(int pOpciones, bool pActivo = false, string pBusqueda = "")
        {
            try
            {
                // A bool formats as True or False, so (2, true, "abc") gives
                // "api/AutorizacionSustancias/2/True/abc". The default empty search leaves a
                // trailing slash, as in "api/AutorizacionSustancias/2/False/".
                string rutaWebApi = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                var resultado = this.Get(rutaWebApi);
                return resultado;
            }
            catch (Exception ex)
            {
                // The new Exception drops the original type, so code that catches a specific
                // exception must inspect InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(Sfe_FirmaDigitalDto pEntidad)
        {
            try
            {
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
        public async Task<ResultadoDto> InsertAutoriSustanAsync(AutorizacionSustanciasDto pEntidad)
        {
            try
            {
                // Posts to the bare prefix, unlike Insert's "/1" and DesactivarAutorizacionAsync's
                // "/3".
                string rutaBase = this.InicioUrl ?? ""; //evento  1 Inset AutorizacionSustanciasDto
                var resultado = await this.PostAsync(rutaBase, pEntidad, false);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> DesactivarAutorizacionAsync(AutorizacionSustaConDto pEntidad)
        {
            try
            {
                // Deactivation goes through POST, not PUT, to "api/AutorizacionSustancias/3".
                string rutaBase = this.InicioUrl + "/3"; //evento actualizar Activar/desactivar AutorizacionSustanciaDto
                var resultado = await this.PostAsync(rutaBase, pEntidad, false);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
