/*
 * HTTP implementation of IScoreMemSnapshotService. Each instance owns a RestApiClient bound to the
 * given host, and GetAsync sends a TradingSignalRequest to Inner/ScoreMemSnapshot and returns a
 * single TradingSignal.
 */
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.Favorite.SDK.Abstract.Inner;
using Server.Syverex.Favorite.SDK.Models;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Concrete.Inner
{
    public class ScoreMemSnapshotClient : IScoreMemSnapshotService
    {
        private readonly IHttpApiClient _httpApiClient;
        public ScoreMemSnapshotClient(string host, IRequestContainer requestContainer)
        {
            var httpClientHandler = new HttpClientHandler(host);
            _httpApiClient = new RestApiClient(httpClientHandler, requestContainer);
        }

        /// <summary>
        /// The request type lives in the Customer requests namespace, although the route is under
        /// Inner/; RequestAsync's default method applies.
        /// </summary>
        public Task<TradingSignal> GetAsync(TradingSignalRequest request) => _httpApiClient.RequestAsync<TradingSignal, string>("Inner/ScoreMemSnapshot", request);
    }
}
