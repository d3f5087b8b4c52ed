/*
 * Typed client for the branches endpoints, built on Services. It offers blocking lookups and
 * searches that deserialize lists directly. It also offers async versions that return the
 * ResultadoDto envelope or unpack its Data field. Which set works depends on the constructor used,
 * since each constructor assigns only one of the base clients. Inserts and updates send the
 * SucursalDto to the base route "api/Sucursales/".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static SollaNix.Formularios.Principal;
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;

namespace SollaNix.Services.WebApi
{
    public class SucursalesServices : Services, ISucursalesServices
    {
        /// <summary>
        /// Only WebApi is assigned here, so only the non-async members work on this instance.
        /// </summary>
        public SucursalesServices()
        {
            // Inicializamos el cliente Http
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sucursales/";
        }

        /// <summary>
        /// Only WebApiAsync is assigned here, so only the Async members work on this instance.
        /// </summary>
        public SucursalesServices(HttpClient httpClient, bool urlSfe = false)
        {
            // Inicializamos el cliente Http
            WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            InicioUrl = "api/Sucursales/";
        }

        public SucursalBusquedaDto SucursalBusquedaPorId(int pId)
        {
            // Uses the same Busqueda route as ObtenerBusqueda with the active flag fixed to false
            // and the id in the name slot, e.g. 5 gives "api/Sucursales/Busqueda/False/5".
            var url = $"{InicioUrl}Busqueda/false/{pId}";
            var list = Get<SucursalBusquedaDto>(url);
            // Get returns null for an empty body and an empty list on 404; both cases give null
            // here.
            return list?.FirstOrDefault();
        }

        public List<SucursalBusquedaDto> ObtenerBusqueda(bool pActivo, string pNombre = "")
        {
            var url = $"{InicioUrl}Busqueda/{pActivo}/{pNombre}";
            return Get<SucursalBusquedaDto>(url);
        }

        public List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre = "")
        {
            var url = $"{InicioUrl}AyudaBusqueda/Todos/{pActivo}/{pNombre}";
            return Get<AyudaBusquedaDto>(url);
        }

        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // For example, (3, true, "x") gives "api/Sucursales/3/True/x".
                var url = $"{InicioUrl}{pOpciones}/{pActivo}/{pBusqueda}";
                var res = await GetAsync(url);
                if (res == null) return null;

                return res;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        public async Task<SucursalBusquedaDto> SucursalBusquedaPorIdAsync(int pId)
        {
            try
            {
                var url = $"{InicioUrl}Busqueda/false/{pId}";
                // A 404 gives an empty list and FirstOrDefault turns it into null; an empty body
                // returns null above.
                var res = await GetAsync<SucursalBusquedaDto>(url);
                if (res == null) return null;

                return res.FirstOrDefault();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        public async Task<List<SucursalBusquedaDto>> ObtenerBusquedaAsync(bool pActivo, string pNombre = "")
        {
            try
            {
                var url = $"{InicioUrl}Busqueda/{pActivo}/{pNombre}";
                var res = await GetAsync(url);
                if (res == null) return null;

                // The envelope's Data is itself JSON text and is deserialized a second time into
                // the list.
                var resultado = JsonConvert.DeserializeObject<List<SucursalBusquedaDto>>(res.Data);
                return resultado;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        public async Task<ResultadoDto> ObtenerAyudaBusquedaAsync(bool pActivo, string pNombre = "")
        {
            try
            {
                var url = $"{InicioUrl}AyudaBusqueda/Todos/{pActivo}/{pNombre}";
                var resultado = await GetAsync(url);
                if (resultado == null) return null;

                return resultado;
            }
            catch (Exception)
            {
                // A bare throw keeps the original exception type and stack, unlike the other
                // methods, which wrap it.
                throw;
            }
        }

        public ResultadoDto Insert(SucursalDto pEntidad)
        {
            // Blocking POST to "api/Sucursales/" through the base InsertEntidad.
            return InsertEntidad<SucursalDto>(pEntidad);
        }

        public ResultadoDto Update(SucursalDto pEntidad)
        {
            return UpdateEntidad<SucursalDto>(pEntidad);
        }

        public async Task<ResultadoDto> InsertAsync(SucursalDto pEntidad)
        {
            // A null InicioUrl becomes "", so an empty route is sent instead of null.
            var url = InicioUrl ?? "";
            var res = await PostAsync<SucursalDto>(url, pEntidad);
            return res;
        }

        public async Task<ResultadoDto> UpdateAsync(SucursalDto pEntidad)
        {
            var url = InicioUrl ?? "";
            // Sends a PUT; an empty body or a 404 returns null.
            var res = await PutAsync<SucursalDto>(url, pEntidad);
            return res;
        }
    }
}
