/*
 * Failure outcome type that UserSettingsClient passes for its init and switch calls.
 */
namespace Server.Syverex.Favorite.SDK.Enums
{
    public enum CreateFail
    {
        Exists
    }
}
