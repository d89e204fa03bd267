/*
 * Nested classes that hold a versions document: a timestamp plus four release channels. Each
 * channel has a name, version, revision and per-platform download entries. Every channel has its
 * own numbered copy of the download types, and only Dev and Canary carry headless-shell entries.
 */
using System;

namespace CyviRix.Automation
{
    public class ChromeDriverVersions
    {
        public DateTime timestamp { get; set; }
        public Channels channels { get; set; }

        /// <summary>
        /// Holds exactly one entry for each release channel; a channel that is absent from the data
        /// stays null.
        /// </summary>
        public class Channels
        {
            public Stable Stable { get; set; }
            public Beta Beta { get; set; }
            public Dev Dev { get; set; }
            public Canary Canary { get; set; }
        }

        /// <summary>
        /// Stable channel entry; `version` and `revision` are strings, so no numeric parsing takes
        /// place here.
        /// </summary>
        public class Stable
        {
            public string channel { get; set; }
            public string version { get; set; }
            public string revision { get; set; }
            public Downloads downloads { get; set; }
        }

        /// <summary>
        /// Download lists for Stable: a browser build and a driver build for each platform, each
        /// given as a platform name and a URL.
        /// </summary>
        public class Downloads
        {
            public Chrome[] chrome { get; set; }
            public Chromedriver[] chromedriver { get; set; }
        }

        public class Chrome
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        public class Chromedriver
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        /// <summary>
        /// Beta has the same shape as Stable but uses its own numbered download types.
        /// </summary>
        public class Beta
        {
            public string channel { get; set; }
            public string version { get; set; }
            public string revision { get; set; }
            public Downloads1 downloads { get; set; }
        }

        public class Downloads1
        {
            public Chrome1[] chrome { get; set; }
            public Chromedriver1[] chromedriver { get; set; }
        }

        public class Chrome1
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        public class Chromedriver1
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        /// <summary>
        /// Dev adds a headless-shell list alongside the browser and driver lists.
        /// </summary>
        public class Dev
        {
            public string channel { get; set; }
            public string version { get; set; }
            public string revision { get; set; }
            public Downloads2 downloads { get; set; }
        }

        /// <summary>
        /// A platform not listed in one array may still appear in another, so each array must be
        /// searched on its own.
        /// </summary>
        public class Downloads2
        {
            public Chrome2[] chrome { get; set; }
            public Chromedriver2[] chromedriver { get; set; }
            public ChromeHeadlessShell[] chromeheadlessshell { get; set; }
        }

        public class Chrome2
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        public class Chromedriver2
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        public class ChromeHeadlessShell
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        /// <summary>
        /// Canary has the same shape as Dev, with another numbered set of download types.
        /// </summary>
        public class Canary
        {
            public string channel { get; set; }
            public string version { get; set; }
            public string revision { get; set; }
            public Downloads3 downloads { get; set; }
        }

        public class Downloads3
        {
            public Chrome3[] chrome { get; set; }
            public Chromedriver3[] chromedriver { get; set; }
            public ChromeHeadlessShell1[] chromeheadlessshell { get; set; }
        }

        public class Chrome3
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        public class Chromedriver3
        {
            public string platform { get; set; }
            public string url { get; set; }
        }

        public class ChromeHeadlessShell1
        {
            public string platform { get; set; }
            public string url { get; set; }
        }
    }
}
