/*
 * Sends JSON requests to a web API and hands back the response body as a string. The base address
 * comes from app settings: "UrlWebApi" by default, or "UrlWebApiSfe" when the constructor is told
 * to use it. The constructor also picks the token from FMain once. Post, Put and Get then each
 * build the same way: they append the route to the base address, set a bearer header on the
 * supplied HttpClient, and send. Any status other than 200 is turned into a serialized
 * ResultadoDto instead of an exception. Transport exceptions are rethrown, wrapped with the same
 * message.
 */
using static SollaNix.Formularios.Principal;
using Models;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SollaNix.Herramientas
{
    public class ClienteWebApiAsync
    {
        private HttpClient _HttpClient;
        private string _urlDominio;
        private string _urlDominioSfe;
        /// <summary>
        /// Static, so each construction replaces the options that every instance shares; they use
        /// camelCase names with case-sensitive matching.
        /// </summary>
        private static JsonSerializerOptions _JsonSerializerOptions;
        public string Token { get; set; }
        public int TimeOut { get; set; }
        /// <summary>
        /// Static and overwritten by every constructor call, so it holds the flag of the most
        /// recently created client, not necessarily of this one.
        /// </summary>
        public static bool UrlSfe;

        public ClienteWebApiAsync(HttpClient httpClient, bool urlSfe = false)
        {
            _HttpClient = httpClient;
            _urlDominio = ConfigurationManager.AppSettings["UrlWebApi"];
            _urlDominioSfe = ConfigurationManager.AppSettings["UrlWebApiSfe"];
            UrlSfe = urlSfe;
            // With urlSfe true, the SFE address replaces the default, so every route of this
            // instance is sent there.
            if (urlSfe) _urlDominio = _urlDominioSfe;
            _JsonSerializerOptions = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase, PropertyNameCaseInsensitive = false };
            TimeOut = 10;
            // The token is copied once here, so later changes to the FMain tokens are not seen
            // unless Token is assigned again.
            if (urlSfe) Token = FMain.TokenSfe; else Token = FMain.Token;
        }

        public async Task<string> Post<TEntity>(string pRuta, TEntity pEntidad, bool pUrlSfe = false)
        {
            try
            {
                var uri = _urlDominio + pRuta;

                // The header goes into the HttpClient's default headers, so it stays on every
                // later request through that client. When Token is empty or pUrlSfe is true,
                // whatever header was set before is kept.
                if (!string.IsNullOrEmpty(Token) && !pUrlSfe)
                {
                    // Drops the first seven characters, the length of "Bearer ", so "Bearer abc"
                    // becomes "abc" before the scheme is added back by the header value.
                    var token = Token.Contains("Bearer") ? Token.Substring(7) : Token;
                    _HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }

                // A null entity is sent as an empty JSON object.
                var json = "{}";
                var json1 = "{}";
                if (pEntidad != null)
                {
                    json = System.Text.Json.JsonSerializer.Serialize(pEntidad, _JsonSerializerOptions);
                    json1 = JsonConvert.SerializeObject(pEntidad);
                    // Only this route gets the Newtonsoft output, which keeps property names as
                    // declared; NumeroFactura stays NumeroFactura instead of becoming
                    // numeroFactura.
                    if (pRuta == "api/CompraVenta/Paquete") json = json1;
                }
                                               
                using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
                {
                    using var response = await _HttpClient.PostAsync(uri, content);
                    string result;
                    // Only exactly 200 counts as success, so 201 or 204 also take the error
                    // branch.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        result = await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        // Error statuses don't throw: the caller gets ResultadoDto JSON with the
                        // status code in Success, so a 404 gives Success 404 with the reason
                        // phrase in MensajeError.
                        ResultadoDto res = new ResultadoDto() { Data = "Error Http", MensajeError = response.ReasonPhrase, Success = (int)response.StatusCode };
                        result = System.Text.Json.JsonSerializer.Serialize(res, _JsonSerializerOptions);
                    }
                    return result;
                }

            }
            catch (Exception ex)
            {
                // Keeps the original exception as the inner one and reuses its message.
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<string> Put<TEntity>(string pRuta, TEntity pEntidad, bool pUrlSfe = false)
        {
            try
            {
                var uri = _urlDominio + pRuta;

                if (!string.IsNullOrEmpty(Token) && !pUrlSfe)
                {
                    var token = Token.Contains("Bearer") ? Token.Substring(7) : Token;
                    _HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }

                var json = "{}";
                if (pEntidad != null) json = System.Text.Json.JsonSerializer.Serialize(pEntidad, _JsonSerializerOptions);
                using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
                {
                    using var response = await _HttpClient.PutAsync(uri, content);
                    string result;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        result = await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        ResultadoDto res = new ResultadoDto() { Data = "Error Http", MensajeError = response.ReasonPhrase, Success = (int)response.StatusCode };
                        // Serialized without the shared options, so the error JSON here keeps the
                        // declared property casing, unlike the error JSON from Post and Get.
                        result = System.Text.Json.JsonSerializer.Serialize(res);
                    }
                    return result;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        public async Task<string> Get(string pRuta, bool pUrlSfe = false)
        {
            try
            {
                var uri = _urlDominio + pRuta;

                if (!string.IsNullOrEmpty(Token) && !pUrlSfe)
                {
                    var token = Token.Contains("Bearer") ? Token.Substring(7) : Token;
                    _HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }

                using (var httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, uri))
                {
                    // A GET here carries an empty JSON body with a content type header.
                    httpRequestMessage.Content = new StringContent("",Encoding.UTF8, "application/json");

                    using var response = await _HttpClient.SendAsync(httpRequestMessage);
                    string result;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        result = await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        ResultadoDto res = new ResultadoDto() { Data = "Error Http", MensajeError = response.ReasonPhrase, Success = (int)response.StatusCode };
                        result = System.Text.Json.JsonSerializer.Serialize(res, _JsonSerializerOptions);
                    }
                    return result;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

    }
}
