/*
 * Looks up, lists and saves countries through the "api/Paises/" web API using sync calls only,
 * since its sole constructor assigns WebApi. Reads go through the inherited Get<T>, which returns
 * a typed list. Saves pass just the entity to the inherited InsertEntidad and UpdateEntidad, with
 * no route supplied by this class.
 */
using SollaNix.Services.Interfaces;
using SollaNix.Herramientas;
using Models;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;


namespace SollaNix.Services.WebApi
{
    public class PaisesServices : Services, IPaisesServices
    { 
        public PaisesServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/Paises/";

        }

        public PaisDto ObetenerDatosPais(string pPaisId)
        {
            string rutaWebApi = this.InicioUrl + pPaisId;
            // Takes the first country in the list, or null when the list is empty; for example, id
            // "10" is requested at "api/Paises/10".
            PaisDto resultado = this.Get<PaisDto>(rutaWebApi).FirstOrDefault();
            return resultado;
        }

        public List<PaisDto> ObetenerDatosPaises(bool pActivo, string pNombre = "")
        {
            string rutaWebApi = String.Format("{0}Todos/{1}/{2}", this.InicioUrl, pActivo, pNombre);
            return this.Get<PaisDto>(rutaWebApi);
        }

        public List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre = "")
        {
            string rutaWebApi = String.Format("{0}AyudaBusqueda/{1}/{2}", this.InicioUrl, pActivo, pNombre);
            return this.Get<AyudaBusquedaDto>(rutaWebApi);
        }

        public ResultadoDto Insert(PaisDto pEntidad)
        {
            return this.InsertEntidad(pEntidad);
        }
        public ResultadoDto Update(PaisDto pEntidad)
        {
            return this.UpdateEntidad(pEntidad);
        }
    }
}
