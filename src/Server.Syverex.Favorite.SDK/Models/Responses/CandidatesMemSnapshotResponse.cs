/*
 * Models for the in-memory candidate snapshot: a server time plus a list of candidates. Each
 * candidate has timestamps, period counters, a favourite flag, the pair score it was built from
 * and the Guid of its database record.
 */
using System;
using System.Collections.Generic;

namespace Server.Syverex.Favorite.SDK.Models.Responses
{
    public class CandidatesMemSnapshotResponse
    {
        public DateTime ServerTime { get; set; }
        public List<CandidateMemResponse> Candidates { get; set; }
    }

    public class CandidateMemResponse
    {
        public DateTime CandidateTime { get; set; }
        public DateTime? FavoriteTime { get; set; }
        public DateTime? ExitTime { get; set; }

        /// <summary>
        /// The period fields are plain ints, and this code gives them no unit.
        /// </summary>
        public int CandidatePeriod { get; set; }
        public int FavoritePeriod { get; set; }
        public int ExitPeriod { get; set; }

        public bool IsFavorite { get; set; }
        public ScoreByTimeFrameMemResponse PairScore { get; set; }
        public Guid DbCandidateId { get; set; }
    }

    public class ScoreByTimeFrameMemResponse
    {
        public Guid Id { get; set; }
        public int PairId { get; set; }
        /// <summary>
        /// The times here are long values rather than DateTime, unlike the timestamps on
        /// CandidateMemResponse.
        /// </summary>
        public long LastCheckTime { get; set; }
        public decimal CurVolume { get; set; }
        public decimal PrevVolume { get; set; }
        /// <summary>
        /// Only the previous USDT volume is kept here, unlike ScoreByTimeFrame's CurUsdtVolume.
        /// </summary>
        public decimal PrevUsdtVolume { get; set; }
        public decimal CurPrice { get; set; }
        public decimal PrevPrice { get; set; }
        public long CurrentPriceEndTime { get; set; }
        public long CurrentPriceStartTime { get; set; }
        public long CurrentVolumeStartTime { get; set; }
        public long CurrentVolumeEndTime { get; set; }
        public long PrevVolumeStartTime { get; set; }

        public decimal DeltaP { get; set; }
        public decimal DeltaV { get; set; }
        public decimal DeltaVs { get; set; }
    }
}
