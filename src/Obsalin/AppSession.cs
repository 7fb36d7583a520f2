/*
 * Holds the mutable state of one scraping or automation run. This includes its identity, search
 * inputs, paging and scroll position, and processing flags. It also keeps the collected targets,
 * results and logs, plus insert, update and ignore counters. The constructor sets defaults and
 * empty lists, and SetData later swaps in whole result and log lists.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    // SESSION
    public class AppSession
    {
        
        // Untuk menampung data-data yang diperlukan selama proses scraping/otomasi berjalan.

        // Attribute bawaan
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }

        // unique
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }

        // attribute tambahan lainnya.
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        public DateTime LastUpdate { get; set; }

        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // Default cap of 10 targets unless a caller overrides it.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and ScrollKe both start at 1, so they count from one rather than zero.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;

            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            // LastUpdate is stamped in UTC both here and in SetData.
            LastUpdate = DateTime.UtcNow;
        }

        public void SetData(List<Lead> results, List<Log> logs)
        {
            // The caller's lists are stored by reference without copying, so later changes to them
            // show up in the session, and a null argument is stored as given.
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
