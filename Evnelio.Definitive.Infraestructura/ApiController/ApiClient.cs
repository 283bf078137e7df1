/*
 * Wraps one HttpClient for JSON calls to the API at GlobalSettings.ApiBaseUrl. SignInAsync posts
 * credentials and stores the returned token in GlobalSettings.Token. Each later GET, POST, PUT or
 * DELETE copies that token into a Bearer header, so instances share login state through
 * GlobalSettings. Every request throws on a non-success status and otherwise returns the raw body
 * for the caller to parse.
 */
using Evnelio.Definitive.Infraestructura.Utilitarios;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Text;

namespace Evnelio.Definitive.Infraestructura.ApiController
{
    public class ApiClient
    {
        /// <summary>
        /// Created per instance, so headers set on it apply to every later request from this
        /// instance only.
        /// </summary>
        private readonly HttpClient _httpClient;
        private const string JsonMediaType = "application/json"; // Constante para reutilizar el tipo de contenido

        public ApiClient() // Constructor sin parámetros
        {
            // Relative endpoints resolve against this address, so a base ending in "/api/" plus
            // "auth/signin" gives ".../api/auth/signin"; without the trailing slash the last base
            // segment is replaced.
            _httpClient = new HttpClient
            {
                BaseAddress = new Uri(GlobalSettings.ApiBaseUrl)
            };
        }

        public async Task SignInAsync(string email, string password)
        {
            var postData = new Dictionary<string, object>
            {
                { "email", email },
                { "password", password },
            };

            var responseBody = await PostAsync("auth/signin", postData);
            // Expects a flat JSON object whose values convert to strings; with no "token" key the
            // stored token and header stay as they were.
            var responseData = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseBody);

            if (responseData != null && responseData.TryGetValue("token", out var token))
            {
                GlobalSettings.Token = token;
                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", GlobalSettings.Token);
            }
        }

        public async Task<string> GetAsync(string endpoint)
        {
            SetAuthorizationHeader();
            var response = await _httpClient.GetAsync(endpoint);
            // Throws HttpRequestException for any non-2xx status, so a body is returned only on
            // success.
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> PostAsync(string endpoint, object data)
        {
            SetAuthorizationHeader();
            var jsonContent = JsonConvert.SerializeObject(data);
            var content = new StringContent(jsonContent, Encoding.UTF8, JsonMediaType);
            var response = await _httpClient.PostAsync(endpoint, content);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> PutAsync(string endpoint, object data)
        {
            SetAuthorizationHeader();
            var jsonContent = JsonConvert.SerializeObject(data);
            var content = new StringContent(jsonContent, Encoding.UTF8, JsonMediaType);
            var response = await _httpClient.PutAsync(endpoint, content);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> DeleteAsync(string endpoint)
        {
            SetAuthorizationHeader();
            var response = await _httpClient.DeleteAsync(endpoint);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsStringAsync();
        }

        private void SetAuthorizationHeader()
        {
            // An empty token leaves any existing header in place rather than clearing it.
            if (!string.IsNullOrEmpty(GlobalSettings.Token))
            {
                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", GlobalSettings.Token);
            }
        }
    }
}
