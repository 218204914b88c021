/*
 * Response models for a candidate history page. Paging counts, the user's thresholds and the
 * server time wrap a list of candidate records, and each record carries score snapshots taken at
 * setup, at deletion and at every exit.
 */
using System;
using System.Collections.Generic;

namespace Server.Syverex.Favorite.SDK.Models.Responses
{
    public class CandidateHistoryResponse
    {
        public int Skip { get; set; }
        public int Take { get; set; }
        public int Total { get; set; }

        /// <summary>
        /// This Settings type omits the IsDemo, Status, MinUsdtVolume and Pairs fields found in
        /// UserSettingsResponse.
        /// </summary>
        public Settings Settings { get; set; }

        public DateTime ServerTime { get; set; }

        public List<CandidateResponse> Data { get; set; }
    }

    public class Settings
    {
        public decimal PercentPrice { get; set; }
        public decimal PercentVolume { get; set; }
        public int TimeFramePrice { get; set; }
        public int TimeFrameVolume { get; set; }
        public decimal DeltaVolumeSpeed { get; set; }
        public decimal FavoriteLevel { get; set; }

        public int CandidateTimeOut { get; set; }
        public int FavoriteTimeOut { get; set; }
    }

    public class CandidateResponse
    {
        public long SettingId { get; set; }
        public DateTimeOffset CandidateTime { get; set; }
        public DateTimeOffset? DeleteTime { get; set; }
        public ScoreByTimeFrame ScoreByTimeFrameSetup { get; set; }
        public ScoreByTimeFrame ScoreByTimeFrameDelete { get; set; }
        /// <summary>
        /// A list, so one candidate may hold several exit snapshots, unlike the single setup and
        /// delete snapshots.
        /// </summary>
        public List<ScoreByTimeFrame> ScoreByTimeFrameExits { get; set; }
    }

    public class ScoreByTimeFrame
    {
        public string BaseAsset { get; set; }
        public string QuoteAsset { get; set; }
        public decimal CurVolume { get; set; }
        public decimal PrevVolume { get; set; }
        public decimal CurPrice { get; set; }
        public decimal PrevPrice { get; set; }

        public decimal DeltaP { get; set; }
        public decimal DeltaV { get; set; }
        public decimal DeltaVs { get; set; }

        /// <summary>
        /// A field that Candidate and TradingSignal do not carry.
        /// </summary>
        public decimal CurUsdtVolume { get; set; }
    }
}
