using SollaNix;
using SollaNix.Services.Interfaces;
using SollaNix.Herramientas;
using Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    /// <summary>
    /// Servicios aplicados a los clientes.
    /// </summary>
    public class ClientesServices : Services, IClientesServices
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="ClientesServices" /> clase.
        /// </summary>
        public ClientesServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/Clientes";

        }

        /// <summary>
        /// Sets only WebApiAsync, so the synchronous methods cannot be used on an instance built
        /// this way.
        /// </summary>
        public ClientesServices(HttpClient httpClient)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            this.InicioUrl = "api/Clientes";
        }

        /// <summary>
        /// Consulta (SELECT) del Cliente
        /// </summary>
        /// <param name="pOpciones">pOpciones = 0 Todos   |  pOpciones = 1 Por nombre,Apellido, o Email | pOpciones = 2 porId | pOpciones = 3 Numero de Documento</param>
        /// <param name="pBusqueda">Get por  0-Nombre, Apellido o Email | 1-ID | 2-Tipo Doc  |  3-Nro doc</param>
        /// <param name="pActivo">pActivo = true Registros Activos | pActivo = false Registros Inactivos</param>
        /// <returns>Retorna los registros encontrados con la Consulta</returns>
        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // Produces e.g. "api/Clientes/3/True/12345678"; pBusqueda is not URL-encoded, so
                // spaces or slashes reach the path unchanged.
                string rutaWebApi = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                var resultado = this.Get(rutaWebApi);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                string url = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                ResultadoDto res = await this.GetAsync(url, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Insert de Cliente
        /// </summary>
        /// <param name="pEntidad">paso por parametro un ClienteDto</param>
        /// <returns>devuelve el resultado para saber si se ejecuto con exito la funcionalidad.</returns>
        public ResultadoDto Insert(ClienteDto pEntidad)
        {
            try
            {
                // Insert and Update share the base route and differ only by HTTP verb, POST here
                // and PUT in Update.
                string rutaBase = this.InicioUrl ?? ""; //evento  2 Inset Cliente
                var resultado = this.Post(rutaBase, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        public ResultadoDto InsertClientesNroDocumento(ClientesNroDocumentoDto pEntidad)
        {
            try
            {
                // Document numbers have their own sub-route under the client base route.
                string rutaBase = this.InicioUrl + "/ClientesNroDocumento";
                var resultado = this.Post(rutaBase, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Actualiza un registro del Cliente
        /// </summary>
        /// <param name="pEntidad">paso por parametro una entidad ClienteDto</param>
        /// <returns>Devuelve el resultado para saber si se ejecuto con exito la funcionalidad.</returns>
        public ResultadoDto Update(ClienteDto pEntidad)
        {
            try
            {
                // Update uses PUT on the same route as Insert; the server tells them apart by
                // verb.
                string rutaBase = this.InicioUrl ?? ""; //evento actualizar Cliente
                var resultado = this.Put(rutaBase, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto UpdateClientesNroDocumento(ClientesNroDocumentoDto pEntidad)
        {
            try
            {
                // Same sub-route as InsertClientesNroDocumento but with PUT.
                string rutaBase = this.InicioUrl + "/ClientesNroDocumento"; //evento actualizar Cliente NroDocumento
                var resultado = this.Put(rutaBase, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Requires the HttpClient constructor, because it calls PostAsync on WebApiAsync.
        /// </summary>
        public async Task<ResultadoDto> InsertAsync(ClienteDto pEntidad)
        {
            try
            {
                string url = this.InicioUrl ?? "";
                ResultadoDto res = await this.PostAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertClientesNroDocumentoAsync(ClientesNroDocumentoDto pEntidad)
        {
            try
            {
                string url = this.InicioUrl + "/ClientesNroDocumento";
                ResultadoDto res = await this.PostAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateAsync(ClienteDto pEntidad)
        {
            try
            {
                string url = this.InicioUrl ?? "";
                ResultadoDto res = await this.PutAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        public async Task<ResultadoDto> UpdateClientesNroDocumentoAsync(ClientesNroDocumentoDto pEntidad)
        {
            try
            {
                string url = this.InicioUrl + "/ClientesNroDocumento";
                ResultadoDto res = await this.PutAsync(url, pEntidad, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
