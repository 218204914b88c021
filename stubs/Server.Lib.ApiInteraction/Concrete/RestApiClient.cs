// Replaces the maker's Server.Lib.ApiInteraction, which can't be had here.
using Server.Lib.ApiInteraction.Abstract;
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace Server.Lib.ApiInteraction.Concrete
{
    public class RestApiClient : IHttpApiClient
    {
        private readonly HttpClientHandler _httpClientHandler;
        private readonly IRequestContainer _requestContainer;

        public RestApiClient(HttpClientHandler httpClientHandler, IRequestContainer requestContainer)
        {
            _httpClientHandler = httpClientHandler;
            _requestContainer = requestContainer;
        }

        public async Task<TResponse> RequestAsync<TResponse, TFail>(string path, object request = null, HttpMethod method = null)
        {
            method ??= HttpMethod.Get;
            using var message = new HttpRequestMessage(method, method == HttpMethod.Get ? path + Query(request) : path);
            if (method != HttpMethod.Get && request != null)
                message.Content = JsonContent.Create(request, request.GetType(), options: JsonSerializerOptions.Web);
            foreach (var header in _requestContainer.Headers)
                message.Headers.TryAddWithoutValidation(header.Key, header.Value);

            using var response = await _httpClientHandler.HttpClient.SendAsync(message);
            var body = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return JsonSerializer.Deserialize<TResponse>(body, JsonSerializerOptions.Web);
            var fail = typeof(TFail) == typeof(string) ? (TFail)(object)body : JsonSerializer.Deserialize<TFail>(body, JsonSerializerOptions.Web);
            throw new ApiException<TFail>(response.StatusCode, fail);
        }

        private static string Query(object request)
        {
            var values = request?.GetType().GetProperties()
                .Select(property => (property.Name, Value: property.GetValue(request)))
                .Where(pair => pair.Value != null)
                .Select(pair => pair.Name + "=" + Uri.EscapeDataString(pair.Value switch
                {
                    DateTimeOffset date => date.ToString("O"),
                    DateTime date => date.ToString("O"),
                    IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
                    var value => value.ToString()
                }));
            return values == null ? "" : "?" + string.Join("&", values);
        }
    }
}
