/*
 * Passes login and access queries to the login service. LoginUsuarioAsync returns the service
 * result as is, while AccesosUsuarioAsync deserializes the access list for one user code. Failures
 * throw the service message unless pTrycatchActivo is false.
 */
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.Interfaces;
using SollaNix.Services.WebApi;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SollaNix.Repositorio {
    public class LoginRepositorio : ILoginRepositorio {

        private ILoginServices _LoginServices;

        public LoginRepositorio (HttpClient httpClient = null) {
            _LoginServices = new LoginServices (httpClient, false);
        }

        public async Task<ResultadoDto> LoginUsuarioAsync (UsuarioLoginDto user, bool pTrycatchActivo = true) {

            try {
                ResultadoDto resultado = await _LoginServices.LoginUsuarioAsync (user);
                if (resultado.Success == 0) {
                    return resultado;
                }

                if (pTrycatchActivo) throw new Exception (resultado.MensajeError);
                // A failed login with pTrycatchActivo false returns the failed ResultadoDto rather
                // than null, so the caller can read Success and MensajeError itself.
                return resultado;
            } catch (Exception ex) {

                throw new Exception (ex.Message, ex);
            }
        }

        public async Task<List<AccesosUsuarioDto>> AccesosUsuarioAsync (string pCodUsuario, bool pTrycatchActivo = true) {

            try {
                // Option 3, with pActivo fixed to true and the user code as search text.
                ResultadoDto resultado = await _LoginServices.ConsultasAsync (3, true, pCodUsuario);
                if (resultado.Success == 0) {
                    List<AccesosUsuarioDto> data = JsonConvert.DeserializeObject<List<AccesosUsuarioDto>> (resultado.Data);
                    return data;
                }

                if (pTrycatchActivo) throw new Exception (resultado.MensajeError);
                return null;
            } catch (Exception ex) {
                throw new Exception (ex.Message, ex);
            }
        }
    }
}
