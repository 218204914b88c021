/*
 * Single-member failure enum whose only value is Unknown.
 */
namespace Server.Syverex.Favorite.SDK.Enums
{
    public enum UpdateFail
    {
        Unknown
    }
}
