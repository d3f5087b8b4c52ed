/*
 * Fetches the child menu options of a parent code from the web API. It builds a route from a fixed
 * prefix plus the parent code and gets the raw response text, sending the inherited Token. It then
 * unwraps the result envelope and deserializes its Data string into a list of menu options.
 */
using SollaNix.Services.Interfaces;
using SollaNix.Herramientas;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Models;

namespace SollaNix.Services.WebApi
{
    /// <summary>
    /// Servicios aplicados al árbol de opciones.
    /// </summary>
    public class ArbolOpcionesServices : Services, IArbolOpcionesServices
    {
        private string _InicioUrl;
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="ArbolOpcionesServices" /> clase.
        /// </summary>
        public ArbolOpcionesServices()
        {
            this.WebApi = new ClienteWebApi();
            _InicioUrl = "api/ArbolOpciones/";            
        }

        public void Dispose()
        {
            this.WebApi.Dispose();
        }

        public List<MenuOpcionesDto> OpcionesCodigoPadre(string pCodigoPadre)
        {
            try
            {
                // For pCodigoPadre "05" the route is "api/ArbolOpciones/05", because the prefix's
                // trailing slash supplies the separator.
                string ruta = _InicioUrl + pCodigoPadre;
                string resultadoWebApi = this.WebApi.Get(ruta, Token);
                if (resultadoWebApi == null)
                {
                    return null;
                }

                ResultadoDto resultado = JsonConvert.DeserializeObject<ResultadoDto>(resultadoWebApi);
                // An empty Data string yields null rather than an empty list, so callers must
                // check for null.
                if (resultado.Data == "") return null;
                List<MenuOpcionesDto> lista = JsonConvert.DeserializeObject<List<MenuOpcionesDto>>(resultado.Data);

                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

    }
}
