using SollaNix.Services.Interfaces;
using SollaNix.Herramientas;
using Models;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{

    public class UnidadesServices : Services, IUnidadesServices
    {
        public UnidadesServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/Unidades/";

        }

        public UnidadesServices(HttpClient httpClient, bool urlSfe = false)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            this.InicioUrl = "api/Unidades/";

        }

        public UnidadBusquedaDto UnidadBusquedaPorId(int pId)
        {
            // pId 7 gives "api/Unidades/Busqueda/false/7". The active segment is lowercase because
            // it is literal text, not a formatted bool.
            string rutaWebApi = $"{this.InicioUrl}Busqueda/false/{pId}";
            // A null list gives null.
            UnidadBusquedaDto resultado = this.Get<UnidadBusquedaDto>(rutaWebApi)?.FirstOrDefault();
            return resultado;
        }

        public List<UnidadBusquedaDto> ObtenerBusqueda(bool pActivo, string pNombre = "")
        {
            // (true, "kg") gives "api/Unidades/Busqueda/True/kg", and an omitted name leaves a
            // trailing slash.
            string rutaWebApi = String.Format("{0}Busqueda/{1}/{2}", this.InicioUrl, pActivo, pNombre);
            return this.Get<UnidadBusquedaDto>(rutaWebApi);
        }

        public List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre = "")
        {
            string rutaWebApi = String.Format("{0}AyudaBusqueda/Todos/{1}/{2}", this.InicioUrl, pActivo, pNombre);
            return this.Get<AyudaBusquedaDto>(rutaWebApi);
        }

        public async Task<ResultadoDto> ConsultasAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // There is no slash between prefix and option because the prefix ends with one, so
                // (3, false, "") gives "api/Unidades/3/False/".
                string url = string.Format("{0}{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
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
        /// Obtiene la entidad Unidad
        /// </summary>
        /// <param name="pId">Entero con el dato ID</param>
        /// <returns></returns>
        public async Task<UnidadBusquedaDto> UnidadesBusquedaPorIdAsync(int pId)
        {
            try
            {
                string url = $"{this.InicioUrl}Busqueda/false/{pId}";
                // This is the same route as UnidadBusquedaPorId, fetched as a typed list rather
                // than as a ResultadoDto.
                List<UnidadBusquedaDto> res = await this.GetAsync<UnidadBusquedaDto>(url, false);

                // As in the sync UnidadBusquedaPorId, a null list is handled and gives null.
                if (res == null)
                {
                    return null;
                }

                return res.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene una lista de Unidades que hacen buscqueda similar al parametro de nombre
        /// </summary>
        /// <param name="pNombre">String con el nombre de la Unidad a buscar</param>
        /// <returns></returns>
        public async Task<List<UnidadBusquedaDto>> ObtenerBusquedaAsync(bool pActivo, string pNombre = "")
        {
            try
            {
                string url = String.Format("{0}Busqueda/{1}/{2}", this.InicioUrl, pActivo, pNombre);
                ResultadoDto res = await this.GetAsync(url, false);

                if (res == null)
                {
                    return null;
                }

                // Data is JSON text holding the rows, which is deserialized here into
                // UnidadBusquedaDto items.
                List<UnidadBusquedaDto> resultado = JsonConvert.DeserializeObject<List<UnidadBusquedaDto>>(res.Data);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> ObtenerAyudaBusquedaAsync(bool pActivo, string pNombre = "")
        {
            try
            {
                string url = String.Format("{0}AyudaBusqueda/Todos/{1}/{2}", this.InicioUrl, pActivo, pNombre);
                // Returns the envelope as received and leaves Data undeserialized, unlike
                // ObtenerBusquedaAsync.
                ResultadoDto resultado = await this.GetAsync(url, false);

                if (resultado == null)
                {
                    return null;
                }

                return resultado;
            }
            catch (Exception)
            {
                // throw; rethrows the original exception with its stack, unlike the other methods
                // here, which wrap it in a new Exception.
                throw;
            }
        }

        public ResultadoDto Insert(UnidadDto pEntidad)
        {
            // Only the entity is passed, so the inherited InsertEntidad decides the route and
            // verb.
            return this.InsertEntidad(pEntidad);
        }
        public ResultadoDto Update(UnidadDto pEntidad)
        {
            return this.UpdateEntidad(pEntidad);
        }

        // Crea Unidad
        public async Task<ResultadoDto> InsertAsync(UnidadDto pEntidad)
        {
            // There is no try/catch, so a failure from PostAsync reaches the caller with its own
            // type.
            string ruta = this.InicioUrl ?? "";
            ResultadoDto resultado = await this.PostAsync(ruta, pEntidad, false);
            return resultado;
        }

        // Actualiza Unidad
        public async Task<ResultadoDto> UpdateAsync(UnidadDto pEntidad)
        {
            string ruta = this.InicioUrl ?? "";
            ResultadoDto resultado = await this.PutAsync(ruta, pEntidad, false);
            return resultado;
        }
    }
}
