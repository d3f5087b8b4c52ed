/*
 * Talks to the "api/Usuarios/" web API for sign-in, user queries and the list of options a user
 * may access. Routes are the slash-terminated prefix followed directly by "Login", by "Accesos/"
 * plus a user code, or by option, flag and search segments. Login and access lookups exist in a
 * sync form through the inherited Post and Get<T>, and in an async form through PostAsync and
 * GetAsync<T>. The parameterless constructor assigns WebApi and the HttpClient one assigns
 * WebApiAsync. Errors are rethrown wrapped in a plain Exception.
 */
using SollaNix.Services.Interfaces;
using SollaNix.Herramientas;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Models;

namespace SollaNix.Services.WebApi
{

    public class LoginServices : Services, ILoginServices
    {
        public LoginServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/Usuarios/";

        }
        public LoginServices(HttpClient httpClient, bool urlSfe = false)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            this.InicioUrl = "api/Usuarios/";

        }

        public void Dispose()
        {
            // The null-conditional matters because the HttpClient constructor assigns only
            // WebApiAsync. Dispose does nothing to WebApiAsync.
            this.WebApi?.Dispose();
        }

        /// <summary>
        /// Consulta del Login para el usuario que ingresa al sistema
        /// </summary>
        /// <param name="user">Datos de login del usuario de WebApi</param>
        /// <returns></returns>
        public ResultadoDto LoginUsuario(UsuarioLoginDto user)
        {
            try
            {
                // Despite its name, the variable holds the route "api/Usuarios/Login", not a
                // response.
                string resultadoWebApi = this.InicioUrl + "Login";
                var resultado = this.Post(resultadoWebApi, user);
                return resultado;
            }
            catch (Exception ex)
            {
                // Wrapping keeps the message and the InnerException but hides the original
                // exception type from callers.
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // No separator is added after the prefix because it already ends in "/", so (2,
                // true, "x") gives "api/Usuarios/2/True/x".
                string url = this.InicioUrl + String.Format("{0}/{1}/{2}", pOpciones, pActivo, pBusqueda);
                ResultadoDto resultado = await this.GetAsync(url, false);

                if (resultado == null)
                {
                    return null;
                }

                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Consulta del Login para el usuario que ingresa al sistema
        /// </summary>
        /// <param name="user">Datos de login del usuario de WebApi</param>
        /// <returns></returns>
        public async Task<ResultadoDto> LoginUsuarioAsync(UsuarioLoginDto user)
        {
            try
            {
                string url = InicioUrl + "Login";
                ResultadoDto resultado = await this.PostAsync(url, user, false);

                if (resultado == null)
                {
                    return null;
                }

                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Consulta las opciones permitidas del usuario
        /// </summary>
        /// <param name="pCodUsuario">Codigo de Usuario de WebApi</param>
        /// <returns></returns>
        public async Task<List<AccesosUsuarioDto>> AccesosUsuarioAsync(string pCodUsuario)
        {
            try
            {
                // For user code "u01" the route is "api/Usuarios/Accesos/u01". GetAsync<T> returns
                // the typed list directly, so there is no ResultadoDto envelope to unwrap here.
                string ruta = this.InicioUrl + "Accesos/" + pCodUsuario;
                List<AccesosUsuarioDto> resultado = await this.GetAsync<AccesosUsuarioDto>(ruta, false);

                if (resultado == null)
                    return null;
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        /// <summary>
        /// Consulta las opciones permitidas del usuario
        /// </summary>
        /// <param name="pCodUsuario">Codigo de Usuario de WebApi</param>
        /// <returns></returns>
        public List<AccesosUsuarioDto> AccesosUsuario(string pCodUsuario)
        {
            try
            {
                string ruta = this.InicioUrl + "Accesos/" + pCodUsuario;
                // This is the sync counterpart of AccesosUsuarioAsync, and the list from Get<T>,
                // null included, is returned as is.
                List<AccesosUsuarioDto> resultado = this.Get<AccesosUsuarioDto>(ruta);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}
