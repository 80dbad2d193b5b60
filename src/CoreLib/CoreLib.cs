/*
 * Data types filled from JSON: a Site with its feed address, sections and about links, and the
 * Articles a feed returns.
 */
namespace CoreLib
{
    public class Site
    {
        public string Name { get; set; }
        public string Feed { get; set; }
        public Section[] Sections { get; set; }
        public AboutLink[] AboutLinks { get; set; }
    }

    public class Section
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Route { get; set; }
    }

    public class AboutLink
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }

    public class Article
    {
        public string Title { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Sent to the web view page as its vip query value when an article is tapped.
        /// </summary>
        public bool Vip { get; set; }
    }

    public enum SystemObjectType
    {
    }
}
