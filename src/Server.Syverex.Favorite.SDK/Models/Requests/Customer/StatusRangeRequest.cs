/*
 * Paged query for a user's status history over a time range. DataCompareAttribute cross-checks
 * From and To, and Range bounds the paging.
 */
using Server.Syverex.Favorite.SDK.Enums;
using Server.Syverex.Favorite.SDK.Models.Validations;
using System;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.Favorite.SDK.Models.Requests.Customer
{
    public class StatusRangeRequest
    {
        [Required]
        public int UserId { get; set; }

        [Required]
        [DataCompare("To", ValueComparison.IsLessThan, ErrorMessage = "From date must be earlier than end date.")]
        public DateTimeOffset From { get; set; }

        /// <summary>
        /// To is optional; when it is null, the check on From passes because DataCompareAttribute
        /// skips a null comparand.
        /// </summary>
        [DataCompare("From", ValueComparison.IsGreaterThan, ErrorMessage = "To date must be later than start date.")]
        public DateTimeOffset? To { get; set; }

        [Range(0, 10000)]
        public int Skip { get; set; }

        /// <summary>
        /// Defaults to 10, the lowest value the range allows.
        /// </summary>
        [Range(10, 500)]
        public int Take { get; set; } = 10;
    }
}
