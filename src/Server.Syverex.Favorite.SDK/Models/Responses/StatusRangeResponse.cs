/*
 * Status enum and the paged status history. Each period has a start, an end, a duration, a share
 * percentage and a status.
 */
using System;
using System.Collections.Generic;

namespace Server.Syverex.Favorite.SDK.Models.Responses
{
    public enum StatusEnum
    {
        /// <summary>
        /// The values are explicit and gapped. Deleted is 0, so an unset StatusEnum reads as
        /// Deleted.
        /// </summary>
        Deleted = 0,
        Started = 1,
        Starting = 10,
        Stopped = 20,
        Stopping = 30,
        Error = 40,
    }

    public class StatusRangeResponse
    {
        public int Skip { get; set; }
        public int Take { get; set; }
        public int Total { get; set; }

        public DateTimeOffset ServerTime { get; set; }

        public List<StatusPeriodResponse> Data { get; set; }
    }

    public class StatusPeriodResponse
    {
        public DateTimeOffset From { get; set; }
        public DateTimeOffset To { get; set; }

        public int Duration { get; set; }
        public double Percent { get; set; }

        public StatusEnum Status { get; set; }
    }
}
