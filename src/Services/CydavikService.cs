/*
 * Reads the embedded sites.json resource on each call, parses all sites, and returns the first
 * whose Name equals the given one exactly, or null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Twitchy
{
    public static class CydavikService
    {
        public static CoreLib.Site GetSite(string name)
        {
            using (var reader = new StreamReader(typeof(CydavikService).Assembly.GetManifestResourceStream("Twitchy.Services.sites.json")))
            {
                return JsonConvert.DeserializeObject<List<CoreLib.Site>>(reader.ReadToEnd()).FirstOrDefault(n => n.Name == name);
            }
        }
    }
}
