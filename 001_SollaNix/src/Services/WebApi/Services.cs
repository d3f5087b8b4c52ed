/*
 * Shared base for the WebApi service classes; it turns HTTP calls into typed results by
 * deserializing JSON with Newtonsoft. There are two parallel sets of helpers: blocking ones that
 * go through WebApi and async ones that go through WebApiAsync. A derived class's constructor
 * assigns only one of the two clients, so a subclass instance can use only the matching set. Most
 * helpers first call AsignarToken, which copies the session token from FMain into Token and, when
 * present, into WebApiAsync. An empty body returns null; some helpers map an error message
 * containing "(404)" to an empty list or null. Any other failure is rethrown as a plain Exception
 * that wraps the original.
 */
using System;
using System.Collections.Generic;
using Herramientas;
using SollaNix.Herramientas;
using Newtonsoft.Json;
using System.Threading.Tasks;
using static SollaNix.Formularios.Principal;
using Models;
using SollaNix.Services.Interfaces;

namespace SollaNix.Services.WebApi
{
    public abstract class Services : IServices
    {
        /// <summary>
        /// Blocking client, assigned by the parameterless constructors of the derived classes; the
        /// non-async helpers dereference it.
        /// </summary>
        public ClienteWebApi WebApi;

        /// <summary>
        /// Async client, assigned by the HttpClient constructors of the derived classes; the Async
        /// helpers and AsignarToken use it.
        /// </summary>
        public ClienteWebApiAsync WebApiAsync;

        /// <summary>
        /// Rewritten by AsignarToken before most calls, so a value set from outside is replaced.
        /// PostList, Post&lt;TEntity,TResult&gt; and Post&lt;TResult&gt; skip AsignarToken and send
        /// whatever value is already stored here.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Base route that derived classes set in their constructors; InsertEntidad and
        /// UpdateEntidad send to it unchanged.
        /// </summary>
        public string InicioUrl { get; set; }

        public string InicioUrlSfe { get; set; }

        public int TimeOut { get; set; }

        #region Metodos con Newton

        /// <summary>
        /// Returns null for a null or empty body, and an empty list when the error message contains
        /// "(404)". Callers can therefore tell "no content" (null) apart from "not found" (empty
        /// list).
        /// </summary>
        protected List<TEntity> Get<TEntity>(string pUrl)
        {
            try
            {
                // Asignamos el token a la api
                AsignarToken(false);

                var resultado = WebApi.Get(pUrl, Token);
                if (resultado == null || resultado == "")
                    return null;

                var result = JsonConvert.DeserializeObject<List<TEntity>>(resultado);
                return result;
            }
            catch (Exception e)
            {
                // The check matches on the message text, so it depends on the wording of the
                // exception that WebApi.Get raises.
                if (e.Message.Contains("(404)"))
                {
                    var lista = new List<TEntity>();
                    return lista;
                }
                else throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Unlike the list overload, a 404 here is not treated specially; it surfaces as a wrapped
        /// Exception.
        /// </summary>
        protected ResultadoDto Get(string pUrl)
        {
            try
            {
                // Asignamos el token a la api
                AsignarToken(false);

                var resultado = WebApi.Get(pUrl, Token);
                if (resultado == null || resultado == "")
                    return null;

                var result = JsonConvert.DeserializeObject<ResultadoDto>(resultado);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Invocador de métodos Post del api
        /// </summary>
        protected ResultadoDto Post<TEntity>(string pUrl, TEntity pEntidad)
        {
            try
            {
                // Asignamos el token a la api
                AsignarToken(false);
                // Invocamos al metodo

                var resultado = WebApi.Post(pUrl, pEntidad, Token);
                // A null or empty body gives null, and so does a 404 in the catch below, so
                // callers cannot tell the two cases apart.
                if (resultado == null || resultado == "")
                    return null;

                var result = JsonConvert.DeserializeObject<ResultadoDto>(resultado);
                return result;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("(404)"))
                {
                    return null;
                }
                else throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Does not call AsignarToken and has no empty-body check; the raw body goes straight to
        /// the deserializer.
        /// </summary>
        protected List<TResult> PostList<Tentity,TResult>(string pUrl, Tentity pEntidad)
        {
            try
            {
                // Invocamos al metodo

                var resultado = WebApi.Post(pUrl, pEntidad, Token);
                var result = JsonConvert.DeserializeObject<List<TResult>>(resultado);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }
        /// <summary>
        /// Like PostList but deserializes into a single TResult; it also sends the current Token
        /// without refreshing it.
        /// </summary>
        protected TResult Post<TEntity,TResult>(string pUrl, TEntity pEntidad)
        {
            try
            {
                // Invocamos al metodo

                var resultado = WebApi.Post(pUrl, pEntidad, Token);
                var result = JsonConvert.DeserializeObject<TResult>(resultado);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        protected ResultadoDto Put<TEntity>(string pUrl, TEntity pEntidad)
        {
            try
            {
                // Asignamos el token a la api
                AsignarToken(false);
                // Invocamos al metodo

                var resultado = WebApi.Put(pUrl, pEntidad, Token);
                // Same null rules as Post<TEntity>: an empty body or a 404 both return null.
                if (resultado == null || resultado == "")
                    return null;

                var result = JsonConvert.DeserializeObject<ResultadoDto>(resultado);
                return result;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("(404)"))
                {
                    return null;
                }
                else throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Posts an empty string as the body, for endpoints that take everything from the URL.
        /// </summary>
        protected TResult Post<TResult>(string pUrl)
        {
            try
            {
                // Invocamos al metodo

                var resultado = WebApi.Post(pUrl, "", Token);
                var result = JsonConvert.DeserializeObject<TResult>(resultado);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        protected ResultadoDto InsertEntidad<TEntity>(TEntity pEntidad)
        {
            try
            {
                // Goes through Post<TEntity>, so the token is refreshed and a 404 comes back as
                // null instead of an exception.
                var result = Post(InicioUrl, pEntidad);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        protected ResultadoDto UpdateEntidad<TEntity>(TEntity pEntidad)
        {
            try
            {
                // Goes through Put<TEntity> against the same base route; the entity itself must
                // identify the record being updated.
                var result = Put(InicioUrl, pEntidad);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }



        #endregion

        #region HttpClient
        /// <summary>
        /// When webApiSfe is false, a blank or whitespace FMain.Token becomes null, so no empty
        /// token is stored. When it is true, FMain.TokenSfe is copied as is. WebApiAsync is updated
        /// only if it exists, which keeps blocking-only instances working.
        /// </summary>
        private void AsignarToken(bool webApiSfe = false)
        {
            if (!webApiSfe)
            {
                Token = string.IsNullOrWhiteSpace(FMain.Token) ? null : FMain.Token;
                if (WebApiAsync != null)
                    WebApiAsync.Token = string.IsNullOrWhiteSpace(FMain.Token) ? null : FMain.Token;
            }
            else
            {
                Token = FMain.TokenSfe;
                if (WebApiAsync != null)
                    WebApiAsync.Token = FMain.TokenSfe;
            }
        }
        /// <summary>
        /// Async twin of Get&lt;TEntity&gt;: an empty body gives null and a "(404)" message gives
        /// an empty list. webApiSfe chooses both the token and the flag passed on to
        /// WebApiAsync.Get.
        /// </summary>
        protected async Task<List<TEntity>> GetAsync<TEntity>(string pUrl, bool webApiSfe = false)
        {
            try
            {
                AsignarToken(webApiSfe);
                // Invocamos al recurso
                var resultado = await WebApiAsync.Get(pUrl, webApiSfe);
                if (resultado == null || resultado == "") return null;
                // Convertimos el resultado
                var userResult = JsonConvert.DeserializeObject<List<TEntity>>(resultado);
                return userResult;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("(404)"))
                {
                    var lista = new List<TEntity>();
                    return lista;
                }
                else throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the whole ResultadoDto envelope; derived classes return it as is or deserialize
        /// its Data themselves.
        /// </summary>
        protected async Task<ResultadoDto> GetAsync(string pUrl, bool webApiSfe = false)
        {
            try
            {
                AsignarToken(webApiSfe);
                // Invocamos al recurso
                var resultado = await WebApiAsync.Get(pUrl, webApiSfe);
                if (resultado == null || resultado == "")
                    return null;
                // Convertimos el resultado
                var userResult = JsonConvert.DeserializeObject<ResultadoDto>(resultado);
                return userResult;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Invocador de métodos Post del api
        /// </summary>
        protected async Task<ResultadoDto> PostAsync<TEntity>(string pUrl, TEntity pEntidad, bool webApiSfe = false)
        {
            try
            {
                // The token must be assigned before the request, because WebApiAsync reads its own
                // Token property, not a parameter.
                AsignarToken(webApiSfe);
                // Invocamos al recurso
                var resultado = await WebApiAsync.Post(pUrl, pEntidad, webApiSfe);
                if (resultado == null || resultado == "") return null;

                var userResult = JsonConvert.DeserializeObject<ResultadoDto>(resultado);
                return userResult;

            }
            catch (Exception e)
            {
                // A 404 becomes null, the same value returned for an empty body.
                if (e.Message.Contains("(404)"))
                {
                    return null;
                }
                else
                    throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Async list variant; unlike the blocking PostList it refreshes the token and returns null
        /// for an empty body.
        /// </summary>
        protected async Task<List<TResult>> PostListAsync< Tentity, TResult>(string pUrl, Tentity pEntidad, bool webApiSfe = false)
        {
            try
            {
                AsignarToken(webApiSfe);
                // Invocamos al recurso
                var resultado = await WebApiAsync.Post(pUrl, pEntidad, webApiSfe);
                if (resultado == null || resultado == "")
                    return null;

                var userResult = JsonConvert.DeserializeObject<List<TResult>>(resultado);
                return userResult;

            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        protected async Task<TResult> PostAsync<TEntity, TResult>(string pUrl, TEntity pEntidad, bool webApiSfe = false)
        {
            try
            {
                AsignarToken(webApiSfe);
                // Invocamos al recurso
                var resultado = await WebApiAsync.Post(pUrl, pEntidad, webApiSfe);
                // No empty-body check here; the raw body is deserialized straight into TResult.
                var userResult = JsonConvert.DeserializeObject<TResult>(resultado);
                return userResult;

            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        protected async Task<ResultadoDto> PutAsync<TEntity>(string pUrl, TEntity pEntidad, bool webApiSfe = false)
        {
            try
            {
                AsignarToken(webApiSfe);
                // Invocamos al recurso
                var resultado = await WebApiAsync.Put(pUrl, pEntidad, webApiSfe);
                if (resultado == null || resultado == "")
                    return null;

                var userResult = JsonConvert.DeserializeObject<ResultadoDto>(resultado);
                return userResult;
            }
            catch (Exception e)
            {
                // A 404 returns null. Every other error falls through to the wrapped rethrow
                // below.
                if (e.Message.Contains("(404)"))
                {
                    return null;
                }

                throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Posts an empty string as the body. The target type is known only to the caller, so no
        /// envelope is assumed.
        /// </summary>
        protected async Task<TResult> PostAsync<TResult>(string pUrl, bool webApiSfe = false)
        {
            try
            {
                AsignarToken(webApiSfe);
                // Invocamos al recurso
                var resultado = await WebApiAsync.Post(pUrl, "", webApiSfe);
                var userResult = JsonConvert.DeserializeObject<TResult>(resultado);
                return userResult;

            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }
        #endregion
    }
}
