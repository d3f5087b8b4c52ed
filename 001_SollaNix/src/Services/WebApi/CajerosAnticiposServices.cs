/*
 * Wraps the endpoints under api/CajerosAnticipos as synchronous calls. The constructor sets the
 * route prefix and a ClienteWebApi, and each method builds its URL from that prefix. It then hands
 * the URL, plus any body, to the Get, Post or Put helper inherited from Services.
 */
using SollaNix.Herramientas;
using SollaNix.Services.Interfaces;
using Models;
using Newtonsoft.Json;
using System;

namespace SollaNix.Services.WebApi
{
    public class CajerosAnticiposServices : Services, ICajerosAnticiposServices
    {
        public CajerosAnticiposServices()
        {

            WebApi = new ClienteWebApi();
            InicioUrl = "api/CajerosAnticipos";
        }

        public ResultadoDto Get(int pOpciones, bool pActivo, string pBusqueda = "")
        {
            try
            {
                // Booleans interpolate as True or False, and an empty pBusqueda leaves a trailing
                // slash; for example, (2, true, "") gives api/CajerosAnticipos/2/True/.
                var vUrl = $"{InicioUrl}/{pOpciones}/{pActivo}/{pBusqueda}";
                var vRes = Get(vUrl);
                return vRes;
            }
            catch (Exception ex)
            {
                // The original exception becomes InnerException under a plain Exception with the
                // same message, so a caller catching a specific type has to look inside.
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Insert(CajeroAnticipoDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                var vRes = Post<CajeroAnticipoDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public ResultadoDto Update(CajeroAnticipoDto pEntidad)
        {
            try
            {
                var vUrl = InicioUrl + "";
                // Update targets the same URL as Insert; only the PUT verb, against Insert's POST,
                // tells the two calls apart.
                var vRes = Put<CajeroAnticipoDto>(vUrl, pEntidad);
                return vRes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        

    }
}
