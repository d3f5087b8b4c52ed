/*
 * Base class for services that talk to a second API through ClienteWebApiSfe. It has only blocking
 * helpers, and each one deserializes JSON with Newtonsoft. Get, Post, Put, InsertEntidad and
 * UpdateEntidad refresh Token through AsignarToken before the call. PostList,
 * Post<TEntity,TResult>, Post<TResult> and PostCuf send the stored Token as it is. An empty body
 * returns null, and a message containing "(404)" returns an empty list or null depending on the
 * helper; other errors are rethrown as a plain Exception wrapping the original.
 */
using System;
using System.Collections.Generic;
using SollaNix.Herramientas;
using Newtonsoft.Json;
using static SollaNix.Formularios.Principal;
using Models;
using SollaNix.Services.Interfaces;

namespace SollaNix.Services.WebApi
{
    public abstract class ServicesSfe : IServices
    {
        /// <summary>
        /// Single client for every helper here; a derived class must assign it before any call.
        /// </summary>
        public ClienteWebApiSfe WebApi;

        /// <summary>
        /// Set by AsignarToken; the helpers that skip AsignarToken send whatever value was stored
        /// last.
        /// </summary>
        public string Token { get; set; }

        public string InicioUrl { get; set; }

        public int TimeOut { get; set; }

        #region Metodos con Newton

        /// <summary>
        /// Returns null for an empty body and an empty list when the error message contains
        /// "(404)".
        /// </summary>
        protected List<TEntity> Get<TEntity>(string pUrl)
        {
            try
            {
                // Asignamos el token a la api
                AsignarToken();

                var resultado = WebApi.Get(pUrl, Token);
                if (resultado == null || resultado == "")
                    return null;

                var result = JsonConvert.DeserializeObject<List<TEntity>>(resultado);
                return result;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("(404)"))
                {
                    var lista = new List<TEntity>();
                    return lista;
                }
                else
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
                AsignarToken();
                // Invocamos al metodo

                var resultado = WebApi.Post(pUrl, pEntidad, Token);
                // An empty body and a 404 (handled below) both return null.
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
        /// Sends the stored Token without refreshing it and has no empty-body check before
        /// deserializing.
        /// </summary>
        protected List<TResult> PostList<Tentity, TResult>(string pUrl, Tentity pEntidad)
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
        /// Single-object variant of PostList, with the same token and empty-body behaviour.
        /// </summary>
        protected TResult Post<TEntity, TResult>(string pUrl, TEntity pEntidad)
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


        /// <summary>
        /// Returns the raw response string without deserializing it, so the caller parses the CUF
        /// response.
        /// </summary>
        protected string PostCuf(string pUrl, CufRequestDto pEntidad)
        {
            try
            {
                // Invocamos al metodo

                var resultado = WebApi.Post(pUrl, pEntidad, Token);
                return resultado;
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
                AsignarToken();
                // Invocamos al metodo

                var resultado = WebApi.Put(pUrl, pEntidad, Token);
                // An empty body or a 404 returns null; other errors are wrapped and rethrown.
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
        /// Posts an empty string as the body and deserializes the reply into TResult.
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
                // Posts the entity to InicioUrl through Post<TEntity>, so the token is refreshed
                // and a 404 returns null.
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
                // Sends a PUT to InicioUrl through Put<TEntity>, with the same null rules.
                var result = Put(InicioUrl, pEntidad);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e);
            }
        }

        
        #endregion

        #region Metodos privados

        /// <summary>
        /// Asigna el token de la sesión a la api
        /// </summary>
        private void AsignarToken()
        {
            // Token becomes null when FMain.Token is blank or whitespace; otherwise it takes
            // FMain.TokenSfe.
            Token = string.IsNullOrWhiteSpace(FMain.Token) ? null : FMain.TokenSfe;
        }
        #endregion
    }
}
