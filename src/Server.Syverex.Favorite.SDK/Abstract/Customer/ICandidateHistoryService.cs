/*
 * Contract for fetching a page of a user's candidate history; CandidateHistoryClient implements it
 * through the score/candidates route.
 */
using Server.Syverex.Favorite.SDK.Models.Responses;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Abstract.Customer
{
    public interface ICandidateHistoryService
    {
        Task<CandidateHistoryResponse> GetHistory(CandidateHistoryRequest request);
    }
}
