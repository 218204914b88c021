/*
 * Contract for reading one user's current candidate snapshot; CandidatesMemSnapshotClient fulfils
 * it through the customer/CandidatesMemSnapshot route.
 */
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using Server.Syverex.Favorite.SDK.Models.Responses;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Abstract.Customer
{
    public interface ICandidatesMemSnapshotService
    {
        Task<CandidatesMemSnapshotResponse> GetAsync(DataByUserRequest request);
    }
}
