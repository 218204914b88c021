/*
 * Contract for a user's settings lifecycle, from creation and editing through start and stop
 * control and status history. UserSettingsClient maps each method to its own customer/usersettings
 * route.
 */
using Server.Syverex.Favorite.SDK.Enums;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using Server.Syverex.Favorite.SDK.Models.Responses;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Abstract.Customer
{
    public interface IUserSettingsService
    {
        Task<SettingsResponse> GetAsync(DataByUserRequest request);

        Task<UserSettingsResponse> InitAsync(SettingsInitRequest request);

        Task<UserSettingsResponse> SwitchFromDemoToRealAsync(DataByUserRequest request);
        Task<UserSettingsResponse> PatchAsync(SettingsPatchRequest request);
        Task<StatusRangeResponse> GetStatuesesAsync(StatusRangeRequest request);
        /// <summary>
        /// Stop and start return only the resulting StatusData, not the whole settings object.
        /// </summary>
        Task<StatusData> StopAsync(DataByUserRequest request);
        Task<StatusData> StartAsync(DataByUserRequest request);
    }
}
