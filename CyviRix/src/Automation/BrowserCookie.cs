/*
 * Holds one browser cookie's name, value, domain, path and an optional, nullable expiry time.
 */
using System;

namespace CyviRix.Automation
{
    public class BrowserCookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
        public DateTime? Expiry { get; set; }
    }
}
