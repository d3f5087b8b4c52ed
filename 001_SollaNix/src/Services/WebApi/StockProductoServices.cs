/*
 * Reads and saves stock products through the "api/StockProducto" web API. That prefix has no
 * trailing slash, so each route adds its own "/". Lookups by id keep the first item of the
 * inherited Get<T> list. Searches use the inherited string Get and deserialize the envelope's Data
 * text into search rows. Saves go through InsertEntidad and UpdateEntidad synchronously, or
 * through PostAsync and PutAsync on the bare prefix asynchronously.
 */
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

    /// <summary>
    /// Servicios aplicados al stock de productos.
    /// </summary>
    public class StockProductoServices : Services, IStockProductoServices
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="StockProductoServices" /> clase.
        /// </summary>
        public StockProductoServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/StockProducto";

        }

        public StockProductoServices(HttpClient httpClient)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            this.InicioUrl = "api/StockProducto";
        }

        /// <summary>
        /// Obtiene la entidad StockProductoDto por el ID
        /// </summary>
        /// <param name="pId">String con el dato ID</param>
        /// <returns></returns>
        public StockProductoDto ObtenerProductoPorId(string pId)
        {
            // Id "42" gives "api/StockProducto/42". A null list returns null, and an empty list
            // also returns null through FirstOrDefault.
            string ruta = this.InicioUrl + "/" + pId;
            List<StockProductoDto> lista = this.Get<StockProductoDto>(ruta);
            if (lista != null)
                return lista.FirstOrDefault();

            return null;
        }

        public List<ProductoBusquedaDto> ObtenerBusqueda(int pOpciones, bool pActivo, string pNombre = "")
        {
            // The search path carries the option, flag and name, so (1, true, "cafe") gives
            // "api/StockProducto/1/True/cafe".
            string rutaWebApi = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pNombre);
            // The string argument selects the inherited Get that returns a ResultadoDto, not an
            // overload of this class.
            ResultadoDto resultado = this.Get(rutaWebApi);
            if (resultado != null)
            {
                // Data holds the rows as JSON text, which is deserialized here into
                // ProductoBusquedaDto items. This method has no try/catch, so errors reach the
                // caller unwrapped.
                List<ProductoBusquedaDto> lista = JsonConvert.DeserializeObject<List<ProductoBusquedaDto>>(resultado.Data);
                return lista;
            }

            return null;
        }

        public async Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                string url = string.Format("{0}/{1}/{2}/{3}", this.InicioUrl, pOpciones, pActivo, pBusqueda);
                // This binds to the inherited GetAsync(string, bool), not to this overload,
                // because the first argument is a string.
                ResultadoDto res = await this.GetAsync(url, false);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Insert de Producto
        /// </summary>
        /// <param name="pEntidad">paso por parametro un Producto</param>
        /// <returns>devuelve el resultado para saber si se ejecuto con exito la funcionalidad.</returns>
        public ResultadoDto Insert(StockProductoDto pEntidad)
        {
            // Only the entity is passed, so the inherited InsertEntidad chooses the route and
            // verb.
            return this.InsertEntidad(pEntidad);
        }

        public ResultadoDto Update(StockProductoDto pEntidad)
        {
            return this.UpdateEntidad(pEntidad);
        }

        public async Task<ResultadoDto> InsertAsync(StockProductoDto pEntidad)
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

        public async Task<ResultadoDto> UpdateAsync(StockProductoDto pEntidad)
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
    }
}
