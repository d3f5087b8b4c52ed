/*
 * Typed client for the users endpoints, built on Services. Blocking members fetch a user by id,
 * run searches and insert or update through WebApi. Async members query and send POST or PUT
 * requests through WebApiAsync. Each constructor assigns one of the two clients, so an instance
 * serves only the matching set. Routes are built by appending to "api/Users/" as written, i.e.
 * "api/Usuarios/".
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static SollaNix.Formularios.Principal;

namespace SollaNix.Services.WebApi
{
    public class UsuariosServices : Services, IUsuariosServices
    {
        /// <summary>
        /// Only WebApi is assigned, which the blocking Get, lookup, search, Insert and Update
        /// members need.
        /// </summary>
        public UsuariosServices()
        {
            // Inicializamos el cliente Http
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Usuarios/";
        }

        
        /// <summary>
        /// Only WebApiAsync is assigned, which the Async members need.
        /// </summary>
        public UsuariosServices(HttpClient httpClient, bool urlSfe = false)
        {
            // Inicializamos el cliente Http
            WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            InicioUrl = "api/Usuarios/";
        }

        public ResultadoDto Get(int pOpciones, bool pActivo, string pNombre = "")
        {
            try
            {
                var url = $"{InicioUrl}/{pOpciones}/{pActivo}/{pNombre}";
                // Resolves to the base Get(string), which returns the ResultadoDto envelope and
                // does not map a 404 to anything.
                return Get(url);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }

        }

        public UsuarioDto ObtenerUsuarioPorId(string pId)
        {
            // The id is appended directly, e.g. "7" gives "api/Usuarios/7". The reply is read as a
            // list and only its first item is kept.
            var url = InicioUrl + pId;
            var list = Get<UsuarioDto>(url);
            return list?.FirstOrDefault();
        }

        public List<UsuarioBusquedaDto> ObtenerBusqueda(bool pActivo, string pNombre = "")
        {
            var url = $"{InicioUrl}Busqueda/{pActivo}/{pNombre}";
            // Null means an empty body and an empty list means a 404, as in the base Get<TEntity>.
            var list = Get<UsuarioBusquedaDto>(url);
            return list;
        }

        public List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo ,string pNombre)
        {
            var url = $"{InicioUrl}AyudaBusqueda/{pActivo}/{pNombre}";
            var list = Get<AyudaBusquedaDto>(url);
            return list;
        }

        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // For example, (1, true) gives "api/Usuarios/1/True/".
                var url = $"{InicioUrl}{pOpciones}/{pActivo}/{pBusqueda}";
                var resultado = await GetAsync(url);
                if (resultado == null) return null;

                return resultado;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }


        public ResultadoDto Insert(UsuarioDto pEntidad)
        {
            // Blocking POST of the user to "api/Usuarios/" through InsertEntidad.
            var resultado = InsertEntidad(pEntidad);
            return resultado;
        }

        public ResultadoDto Update(UsuarioDto pEntidad)
        {
            var resultado = UpdateEntidad(pEntidad);
            return resultado;
        }


        public async Task<ResultadoDto> InsertAsync(UsuarioDto pEntidad, int pOpciones)
        {
            try
            {
                var url = InicioUrl ?? "";
                // Invocamos al recurso
                var resultado = await PostAsync(url, pEntidad);
                return resultado;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        public async Task<ResultadoDto> UpdateAsync(UsuarioDto pEntidad, int pOpciones)
        {
            try
            {
                var url = InicioUrl ?? "";
                // Invocamos al recurso
                var resultado = await PutAsync(url, pEntidad);
                return resultado;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        public async Task<ResultadoDto> UpdateUsuarioPerfilAsync(UsuarioDto pEntidad)
        {
            try
            {
                // Targets "api/Usuarios/UsuarioPerfil" with the whole UsuarioDto as the body.
                var url = InicioUrl+"UsuarioPerfil";
                // Invocamos al recurso
                var resultado = await PutAsync(url, pEntidad);
                return resultado;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }
    }
}
