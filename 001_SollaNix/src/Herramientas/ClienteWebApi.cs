/*
 * Sends JSON requests to a web API whose base address comes from the UrlWebApi application
 * setting, and returns each response body as a raw string. Post and Put serialize the request
 * object with Json.NET and write it as UTF-8 before reading the reply, while Get only reads. Every
 * method builds the target URL by joining the base and the route as plain strings. Every method
 * also wraps any failure in a new Exception that keeps the original as InnerException. The only
 * state shared between calls is the base address, read once at construction.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using SollaNix.Properties;

namespace SollaNix.Herramientas
{
    public class ClienteWebApi
    {
        /// <summary>
        /// Base address read once in the constructor. If the setting is missing this is null, and
        /// string concatenation then yields the route alone.
        /// </summary>
        private String _webApiUri;

        public ClienteWebApi()
        {
            _webApiUri = ConfigurationManager.AppSettings["UrlWebApi"];
        }

        /// <summary>
        /// Posts objectRequest as JSON to base + pRuta with no separator added, so a base ending in
        /// /api/ and the route ventas target /api/ventas. Returns the body as text, or null when
        /// the server answers 204 No Content.
        /// </summary>
        public String Post<T>(String pRuta, T objectRequest, String pToken = "")
        {
            String result = String.Empty;

            try
            {
                string response;
                WebRequest httpWebRequest = WebRequest.Create(_webApiUri + pRuta);
                UTF8Encoding encoding = new UTF8Encoding();
                var myJsonString = JsonConvert.SerializeObject(objectRequest);
                var byteData = encoding.GetBytes(myJsonString);

                httpWebRequest.Method = "POST";
                httpWebRequest.PreAuthenticate = true;
                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.ContentLength = byteData.Length;
                // Timeout is in milliseconds, so this is ten seconds, twice the five seconds used
                // by Put and Get.
                httpWebRequest.Timeout = 10000;
                // The Authorization header is sent even when pToken is empty. Put, by contrast,
                // adds it only for a non-empty token.
                httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, pToken);
                var requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(byteData, 0, byteData.Length);
                // Error statuses make GetResponse throw WebException, so the NoContent check below
                // only ever sees success codes, and that WebException reaches callers wrapped.
                HttpWebResponse httpResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    response = streamReader.ReadToEnd();
                }

                if (httpResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    return null;
                }

                result = response;
            }
            catch (Exception ex)
            {
                // Callers that want to catch WebException or another specific type must inspect
                // InnerException, because only the message and the inner exception survive here.
                throw new Exception(ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Same flow as Post, but with PUT and a five-second timeout. The token and PreAuthenticate
        /// are applied only when pToken has text.
        /// </summary>
        public String Put<T>(String pRuta, T objectRequest, String pToken = "")
        {
            String result = String.Empty;

            try
            {
                String response;
                String myJsonString = JsonConvert.SerializeObject(objectRequest);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.CreateHttp(_webApiUri + pRuta);
                UTF8Encoding encoding = new UTF8Encoding();
                Byte[] byteData = encoding.GetBytes(myJsonString);

                httpWebRequest.Method = "PUT";
                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.ContentLength = byteData.Length;
                httpWebRequest.Timeout = 5000;
                if (!string.IsNullOrEmpty(pToken))
                {
                    httpWebRequest.PreAuthenticate = true;
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, pToken);
                }

                var requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(byteData, 0, byteData.Length);
                HttpWebResponse httpResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    response = streamReader.ReadToEnd();
                }

                if (httpResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    return null;
                }
                result = response;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Reads base + pRuta with a GET and returns the body. Unlike Post and Put there is no 204
        /// check, so an empty reply comes back as an empty string rather than null.
        /// </summary>
        public String Get(string pRuta, string pToken = "")
        {
            String result = String.Empty;

            try
            {
                string response = string.Empty;
                string uri = _webApiUri + pRuta;
                WebRequest httpWebRequest = WebRequest.Create(uri);
                httpWebRequest.Method = "GET";
                httpWebRequest.PreAuthenticate = true;
                httpWebRequest.ContentType = "application/json; charset=UTF-8";
                httpWebRequest.Timeout = 5000;
                httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, pToken);
                WebResponse httpResponse = httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            return result;
        }

        public void Dispose()
        {
        }
    }
}
