/*
 * Fetches one page of a section's articles from the site's feed address with one shared
 * HttpClient, and parses the JSON array into Articles.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Twitchy
{
    public static class FeedService
    {
        static readonly HttpClient client = new HttpClient();

        public static async Task<List<CoreLib.Article>> GetFeed(CoreLib.Site site, string section, int pageIndex, int pageSize)
        {
            // A non-success status makes GetStringAsync throw to the caller.
            var json = await client.GetStringAsync(site.Feed + "?section=" + section + "&page=" + pageIndex + "&size=" + pageSize);
            return JsonConvert.DeserializeObject<List<CoreLib.Article>>(json);
        }
    }
}
