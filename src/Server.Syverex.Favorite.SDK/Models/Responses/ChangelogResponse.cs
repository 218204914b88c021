/*
 * Changelog models that nest versions, then titled groups, then text entries. Every list starts
 * empty, so a new object has no null collections.
 */
using System;
using System.Collections.Generic;

namespace Server.Syverex.Favorite.SDK.Models.Responses
{
    public class ChangelogResponse
    {
        public List<ChangelogItem> Items { get; set; } = new List<ChangelogItem>();
    }

    public class ChangelogItem
    {
        public DateTime From { get; set; }
        /// <summary>
        /// The end is nullable, so an entry may be open-ended.
        /// </summary>
        public DateTime? To { get; set; }
        public string V { get; set; }
        public List<ChangelogItemType> Types { get; set; } = new List<ChangelogItemType>();
    }

    public class ChangelogItemType
    {
        public string Title { get; set; }
        public List<string> Items { get; set; } = new List<string>();
    }
}
