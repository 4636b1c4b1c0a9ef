/*
 * Posts JSON to one resource URI with HTTP Basic credentials, synchronously, and returns the
 * response as a string or as deserialized JSON.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;

namespace Brinofen.Web.HttpClient
{
    public class BasicAuthenticationRestClient
    {
        /// <summary>
        /// One HttpClient is shared by all instances; the header goes on each request instead of
        /// the client defaults, so instances with different credentials do not mix.
        /// </summary>
        private static readonly System.Net.Http.HttpClient _client = new System.Net.Http.HttpClient();

        private AuthenticationHeaderValue _authorization;

        public string ResourceURI { get; set; }

        public void SetCredentials(string username, string password)
        {
            // Encodes username:password as UTF-8, then Base64; without this call requests carry no
            // Authorization header.
            _authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password)));
        }

        public T Post<T>(T data)
        {
            // A string is sent as-is, taken to be JSON already; anything else is serialized.
            string json = data as string ?? JsonConvert.SerializeObject(data);

            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, ResourceURI))
            {
                request.Headers.Authorization = _authorization;
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");

                using (HttpResponseMessage response = _client.Send(request))
                {
                    string answer = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException(String.Format("POST {0} answered {1} {2}: {3}", ResourceURI, (int)response.StatusCode, response.ReasonPhrase, answer), null, response.StatusCode);
                    }
                    // The reply is parsed into the same type that was sent; when that type is
                    // string, the raw body comes back.
                    if (typeof(T) == typeof(string))
                    {
                        return (T)(object)answer;
                    }
                    return JsonConvert.DeserializeObject<T>(answer);
                }
            }
        }
    }
}
