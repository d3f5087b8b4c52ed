/*
 * Wraps the contingency service so that callers get ContingenciaDto values or the raw ResultadoDto
 * from it. Each method awaits the service and treats Success == 0 as success. On failure it throws
 * with MensajeError or returns null according to pTrycatchActivo, which defaults to true
 * throughout this class. Any exception is rewrapped in a new Exception that keeps the original as
 * its inner exception. The reading methods deserialize the JSON in Data, while the insert and
 * update methods return the ResultadoDto untouched.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio
{
    /// <summary>
    /// Repository for contingency authorization codes. Every constructor sets the web API
    /// service that all the methods shown here use.
    /// </summary>
    public class Sfe_FacturaStandardContingenciaRepositorio : ISfe_FacturaStandardContingenciaRepositorio
    {
        private ISfe_FacturaStandardContingenciaServices _Sfe_FacturaStandardContingenciaServices;
        /// <summary>
        /// These two services are set only by the constructor that takes a token.
        /// </summary>
        private IApiOperacionesServices _ApiOperacionesServices;
        private IApiFacturacionStandardServices _ApiFacturacionStandardServices;

        public Sfe_FacturaStandardContingenciaRepositorio()
        {
            _Sfe_FacturaStandardContingenciaServices = new Sfe_FacturaStandardContingenciaServices();
        }

        //usa servicios partiendo de la webapi
        public Sfe_FacturaStandardContingenciaRepositorio(HttpClient httpClient)
        {
            _Sfe_FacturaStandardContingenciaServices = new Sfe_FacturaStandardContingenciaServices(httpClient);
        }

        /// <summary>
        /// This overload also sets the contingency service from the given HttpClient.
        /// </summary>
        public Sfe_FacturaStandardContingenciaRepositorio(HttpClient httpClient, String pToken)
        {
            _Sfe_FacturaStandardContingenciaServices = new Sfe_FacturaStandardContingenciaServices(httpClient);
            _ApiOperacionesServices = new ApiOperacionesServices(httpClient);
            // Only ApiFacturacionStandardServices receives the token; the other two services get
            // just the HttpClient.
            _ApiFacturacionStandardServices = new ApiFacturacionStandardServices(httpClient, pToken);
        }


        //webapi aux
        public async Task<List<ContingenciaDto>> GetContingenciaAsync(int pSucursalId, bool pTrycatchActivo = true)
        {
            try
            {
                // The id becomes its decimal text (12 becomes "12") and is sent with selector 3
                // and the active flag fixed to true.
                var parametros = (pSucursalId).ToString().Trim();
                ResultadoDto res = await _Sfe_FacturaStandardContingenciaServices.GetAsync(3, true, parametros);

                if (res.Success == 0)
                {
                    // A success without Data returns null, as does a failure with pTrycatchActivo
                    // false, so a null result alone does not tell the caller which case occurred.
                    if (res.Data != null)
                    {
                        List<ContingenciaDto> data = JsonConvert.DeserializeObject<List<ContingenciaDto>>(res.Data);
                        return data;
                    }
                    else
                        return null;
                }
                else
                {
                    res.MensajeError = res.MensajeError;
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }//get


        //webapi

        public async Task<ContingenciaDto> Sfe_DesactivarCAFCAsync(ContingenciaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                ResultadoDto res = await _Sfe_FacturaStandardContingenciaServices.Sfe_DesactivarCAFCAsync(pEntidad);
                if (res.Success == 0)
                {
                    // Data is read as a list and only its first element is returned; an empty list
                    // gives null.
                    var data = JsonConvert.DeserializeObject<List<ContingenciaDto>>(res.Data);
                    return data.FirstOrDefault();
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> InsertCAFCAsync(ContingenciaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // On success the result is returned unchanged, so the caller reads any payload
                // from its Data.
                ResultadoDto res = await _Sfe_FacturaStandardContingenciaServices.InsertCAFCAsync(pEntidad);
                if (res.Success == 0)
                {
                    return res;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<ResultadoDto> UpdateCAFCAsync(ContingenciaDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {

                // Follows the same rule as InsertCAFCAsync: when Success is 0 the ResultadoDto
                // comes back unchanged.
                ResultadoDto res = await _Sfe_FacturaStandardContingenciaServices.UpdateCAFCAsync(pEntidad);
                if (res.Success == 0)
                {
                    return res;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(res.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }



    }//class
}//namespace
