/*
 * Names one user and a pair symbol for the score snapshot lookup; both fields are marked required.
 */
using Server.Syverex.Favorite.SDK.Enums;
using Server.Syverex.Favorite.SDK.Models.Validations;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.Favorite.SDK.Models.Requests.Customer
{
    public class TradingSignalRequest
    {
        [Required]
        public int UserId { get; set; }

        [Required]
        public string PairSymbol { get; set; }
    }
}
