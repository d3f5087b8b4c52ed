/*
 * Wraps the CUIS data service and the API operations service so that callers get typed DTOs
 * instead of raw results. Each data method calls the service and treats Success == 0 as success.
 * On success it deserializes the JSON in Data into one Sfe_CuisDto or a list of them. On failure
 * it either returns null or throws with MensajeError, depending on pTrycatchActivo. The Api
 * methods instead read the transaccion flag of a CuisResponseDto and build the error text from its
 * message list. Each constructor sets only one of the two services, so an instance serves either
 * the data methods or the Api methods.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio
{
    public class Sfe_CuisRepositorio : ISfe_CuisRepositorio
    {
        /// <summary>
        /// Set by the parameterless and HttpClient constructors; every method outside the Api
        /// section calls through it.
        /// </summary>
        private ISfe_CuisServices _Sfe_CuisServices;
        /// <summary>
        /// Set only by the constructor that takes a token; ApiObtenerCuis and ApiObtenerCuisAsync
        /// call through it.
        /// </summary>
        private IApiOperacionesServices _ApiOperacionesServices;

        //CONSTRUCTORES

        //usa servicios partiendo de la webapi
        public Sfe_CuisRepositorio()
        {
            if (_Sfe_CuisServices == null)
                _Sfe_CuisServices = new Sfe_CuisServices();
        }

        /// <summary>
        /// Same as the parameterless constructor except that the supplied HttpClient is handed to
        /// the service.
        /// </summary>
        public Sfe_CuisRepositorio(HttpClient httpClient)
        {
            if (_Sfe_CuisServices == null)
                _Sfe_CuisServices = new Sfe_CuisServices(httpClient);
        }

        /// <summary>
        /// Sets only the API operations service and does not pass pToken on; the CUIS data service
        /// is left unset, so on such an instance only ApiObtenerCuis and ApiObtenerCuisAsync have a
        /// service to call.
        /// </summary>
        public Sfe_CuisRepositorio(HttpClient httpClient, String pToken)
        {

            _ApiOperacionesServices = new ApiOperacionesServices(httpClient);
        }


        public List<Sfe_CuisDto> ObtenerTodos(bool pTrycatchActivo = false)
        {
            try
            {
                // Query selector 1 with the active flag always true and no parameter, unlike
                // ObtenerPorSistemaId, which passes the caller's pActivo.
                ResultadoDto vResultado = _Sfe_CuisServices.Get(1, true);

                // A Success value of 0 is the success case; any other value goes to the failure
                // branch.
                if (vResultado.Success == 0)
                {
                    // Data holds JSON text; a malformed payload makes JsonConvert throw, and the
                    // catch below rewraps that exception.
                    List<Sfe_CuisDto> vDatosRepositorio = JsonConvert.DeserializeObject<List<Sfe_CuisDto>>(vResultado.Data);
                    return vDatosRepositorio;
                }
                else
                {
                    // pTrycatchActivo defaults to false in these data methods, so by default a
                    // failed call shows up only as a null return and callers must check for null.
                    if (pTrycatchActivo)
                        throw new Exception(vResultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                // Every exception is rewrapped with the same message and the original as
                // InnerException, including the one thrown just above. Callers therefore see a
                // plain Exception whatever failed.
                throw new Exception(ex.Message, ex);
            }

        }

        public List<Sfe_CuisDto> ObtenerPorSistemaId(Byte pSistemaId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                // Query selector 2 with the system id sent as text (pSistemaId 3 goes as "3");
                // ObtenerPorSistemaIdAsync uses the same selector.
                ResultadoDto vResultado = _Sfe_CuisServices.Get(2, pActivo, pSistemaId.ToString());

                if (vResultado.Success == 0)
                {
                    List<Sfe_CuisDto> vDatosRepositorio = JsonConvert.DeserializeObject<List<Sfe_CuisDto>>(vResultado.Data);
                    return vDatosRepositorio;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(vResultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        public List<Sfe_CuisDto> ObtenerPorCodigoCuis(string pCodigoCuis, bool pTrycatchActivo = false)
        {
            try
            {
                // Selector 3 with the active flag always false. ToString on a string returns the
                // string itself, and a null pCodigoCuis throws a NullReferenceException that the
                // catch rewraps.
                ResultadoDto vResultado = _Sfe_CuisServices.Get(3, false, pCodigoCuis.ToString());

                if (vResultado.Success == 0)
                {
                    List<Sfe_CuisDto> vDatosRepositorio = JsonConvert.DeserializeObject<List<Sfe_CuisDto>>(vResultado.Data);
                    return vDatosRepositorio;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(vResultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        public List<Sfe_CuisDto> ObtenerPorSucursalId(Int32 pSucursalId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                // Selector 4, shared with ObtenerPorSucursalIdAsync; pSucursalId is sent as its
                // decimal text, so 25 goes as "25".
                ResultadoDto vResultado = _Sfe_CuisServices.Get(4, pActivo, pSucursalId.ToString());

                if (vResultado.Success == 0)
                {
                    List<Sfe_CuisDto> vDatosRepositorio = JsonConvert.DeserializeObject<List<Sfe_CuisDto>>(vResultado.Data);
                    return vDatosRepositorio;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(vResultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        public Sfe_CuisDto Insert(Sfe_CuisDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto vResultado = _Sfe_CuisServices.Insert(pEntidad);

                if (vResultado.Success == 0)
                {
                    // Here Data is read as a single JSON object rather than a list, and the same
                    // holds for Update and DesactivaCuis.
                    Sfe_CuisDto vDatosRepositorio = JsonConvert.DeserializeObject<Sfe_CuisDto>(vResultado.Data);
                    return vDatosRepositorio;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(vResultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        public Sfe_CuisDto Update(Sfe_CuisDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto vResultado = _Sfe_CuisServices.Update(pEntidad);

                if (vResultado.Success == 0)
                {
                    Sfe_CuisDto vDatosRepositorio = JsonConvert.DeserializeObject<Sfe_CuisDto>(vResultado.Data);
                    return vDatosRepositorio;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(vResultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        public Sfe_CuisDto DesactivaCuis(bool pTrycatchActivo = false)
        {
            try
            {
                // The service call takes no arguments, so the caller has no way to choose which
                // record it acts on.
                ResultadoDto vResultado = _Sfe_CuisServices.DesactivaCuis();

                if (vResultado.Success == 0)
                {
                    Sfe_CuisDto vDatosRepositorio = JsonConvert.DeserializeObject<Sfe_CuisDto>(vResultado.Data);
                    return vDatosRepositorio;
                }
                else
                {
                    if (pTrycatchActivo)
                        throw new Exception(vResultado.MensajeError);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }

        public async Task<List<Sfe_CuisDto>> ObtenerPorSistemaIdAsync(Byte pSistemaId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                // Same flow as ObtenerPorSistemaId, but GetAsync is awaited; exceptions raised
                // during the await reach the same catch.
                ResultadoDto res = await _Sfe_CuisServices.GetAsync(2, pActivo, pSistemaId.ToString());
                if (res.Success == 0)
                {
                    List<Sfe_CuisDto> data = JsonConvert.DeserializeObject<List<Sfe_CuisDto>>(res.Data);
                    return data;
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

        public async Task<List<Sfe_CuisDto>> ObtenerPorSucursalIdAsync(Int32 pSucursalId, bool pActivo, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _Sfe_CuisServices.GetAsync(4, pActivo, pSucursalId.ToString());
                if (res.Success == 0)
                {
                    List<Sfe_CuisDto> data = JsonConvert.DeserializeObject<List<Sfe_CuisDto>>(res.Data);
                    return data;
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

        public async Task<Sfe_CuisDto> InsertAsync(Sfe_CuisDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _Sfe_CuisServices.InsertAsync(pEntidad);

                if (res.Success == 0)
                {
                    Sfe_CuisDto data = JsonConvert.DeserializeObject<Sfe_CuisDto>(res.Data);
                    return data;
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

        public async Task<Sfe_CuisDto> UpdateAsync(Sfe_CuisDto pEntidad, bool pTrycatchActivo = false)
        {
            try
            {
                ResultadoDto res = await _Sfe_CuisServices.UpdateAsync(pEntidad);
                if (res.Success == 0)
                {
                    Sfe_CuisDto data = JsonConvert.DeserializeObject<Sfe_CuisDto>(res.Data);
                    return data;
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


        //only api

        public CuisResponseDto ApiObtenerCuis(CuisRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // transaccion decides success here instead of a Success code, and this call needs
                // the service that only the token constructor sets.
                CuisResponseDto vResultado = _ApiOperacionesServices.SolicitudCuis(pEntidad);

                if (vResultado.transaccion)
                {
                    return vResultado;
                }
                else
                {
                    // pTrycatchActivo defaults to true in the Api methods, so a rejected request
                    // throws unless the caller passes false.
                    if (pTrycatchActivo)
                    {
                        // When no message list came back, the codigo field becomes the exception
                        // text instead.
                        if (vResultado.mensajesList != null)
                        {
                            var mensaje = vResultado.mensajesList;
                            string msgLError = "";
                            // Each description is followed by a newline, so descriptions "A" and
                            // "B" give "A\nB\n"; a non-null but empty list throws an exception
                            // with an empty message.
                            foreach (var item in mensaje)
                            {
                                msgLError += item.descripcion + "\n";
                            }
                            throw new Exception(msgLError);
                        }
                        else
                            throw new Exception(vResultado.codigo);

                    }
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

        }


        public async Task<CuisResponseDto> ApiObtenerCuisAsync(CuisRequestDto pEntidad, bool pTrycatchActivo = true)
        {
            try
            {
                // Unlike ApiObtenerCuis, this method can still accept a rejected response; see the
                // message scan below.
                CuisResponseDto response = await _ApiOperacionesServices.SolicitudCuisAsync(pEntidad);

                if (response.transaccion)
                {
                    return response;
                }
                else
                {
                    if (pTrycatchActivo)
                    {
                        if (response.mensajesList != null)
                        {
                            var mensaje = response.mensajesList;
                            string msgLError = "";
                            // Messages are scanned in order, and the first with codigo 980 sets
                            // transaccion and returns the response at once, dropping any
                            // descriptions gathered so far. Only when no message has that code is
                            // the joined text thrown. This check runs only when pTrycatchActivo is
                            // true; with it false, a response carrying 980 still returns null.
                            foreach (var item in mensaje)
                            {
                                if (item.codigo == 980)//Cuis vigente
                                {
                                    response.transaccion = true;
                                    return response;
                                }
                                else
                                    msgLError += item.descripcion + "\n";
                            }
                            throw new Exception(msgLError);
                        }
                        else
                            throw new Exception(response.codigo);
                    }

                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                // The exception thrown after the scan is wrapped once more, so its text stays in
                // Message and the first exception is kept in InnerException.
                throw new Exception(ex.Message, ex);
            }
        }




    }//class
}//namespace
