/*
 * Failure outcome type that UserSettingsClient passes for patch calls, with three possible
 * reasons.
 */
namespace Server.Syverex.Favorite.SDK.Enums
{
    public enum PatchFail
    {
        NotFound,
        AccessRestricted,
        TimeframeLimitExceeded
    }
}
