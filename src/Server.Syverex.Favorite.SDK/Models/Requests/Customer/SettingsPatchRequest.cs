/*
 * Partial settings update. Apart from UserId, every field is nullable or a list, so fields that
 * are not being changed can stay unset.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.Favorite.SDK.Models.Requests.Customer
{
    public class SettingsPatchRequest
    {
        [Required]
        public int UserId { get; set; }

        public decimal? PercentPrice { get; set; }
        public decimal? PercentVolume { get; set; }

        public int? TimeframePrice { get; set; }

        public int? TimeframeVolume { get; set; }

        public decimal? DeltaVolumeSpeed { get; set; }

        public decimal? FavoriteLevel { get; set; }

        public int? CandidateTimeOut { get; set; }

        public int? FavoriteTimeOut { get; set; }

        /// <summary>
        /// Sent here as PairSet but returned as Pairs in UserSettingsResponse.
        /// </summary>
        public List<int> PairSet { get; set; }
        public decimal? MinUsdtVolume { get; set; }
    }
}
