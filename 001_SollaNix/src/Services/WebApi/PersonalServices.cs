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

    public class PersonalServices : Services, IPersonalServices
    {
        public PersonalServices()
        {
            this.WebApi = new ClienteWebApi();
            this.InicioUrl = "api/Personal/";

        }

        public PersonalServices(HttpClient httpClient, bool urlSfe = false)
        {
            this.WebApiAsync = new ClienteWebApiAsync(httpClient, urlSfe);
            InicioUrl = "api/Personal/";
        }

        public PersonalDto ObtenerPersonalPorId(string pId)
        {
            string ruta = this.InicioUrl + pId;
            var personal = this.Get<PersonalDto>(ruta);

            // A null Get result yields no person, as in StockProductoServices.
            return personal == null ? null : personal.FirstOrDefault();
        }

        public List<AyudaBusquedaDto> ObtenerAyudaBusqueda(bool pActivo, string pNombre)
        {
            // pNombre has no default, and a null name formats as empty text, so (true, null) gives
            // "api/Personal/AyudaBusqueda/True/".
            string ruta = String.Format("{0}AyudaBusqueda/{1}/{2}", this.InicioUrl, pActivo, pNombre);
            var lista = this.Get<AyudaBusquedaDto>(ruta);
            return lista;
        }

        public List<AyudaBusquedaDto> ObtenerAyudaBusquedaNoSisitema(bool pActivo, string pNombre)
        {
            // Same shape on another route: (false, "lu") gives
            // "api/Personal/AyudaBusquedaNoSistema/False/lu".
            string ruta = String.Format("{0}AyudaBusquedaNoSistema/{1}/{2}", this.InicioUrl, pActivo, pNombre);
            var lista = this.Get<AyudaBusquedaDto>(ruta);
            return lista;
        }
        public List<PersonalNombreSucursalDto> ObtenerPersonalNombreSucursal(bool pActivo, string pNombre)
        {
            string rutaWebApi = String.Format("{0}TodosNombreSucursal/{1}/{2}", this.InicioUrl, pActivo, pNombre);
            var lista = this.Get<PersonalNombreSucursalDto>(rutaWebApi);
            return lista;
        }

        public ResultadoDto Insert(PersonalDto pEntidad)
        {
            return this.InsertEntidad(pEntidad);
        }
        public ResultadoDto Update(PersonalDto pEntidad)
        {
            return this.UpdateEntidad(pEntidad);
        }
    }
}
