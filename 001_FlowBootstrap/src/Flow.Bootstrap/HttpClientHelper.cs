/*
 * Wraps one process-wide HttpClient that the bootstrap uses for outbound requests. The static
 * constructor creates a client with no timeout. SetProxy disposes that client and builds a
 * replacement, with or without a proxy, and SetBearerToken sets the Authorization header on
 * whichever client is current. Each helper reads the static field at call time, so a token set
 * before SetProxy is lost along with the old client and must be set again afterwards.
 */
using System.Net;
using System.Net.Http.Headers;

namespace Flow
{
    internal static class HttpClientHelper
    {
        private static HttpClient _httpClient;

        static HttpClientHelper()
        {
            ServicePointManager.DefaultConnectionLimit = 1000;

            // With an infinite timeout, callers bound requests through their CancellationToken.
            // GetStringAsync and GetByteArrayAsync take no token, so they can wait indefinitely.
            _httpClient = new HttpClient
            {
                Timeout = Timeout.InfiniteTimeSpan
            };
        }

        public static void SetProxy(string proxyAddress, string username, string password)
        {
            // Disposing first also cancels any requests still pending on the old client.
            _httpClient?.Dispose();

            if (string.IsNullOrWhiteSpace(proxyAddress))
            {
                // An empty or whitespace address gives a client with no explicitly configured
                // proxy.
                _httpClient = new HttpClient();
            }
            else
            {
                var handler = new HttpClientHandler();

                // Set proxy address
                handler.Proxy = new WebProxy(proxyAddress)
                {
                    Credentials = !string.IsNullOrWhiteSpace(username) ? new NetworkCredential(username, password) : CredentialCache.DefaultCredentials,
                    UseDefaultCredentials = string.IsNullOrWhiteSpace(username)
                };
                handler.UseProxy = true;

                _httpClient = new HttpClient(handler);
            }

            // This is set again because a newly built HttpClient starts with the default
            // 100-second timeout.
            _httpClient.Timeout = Timeout.InfiniteTimeSpan;

            // The User-Agent is cleared and re-added so every replacement client sends the same
            // fixed product token.
            _httpClient.DefaultRequestHeaders.UserAgent.Clear();
            _httpClient.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue("Flow", "5.0.0.0"));
        }

        public static void SetBearerToken(string token)
        {
            // The header applies to every later request on the current client, including
            // concurrent ones.
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        public static async Task<string> GetStringAsync(string requestUri)
        {
            return await _httpClient.GetStringAsync(requestUri).ConfigureAwait(false);
        }

        public static async Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content, CancellationToken cancellationToken)
        {
            return await _httpClient.PutAsync(requestUri, content, cancellationToken).ConfigureAwait(false);
        }

        public static async Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content, CancellationToken cancellationToken)
        {
            return await _httpClient.PostAsync(requestUri, content, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Accept and User-Agent are set on the message itself and leave the client defaults alone.
        /// A non-success status throws an exception naming the URI and status instead of returning
        /// the body, and the using statement disposes the response on both paths.
        /// </summary>
        public static async Task<string> GetJsonStringAsync(string requestUri, CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, requestUri);

            // Configure HttpRequestMessage objects
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            request.Headers.UserAgent.Clear();
            request.Headers.UserAgent.Add(new ProductInfoHeaderValue("Flow", "5.0.0.0"));

            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }

            throw new Exception($"Get request to {requestUri} failed with status {response.StatusCode}, please make sure that the Flow Bootstrap and Platforms are running");
        }

        /// <summary>
        /// Unlike GetJsonStringAsync, this returns the response without checking its status, so the
        /// caller owns it and must dispose it.
        /// </summary>
        public static async Task<HttpResponseMessage> GetJsonAsync(string requestUri, CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, requestUri);

            // Configure HttpRequestMessage objects
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            request.Headers.UserAgent.Clear();
            request.Headers.UserAgent.Add(new ProductInfoHeaderValue("Flow", "5.0.0.0"));

            return await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public static async Task<byte[]> GetByteArrayAsync(string requestUri)
        {
            return await _httpClient.GetByteArrayAsync(requestUri).ConfigureAwait(false);
        }

        public static async Task<HttpResponseMessage> GetAsync(string requestUri, CancellationToken cancellationToken)
        {
            return await _httpClient.GetAsync(requestUri, cancellationToken).ConfigureAwait(false);
        }
    }
}
