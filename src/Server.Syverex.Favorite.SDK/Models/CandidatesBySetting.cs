/*
 * Pairs one Candidate with the server time and the list of user IDs it applies to.
 */
using System;
using System.Collections.Generic;

namespace Server.Syverex.Favorite.SDK.Models
{
    public class CandidatesBySetting
    {
        public DateTime ServerTime { get; set; }

        public Candidate Candidate { get; set; }

        public List<long> UserIds { get; set; }
    }

}
