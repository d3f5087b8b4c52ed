/*
 * Client calls for contingency records, sent under the same api/Sfe_FacturaStandard prefix as
 * Sfe_FacturaStandardServices. The subroutes ListaContingencia, DesactivaCAFC, Insert/Contingencia
 * and Update/Contingencia keep these calls apart from the invoice calls. All four methods are
 * async. The parameterless constructor assigns WebApi, and the HttpClient constructor assigns
 * WebApiAsync.
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Services.WebApi
{
    public class Sfe_FacturaStandardContingenciaServices : Services, ISfe_FacturaStandardContingenciaServices
    {
        #region CONSTRUCTORES
        public Sfe_FacturaStandardContingenciaServices()
        {
            WebApi = new ClienteWebApi();
            InicioUrl = "api/Sfe_FacturaStandard";
        }

        public Sfe_FacturaStandardContingenciaServices(HttpClient httpClient)
        {
            WebApiAsync = new ClienteWebApiAsync(httpClient, false);
            InicioUrl = "api/Sfe_FacturaStandard";
        }
        #endregion

        #region METODOS ASINCRONOS

        public async Task<ResultadoDto> GetAsync(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {

                // For example, (1, true, "") gives
                // api/Sfe_FacturaStandard/ListaContingencia/1/True/, where the empty search leaves
                // a trailing slash.
                var vUrl = $"{InicioUrl}/ListaContingencia/{pOpciones}/{pActivo}/{pBusqueda}";
                var vResult = await GetAsync(vUrl);
                return vResult;
            }
            catch (Exception ex)
            {
                // The failure is rethrown as a plain Exception with the original kept as
                // InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> Sfe_DesactivarCAFCAsync(ContingenciaDto pEntidad)
        {
            try
            {
                // Deactivation is a PUT carrying the whole ContingenciaDto as its body, not an id
                // in the URL.
                var vUrl = InicioUrl + "/DesactivaCAFC";
                var resultado = await PutAsync(vUrl, pEntidad);
                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertCAFCAsync(ContingenciaDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "/Insert/Contingencia";
                // Insert and update send the same ContingenciaDto type, so only the route and verb
                // separate them: POST here and PUT in UpdateCAFCAsync.
                var resultado = await PostAsync(vUrl, pEntidad);

                return resultado;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateCAFCAsync(ContingenciaDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "/Update/Contingencia";
                // Update uses its own Update/Contingencia path rather than the bare prefix.
                var resultado = await PutAsync(vUrl, pEntidad);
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
