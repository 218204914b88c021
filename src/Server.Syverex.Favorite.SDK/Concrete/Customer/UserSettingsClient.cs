/*
 * HTTP implementation of IUserSettingsService that maps each method onto one customer/usersettings
 * route. The constructor builds a host-bound handler and RestApiClient that every call on the
 * instance shares. Init, switch, stop and start pass POST and patch passes PATCH, while get and
 * statuses rely on RequestAsync's default. The second type argument is CreateFail for init and
 * switch, PatchFail for patch, and string for the rest.
 */
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.Favorite.SDK.Abstract.Customer;
using Server.Syverex.Favorite.SDK.Enums;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using Server.Syverex.Favorite.SDK.Models.Responses;
using System.Net.Http;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Concrete.Customer
{
    public class UserSettingsClient : IUserSettingsService
    {
        private readonly IHttpApiClient _httpApiClient;
        public UserSettingsClient(string host, IRequestContainer requestContainer)
        {
            // This name is fully qualified because System.Net.Http is also imported and defines
            // its own HttpClientHandler, so the short name would be ambiguous.
            var httpClientHandler = new Server.Lib.ApiInteraction.Concrete.HttpClientHandler(host);
            _httpApiClient = new RestApiClient(httpClientHandler, requestContainer);
        }

        public Task<SettingsResponse> GetAsync(DataByUserRequest request) => _httpApiClient.RequestAsync<SettingsResponse, string>("customer/usersettings/get", request);

        public Task<UserSettingsResponse> InitAsync(SettingsInitRequest request) => _httpApiClient.RequestAsync<UserSettingsResponse, CreateFail>("customer/usersettings/init", request, HttpMethod.Post);

        public Task<UserSettingsResponse> SwitchFromDemoToRealAsync(DataByUserRequest request) => _httpApiClient.RequestAsync<UserSettingsResponse, CreateFail>("customer/usersettings/switch", request, HttpMethod.Post);

        /// <summary>
        /// Sent with PATCH and a SettingsPatchRequest, whose nullable fields may be left unset.
        /// </summary>
        public Task<UserSettingsResponse> PatchAsync(SettingsPatchRequest request) => _httpApiClient.RequestAsync<UserSettingsResponse, PatchFail>("customer/usersettings/patch", request, HttpMethod.Patch);

        public Task<StatusRangeResponse> GetStatuesesAsync(StatusRangeRequest request) => _httpApiClient.RequestAsync<StatusRangeResponse, string>("customer/usersettings/statuses", request);

        public Task<StatusData> StopAsync(DataByUserRequest request) => _httpApiClient.RequestAsync<StatusData, string>("customer/usersettings/stop", request, HttpMethod.Post);

        public Task<StatusData> StartAsync(DataByUserRequest request) => _httpApiClient.RequestAsync<StatusData, string>("customer/usersettings/start", request, HttpMethod.Post);
    }
}
