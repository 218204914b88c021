/*
 * Comparison direction for DataCompareAttribute; both checks are strict, so equal values fail.
 */
namespace Server.Syverex.Favorite.SDK.Enums
{
    public enum ValueComparison
    {
        IsLessThan,

        IsGreaterThan
    }
}
