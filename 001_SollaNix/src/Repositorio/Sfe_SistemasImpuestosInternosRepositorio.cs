/*
 * Loads one system record from the internal-taxes systems service, in either a blocking or an
 * async form. Both methods send selector 2, with pActivo fixed to false and the byte id as text.
 * When Success is 0, they return the first entry of the JSON list in Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;

namespace SollaNix.Repositorio
{
    public class Sfe_SistemasImpuestosInternosRepositorio : ISfe_SistemasImpuestosInternosRepositorio
    {
        private ISfe_SistemasImpuestosInternosServices _Sfe_SistemasImpuestosInternosServices;

        /// <summary>
        /// Passes the HttpClient to the service together with false. The parameterless constructor
        /// below leaves setup to the service's own default constructor.
        /// </summary>
        public Sfe_SistemasImpuestosInternosRepositorio(HttpClient httpClient)
        {
            _Sfe_SistemasImpuestosInternosServices = new Sfe_SistemasImpuestosInternosServices(httpClient, false);
        }

        public Sfe_SistemasImpuestosInternosRepositorio()
        {
            _Sfe_SistemasImpuestosInternosServices = new Sfe_SistemasImpuestosInternosServices();
        }

        public SistemasImpuestosInternosDto ObtenerDatosSistemaSfe(byte pId, bool pTrycatchActivo = false)
        {
            try
            {
                var response = _Sfe_SistemasImpuestosInternosServices.Consultas(2, false, pId.ToString());
                if (response.Success == 0)
                {
                    // First throws when the returned list is empty, and that error, like any
                    // other, leaves wrapped by the catch.
                    var res = JsonConvert.DeserializeObject<List<SistemasImpuestosInternosDto>>(response.Data).First();
                    return res;
                }
                // pTrycatchActivo defaults to false here, so by default a rejected query returns
                // null rather than throwing.
                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<SistemasImpuestosInternosDto> ObtenerDatosSistemaSfeAsync(byte pId, bool pTrycatchActivo = false)
        {
            try
            {
                AsignarValores();
                // A byte id such as 7 is sent as the string 7, so ids always lie in 0 to 255.
                var response = await _Sfe_SistemasImpuestosInternosServices.ConsultasAsync(2, false, pId.ToString());
                if (response.Success == 0)
                {
                    var data = JsonConvert.DeserializeObject<List<SistemasImpuestosInternosDto>>(response.Data).First();
                    return data;
                }
                if (pTrycatchActivo) throw new Exception(response.MensajeError);
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        private void AsignarValores()
        {

        }
    }
}
