/*
 * Models returned when reading a user's settings: service limits, cluster topology, the pair
 * catalogue grouped by market category, and the user's own settings with their current status. The
 * init, switch, patch, stop and start calls also return UserSettingsResponse and StatusData
 * directly.
 */
using System;
using System.Collections.Generic;

namespace Server.Syverex.Favorite.SDK.Models.Responses
{
    public class SettingsResponse
    {
        public ServicesSettings ServicesSettings { get; set; }
        /// <summary>
        /// Only Cluster is initialised here; ServicesSettings, PairsDicts and UserSettings stay
        /// null unless something sets them.
        /// </summary>
        public Cluster Cluster { get; set; } = new Cluster();
        public PairsDicts PairsDicts { get; set; }
        public UserSettingsResponse UserSettings { get; set; }
    }

    public class UserSettingsResponse
    {
        public long SettingId { get; set; }
        public bool IsDemo { get; set; }
        public decimal PercentPrice { get; set; }
        public decimal PercentVolume { get; set; }
        public int TimeFramePrice { get; set; }
        public int TimeFrameVolume { get; set; }
        public decimal DeltaVolumeSpeed { get; set; }
        public decimal FavoriteLevel { get; set; }
        public int CandidateTimeOut { get; set; }
        public int FavoriteTimeOut { get; set; }
        public StatusData Status { get; set; }
        public decimal MinUsdtVolume { get; set; }
        /// <summary>
        /// A newly built response has an empty pair list rather than a null one.
        /// </summary>
        public List<int> Pairs { get; set; } = new List<int>();
    }

    public class StatusData
    {
        /// <summary>
        /// StatusEnum is declared in StatusRangeResponse.cs; a default instance reads as Deleted.
        /// </summary>
        public StatusEnum Status { get; set; }
        public DateTimeOffset ServerTime { get; set; }
        public DateTimeOffset StatusTime { get; set; }
    }

    public class PairsDicts
    {
        public List<PairMarketCategory> PairMarketCategories { get; set; }
        public DateTimeOffset LastPairsSync { get; set; }
    }

    public class Pair
    {
        public int Id { get; set; }
        public string BaseName { get; set; }
        public string MarketName { get; set; }
        public decimal Cap { get; set; }
        public decimal Vol { get; set; }
    }

    public class PairMarketCategory
    {
        public string Name { get; set; }
        public List<Pair> Pairs { get; set; }
    }

    public class Cluster
    {
        public int ClusterNodeReplicas { get; set; }
        public DateTimeOffset MasterStarted { get; set; }
        public string MasterIp { get; set; }
        /// <summary>
        /// Slaves is not initialised, so it is null on a new Cluster, even though SettingsResponse
        /// creates Cluster eagerly.
        /// </summary>
        public List<Slave> Slaves { get; set; }
    }

    public class Slave
    {
        public DateTimeOffset Started { get; set; }
        public string Ip { get; set; }
    }

    public class ServicesSettings
    {
        public UserSettingsSetings UserSettingsSetings { get; set; }
        public CandidatesFilteringSettings CandidatesFilteringSettings { get; set; }
    }

    public class CandidatesFilteringSettings
    {
        public int CandidateTimeout { get; set; }
    }

    public class UserSettingsSetings
    {
        public int MaxTimeframe { get; set; }
    }
}
