/*
 * HTTP implementation of ICandidatesMemSnapshotService. The constructor wires a host-bound handler
 * into a private RestApiClient, and GetAsync sends the user's request to
 * customer/CandidatesMemSnapshot.
 */
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.Favorite.SDK.Abstract.Customer;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using Server.Syverex.Favorite.SDK.Models.Responses;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Concrete.Customer
{
    public class CandidatesMemSnapshotClient : ICandidatesMemSnapshotService
    {
        private readonly IHttpApiClient _httpApiClient;
        public CandidatesMemSnapshotClient(string host, IRequestContainer requestContainer)
        {
            var httpClientHandler = new HttpClientHandler(host);
            _httpApiClient = new RestApiClient(httpClientHandler, requestContainer);
        }

        /// <summary>
        /// No HttpMethod is passed, so RequestAsync's default method applies, and the second type
        /// argument is string rather than a failure enum.
        /// </summary>
        public Task<CandidatesMemSnapshotResponse> GetAsync(DataByUserRequest request) => _httpApiClient.RequestAsync<CandidatesMemSnapshotResponse, string>("customer/CandidatesMemSnapshot", request);
    }
}
