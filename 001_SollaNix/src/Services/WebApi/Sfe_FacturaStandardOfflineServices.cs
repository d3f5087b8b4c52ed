/*
 * Client calls for offline invoices: listing them, posting invoice packages, and sending package,
 * state and modification data to fixed subroutes. The route prefix depends on the constructor. The
 * parameterless one pairs api/Sfe_FacturaStandardOffline with WebApi, while the HttpClient one
 * pairs api/Sfe_FacturaStandard with WebApiAsync, so the same method reaches a different server
 * path depending on how the instance was built. Every failure is rethrown as an Exception whose
 * InnerException holds the original.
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
    public class Sfe_FacturaStandardOfflineServices : Services, ISfe_FacturaStandardOfflineServices
    {
        public Sfe_FacturaStandardOfflineServices()
        {

            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sfe_FacturaStandardOffline";
        }

        /// <summary>
        /// This constructor sets the prefix api/Sfe_FacturaStandard, not the Offline prefix that
        /// the parameterless constructor uses.
        /// </summary>
        public Sfe_FacturaStandardOfflineServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/Sfe_FacturaStandard";
        }

        #region METODOS SINCRONOS

        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // There is no subroute here, unlike GetAsync's /ListaFacturaOffline; for example,
                // (1, true, "") gives {prefix}/1/True/.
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
                // For example, (1, true, "") gives {prefix}/ListaFacturaOffline/1/True/.
                var vUrl = $"{InicioUrl}/ListaFacturaOffline/{pOpciones}/{pActivo}/{pBusqueda}";
                var vRes = await GetAsync(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertFacturasOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones)
        {
            try
            {
                // The whole package entity is the POST body, and the route is fixed.
                var vUrl = InicioUrl + "/Insert/FacturaOffline";
                var resultado = await PostAsync(vUrl, pEntidad);

                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto UpdateFacturasOffline(Sfe_EntidadEnvioPaqueteDto pEntidad)
        {
            try
            {
                // This sync variant sends a POST to FacturaOfflineCodigoEnvio, whereas
                // UpdateFacturasOfflineAsync sends a PUT to that route when pOpciones is 2.
                var vUrl = InicioUrl + "/FacturaOfflineCodigoEnvio";
                var vRes = Post(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateFacturasOfflineAsync(Sfe_EntidadEnvioPaqueteDto pEntidad, int pOpciones)
        {
            try
            {
                // pOpciones picks the route: 2 gives {prefix}/FacturaOfflineCodigoEnvio and 3
                // gives {prefix}/FacturaOfflineVerificaEnvio. Any other value leaves vUrl empty,
                // and the PUT is still sent with it.
                var vUrl = "";
                if (pOpciones == 2)
                    vUrl = InicioUrl + "/FacturaOfflineCodigoEnvio";
                if (pOpciones == 3)
                    vUrl = InicioUrl + "/FacturaOfflineVerificaEnvio";
                var vRes = await PutAsync(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateFacturasOfflineEstadoAsync(
            Sfe_FacturaEmitidaDto pEntidad)
        {
            try
            {
                var vUrl = "";
                // Unlike the package methods, this one takes a Sfe_FacturaEmitidaDto and PUTs it
                // to the fixed FacturaOfflineEstado route.
                vUrl = InicioUrl + "/FacturaOfflineEstado";
                var vRes = await PutAsync(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertFacturaOnlineModifOfflineAsync(FacturaListaModifOfflineDto pEntidad)
        {
            try
            {
                var vUrl = "";
                // FacturaListaModifOfflineDto is POSTed here. The related call at
                // FacturaOnlineModifOfflineXML uses PUT with a different body type.
                vUrl = InicioUrl + "/Insert/FacturaOnlineModifOffline";
                var vRes = await PostAsync(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateFacturaOnlineModifOfflineAsync(Sfe_FacturaModificaOnlineOffline pEntidad)
        {
            try
            {
                var vUrl = "";
                // The body type here is Sfe_FacturaModificaOnlineOffline, not the list DTO that
                // InsertFacturaOnlineModifOfflineAsync posts.
                vUrl = InicioUrl + "/FacturaOnlineModifOfflineXML";
                var vRes = await PutAsync(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion
    }
}
