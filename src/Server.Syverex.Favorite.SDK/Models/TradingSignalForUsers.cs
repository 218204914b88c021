/*
 * Trading signal models. TradingSignalForUsers pairs one signal with a list of user IDs, and
 * TradingSignal carries the pair, times and current and previous volume and price figures that the
 * score snapshot call returns.
 */
using System;
using System.Collections.Generic;

namespace Server.Syverex.Favorite.SDK.Models
{
    public class TradingSignalForUsers
    {
        public List<long> UserIds { get; set; }

        public TradingSignal TradingSignal { get; set; }
    }

    public class TradingSignal
    {
        public string BaseAsset { get; set; }
        public string QuoteAsset { get; set; }
        public DateTime ServerTime { get; set; }
        public DateTime FavoriteTime { get; set; }
        public decimal CurVolume { get; set; }
        public decimal PrevVolume { get; set; }
        public decimal CurPrice { get; set; }
        public decimal PrevPrice { get; set; }

        public decimal DeltaP { get; set; }
        public decimal DeltaV { get; set; }
        public decimal DeltaVs { get; set; }
    }
}
