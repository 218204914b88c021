/*
 * Contract for fetching the changelog; it takes no request, so nothing is scoped per user.
 */
using Server.Syverex.Favorite.SDK.Models.Responses;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Abstract.Customer
{
    public interface IChangelogService
    {
        Task<ChangelogResponse> GetChangelog();
    }
}
