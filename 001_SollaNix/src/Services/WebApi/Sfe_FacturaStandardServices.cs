/*
 * Client calls for standard invoices under api/Sfe_FacturaStandard: listing, inserting an invoice,
 * recording an emitted invoice from a VentaDto, and annulling one. Insert and InsertAsync take any
 * payload type and pick the subroute from pTipoEmpresa. The parameterless constructor sets WebApi,
 * and the HttpClient one sets WebApiAsync. Every method except InsertAsync awaits or runs its call
 * inside a try, so any failure comes back as an Exception wrapping the original.
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class Sfe_FacturaStandardServices : Services, ISfe_FacturaStandardServices
    {
        public Sfe_FacturaStandardServices()
        {

            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sfe_FacturaStandard";
        }

        public Sfe_FacturaStandardServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/Sfe_FacturaStandard";
        }

        #region METODOS SINCRONOS

        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // For example, (1, false, "") gives api/Sfe_FacturaStandard/1/False/.
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                var vRes = Get(vUrl);
                return vRes;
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

                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                var vRes = await GetAsync(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5)
        {
            try
            {
                var vUrl = "";
                // pTipoEmpresa picks the route: 1 gives {prefix}/InsertComercial and the default 5
                // gives {prefix}/Insert. Any other value leaves vUrl empty, and Post is still
                // called with it.
                switch (pTipoEmpresa)
                {
                    case 1://EmpresaComercial:
                        vUrl = InicioUrl + "/InsertComercial";
                        break;
                    case 5://EmpresaHotel:
                        vUrl = InicioUrl + "/Insert";
                        break;
                }
                
                // TEntity is left open, so any payload can be posted; its shape has to match what
                // the chosen route expects.
                var vRes = Post(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto InsertFacturasEmitidas(VentaDto pEntidad)
        {
            try
            {
                // An emitted invoice is posted as a VentaDto to its own Insert/FacturaEmitida
                // route, separate from Insert.
                var vUrl = InicioUrl + "/Insert/FacturaEmitida";
                var vRes = Post(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        public ResultadoDto Sfe_AnularFactura(AnularFacturaDto pEntidad)
        {
            try
            {
                // Annulment goes out as a POST, not a PUT, carrying the AnularFacturaDto body.
                var vUrl = InicioUrl + "/AnularFacturaElectronica";
                var vRes = Post(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion

        #region METODOS ASYNCRONOS

        /// <summary>
        /// This method is not async: the Task from PostAsync is returned without awaiting. The
        /// catch therefore sees only exceptions thrown before that Task is returned, and a request
        /// that faults later reaches the caller's await unwrapped, unlike the other Async methods
        /// here.
        /// </summary>
        public Task<ResultadoDto> InsertAsync<TEntity>(TEntity pEntidad, byte pTipoEmpresa = 5)
        {
            try
            {
                var vUrl = "";
                // Same route choice as Insert: 1 gives InsertComercial, 5 gives Insert, and
                // anything else gives an empty URL.
                switch(pTipoEmpresa)
                {
                    case 1://EmpresaComercial:
                        vUrl = InicioUrl + "/InsertComercial";
                        break;
                    case 5://EmpresaHotel:
                        vUrl = InicioUrl + "/Insert";
                        break;
                }
                var resultado = PostAsync(vUrl, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertFacturasEmitidasAsync(VentaDto pEntidad)
        {
            try
            {
                 var vUrl = InicioUrl + "/Insert/FacturaEmitida";
                // Same route and body as InsertFacturasEmitidas, with the await placing failures
                // inside the try.
                var resultado = await PostAsync(vUrl, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        public async Task<ResultadoDto> Sfe_AnularFacturaAsync(AnularFacturaDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "/AnularFacturaElectronica";
                // Same POST to AnularFacturaElectronica as the sync Sfe_AnularFactura.
                var resultado = await PostAsync(vUrl, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion
    }
}
