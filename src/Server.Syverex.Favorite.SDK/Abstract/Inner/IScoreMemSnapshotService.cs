/*
 * Inner contract that returns the current TradingSignal for one user and pair symbol;
 * ScoreMemSnapshotClient implements it.
 */
using Server.Syverex.Favorite.SDK.Models;
using Server.Syverex.Favorite.SDK.Models.Requests.Customer;
using System.Threading.Tasks;

namespace Server.Syverex.Favorite.SDK.Abstract.Inner
{
    public interface IScoreMemSnapshotService
    {

        Task<TradingSignal> GetAsync(TradingSignalRequest request);
    }
}
