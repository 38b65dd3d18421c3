/*
 * Plain data carriers with no logic beyond a single ExtId comparison. Lead rows are serialized by
 * Sorting.Save as the JSON body under their property names, and List is what Sorting.Index and
 * Sorting.Add deserialize from the server's answers. LeadTarget holds an ad still to be read, and
 * ModelTargetSementara matches targets by ExtId. The remaining classes hold column widths, event
 * data and browser settings, all with default values until they are set.
 */
using System;

namespace Obsalin
{
    /// <summary>A poster's details: one row of the results.</summary>
    public class Lead
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Search { get; set; }
        public string Country { get; set; }
        public string Address { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Sorting.Save sends this under the key "ExtId".
        /// </summary>
        public string ExtId { get; set; }
        /// <summary>
        /// Defaults to false, and it is serialized with the other properties when leads are saved.
        /// </summary>
        public bool IsSaved { get; set; }
    }

    /// <summary>One row of the logs.</summary>
    public class Log
    {
        public DateTime Time { get; set; }
        public string Source { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }
    }

    /// <summary>An ad found on a list page, whose details are still to be read.</summary>
    public class LeadTarget
    {
        /// <summary>
        /// Sets every property except IsDone, which starts false.
        /// </summary>
        public LeadTarget(string extId, string text, string url, string toolCode, string keyword)
        {
            ExtId = extId;
            Text = text;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }

        public string ExtId { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string Keyword { get; set; }
        public bool IsDone { get; set; }
    }

    public class ModelTargetSementara
    {
        public string ExtId { get; set; }

        /// <summary>
        /// Its signature fits Predicate&lt;LeadTarget&gt;, so it can be passed to List.Find as a
        /// method group. The comparison is ordinal, and two null ExtIds count as a match.
        /// </summary>
        public bool Found(LeadTarget target)
        {
            return target.ExtId == ExtId;
        }
    }

    /// <summary>Widths of the result columns.</summary>
    public class TabResult
    {
        /// <summary>
        /// All widths default to 0 until set.
        /// </summary>
        public int Name { get; set; }
        public int Phone { get; set; }
        public int Email { get; set; }
        public int Search { get; set; }
        public int Country { get; set; }
        public int Address { get; set; }
    }

    /// <summary>A lead list of the user on the server.</summary>
    public class List
    {
        /// <summary>
        /// Lowercase names match the server's JSON keys; the id is kept as a string.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
    }

    public class ObsalinEventArgs : EventArgs
    {
        public ObsalinEventArgs(string url)
        {
            Url = url;
        }

        /// <summary>
        /// Get-only, so the Url is fixed once the args are built.
        /// </summary>
        public string Url { get; }
    }

    public class ObsalinBrowserConfig
    {
        /// <summary>
        /// Every bool here defaults to false and every string to null.
        /// </summary>
        public bool IsDefaultImageDetection { get; set; }
        public string SessionFolder { get; set; }
        public string OpeningUrl { get; set; }
        public bool AutoInitBrowser { get; set; }
        public bool AutoInitDriver { get; set; }
        public bool AutoOpenDevTools { get; set; }
        public bool IsAllowImages { get; set; }
        public bool DeleteFolderBeforeStart { get; set; }
        public bool IsDebug { get; set; }
    }
}
