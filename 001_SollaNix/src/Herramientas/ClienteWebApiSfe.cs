/*
 * Sends synchronous JSON requests with HttpWebRequest to a base address given to the constructor
 * and returns the response body as a string. Post and Put serialize the object with Newtonsoft,
 * write its UTF-8 bytes, and return null when the server answers 204; Get returns the body as
 * read. The token is passed per call and placed as is in the Authorization header, so it must
 * already carry its scheme. Failures are rethrown wrapped with the same message, including error
 * statuses that GetResponse raises as WebException.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace SollaNix.Herramientas
{
    public class ClienteWebApiSfe
    {
        /// <summary>
        /// The route is appended directly, with no separator added, so either the base or the route
        /// must supply the slash between them.
        /// </summary>
        private string _webApiUriSfe;

        public ClienteWebApiSfe(string pDominioUrlSfe)
        {
            _webApiUriSfe = pDominioUrlSfe;
        }

        public string Post<T>(string pRuta, T objectRequest, string pToken = "")
        {
            string respuesta = string.Empty;
            try
            {
                var strRespuesta = string.Empty;
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(_webApiUriSfe + pRuta);
                var ascii = new UTF8Encoding();

                string strJSONObj = JsonConvert.SerializeObject(objectRequest);
                // ContentLength below must be the byte count, not the string length: "ñ" is one
                // character but two UTF-8 bytes.
                var postBytes = ascii.GetBytes(strJSONObj);

                httpWebRequest.Method = "POST";
                httpWebRequest.PreAuthenticate = true;
                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.ContentLength = postBytes.Length;
                // Post waits up to 30 seconds; Put and Get allow 5 seconds.
                httpWebRequest.Timeout = 30000;
                // Added even when pToken is empty, unlike Put, which skips the header in that
                // case.
                httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, pToken);

                Stream stream = httpWebRequest.GetRequestStream();
                stream.Write(postBytes, 0, postBytes.Length);

                // HttpWebRequest throws WebException for error statuses, so only success responses
                // reach the reading below.
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    strRespuesta = streamReader.ReadToEnd();
                }

                // The body is read before this check; for 204 the caller gets null rather than an
                // empty string.
                if (httpResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    return null;
                }
                respuesta = strRespuesta;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return respuesta;
        }

        public string Put<T>(string pRuta, T objectRequest, string pToken = "")
        {
            string respuesta = string.Empty;
            try
            {
                var strJSONObj = JsonConvert.SerializeObject(objectRequest);
                var httpWebRequest = (HttpWebRequest)WebRequest.CreateHttp(_webApiUriSfe + pRuta);
                var ascii = new UTF8Encoding();
                var postBytes = ascii.GetBytes(strJSONObj);

                httpWebRequest.Method = "PUT";
                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.ContentLength = postBytes.Length;
                httpWebRequest.Timeout = 5000;
                // Both PreAuthenticate and the header are set only when a token is given.
                if (!string.IsNullOrEmpty(pToken))
                {
                    httpWebRequest.PreAuthenticate = true;
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, pToken);
                }
                var stream = httpWebRequest.GetRequestStream();
                stream.Write(postBytes, 0, postBytes.Length);

                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                var bodyResponse = string.Empty;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    bodyResponse = streamReader.ReadToEnd();
                }

                if (httpResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    return null;
                }
                respuesta = bodyResponse;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return respuesta;
        }

        public string Get(string pRuta, string pToken = "")
        {
            string respuesta = string.Empty;
            try
            {
                var strUrlWebApi = _webApiUriSfe + pRuta;
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(strUrlWebApi);

                httpWebRequest.Method = "GET";
                httpWebRequest.PreAuthenticate = true;
                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.Timeout = 5000;
                // The header is always added, even with the default empty token.
                httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, pToken);

                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    respuesta = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
               throw new Exception(ex.Message, ex);
            }
            return respuesta;
        }

        /// <summary>
        /// Holds no resources to release, since each call creates its own request.
        /// </summary>
        public void Dispose()
        {
        }
    }

}
