/*
 * Query for a user's candidate history. Every filter and paging field is nullable, so callers may
 * leave any of them unset.
 */
using System;

namespace Server.Syverex.Favorite.SDK.Models.Requests.Customer
{
    public class CandidateHistoryRequest
    {
        public int? PairId { get; set; }

        public DateTimeOffset? From { get; set; }
        public DateTimeOffset? To { get; set; }

        public int? Skip { get; set; }
        public int? Take { get; set; }

        public long UserId { get; set; }
    }
}
