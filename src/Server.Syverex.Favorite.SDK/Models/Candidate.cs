/*
 * Plain data model for a trading pair candidate, holding its lifecycle timestamps and its current
 * and previous volume and price figures.
 */
using System;

namespace Server.Syverex.Favorite.SDK.Models
{
    public class Candidate
    {
        public string BaseAsset { get; set; }
        public string QuoteAsset { get; set; }
        public DateTime CandidateTime { get; set; }
        /// <summary>
        /// Nullable, unlike CandidateTime, so these timestamps may be absent.
        /// </summary>
        public DateTime? FavoriteTime { get; set; }
        public DateTime? ExitTime { get; set; }

        public decimal CurVolume { get; set; }
        public decimal PrevVolume { get; set; }
        public decimal CurPrice { get; set; }
        public decimal PrevPrice { get; set; }

        public decimal DeltaP { get; set; }
        public decimal DeltaV { get; set; }
        public decimal DeltaVs { get; set; }
    }
}
