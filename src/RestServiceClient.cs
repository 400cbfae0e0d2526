namespace BrariZo.Storefront.AutoRestClients
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// What the service clients share: the base address, the credentials, the JSON settings and the sending of one operation.
    /// </summary>
    public abstract class RestServiceClient<T> : ServiceClient<T> where T : ServiceClient<T>
    {
        /// <summary>
        /// Makes a client of the platform at baseUri; credentials may be null for an anonymous caller.
        /// </summary>
        protected RestServiceClient(Uri baseUri, ServiceClientCredentials credentials)
        {
            BaseUri = baseUri;
            Credentials = credentials;
        }

        /// <summary>
        /// The base URI of the platform.
        /// </summary>
        public Uri BaseUri { get; set; }

        /// <summary>
        /// The credentials that sign each request, or null.
        /// </summary>
        public ServiceClientCredentials Credentials { get; private set; }

        /// <summary>
        /// The JSON settings that request and response bodies use.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; } = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
        };

        /// <summary>
        /// Sends an operation whose response has no body to read, as SendAsync of object does.
        /// </summary>
        internal async Task<HttpOperationResponse> SendAsync(HttpMethod method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] query)
        {
            return await SendAsync<object>(method, path, body, customHeaders, cancellationToken, query).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends one operation to path under the base URI, with the query values that are not null, and reads its body as TBody (none for object).
        /// </summary>
        internal async Task<HttpOperationResponse<TBody>> SendAsync<TBody>(HttpMethod method, string path, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken, params (string Name, object Value)[] query)
        {
            var baseUrl = BaseUri.AbsoluteUri;
            var url = new Uri(new Uri(baseUrl + (baseUrl.EndsWith("/") ? "" : "/")), path).ToString();
            var queryValues = query.Where(q => q.Value != null).Select(q => q.Name + "=" + Uri.EscapeDataString(Convert.ToString(q.Value, System.Globalization.CultureInfo.InvariantCulture))).ToList();
            if (queryValues.Count > 0)
            {
                url += "?" + string.Join("&", queryValues);
            }
            var request = new HttpRequestMessage(method, url);
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            string requestContent = null;
            if (body != null)
            {
                requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                request.Content = new StringContent(requestContent, Encoding.UTF8, "application/json");
            }
            if (Credentials != null)
            {
                await Credentials.ProcessHttpRequestAsync(request, cancellationToken).ConfigureAwait(false);
            }
            var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                var error = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", response.StatusCode))
                {
                    Request = new HttpRequestMessageWrapper(request, requestContent),
                    Response = new HttpResponseMessageWrapper(response, responseContent),
                };
                request.Dispose();
                response.Dispose();
                throw error;
            }
            var result = new HttpOperationResponse<TBody> { Request = request, Response = response };
            if (typeof(TBody) != typeof(object) && response.StatusCode != HttpStatusCode.NoContent && !string.IsNullOrWhiteSpace(responseContent))
            {
                result.Body = SafeJsonConvert.DeserializeObject<TBody>(responseContent, SerializationSettings);
            }
            return result;
        }
    }
}
