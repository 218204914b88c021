/*
 * HTTP implementation of IChangelogService that builds its own RestApiClient per instance and
 * fetches the changelog from customer/changelog.
 */
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.Favorite.SDK.Abstract.Customer;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using Server.Syverex.Favorite.SDK.Models.Responses;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Concrete.Customer
{
    public class ChangelogClient : IChangelogService
    {
        private readonly IHttpApiClient _httpApiClient;
        public ChangelogClient(string host, IRequestContainer requestContainer)
        {
            var httpClientHandler = new HttpClientHandler(host);
            _httpApiClient = new RestApiClient(httpClientHandler, requestContainer);
        }

        /// <summary>
        /// This is the only client call that passes no request object, so the route alone selects
        /// the data; RequestAsync's default method applies.
        /// </summary>
        public Task<ChangelogResponse> GetChangelog() => _httpApiClient.RequestAsync<ChangelogResponse, string>("customer/changelog");
    }
}
