// Stand-in for the phone's side of Xamarin.Essentials: the running program's version, a printed share sheet.
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        static System.Version Version => Assembly.GetEntryAssembly().GetName().Version;
        public static string VersionString => Version.ToString(3);
        public static string BuildString => Version.Revision.ToString();
    }

    public class ShareTextRequest
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Uri { get; set; }
    }

    public static class Share
    {
        /// <summary>
        /// Prints the request and returns, where Xamarin.Essentials opens the system share sheet.
        /// </summary>
        public static Task RequestAsync(ShareTextRequest request)
        {
            System.Console.WriteLine("share: " + request.Title + ": " + request.Text + " " + request.Uri);
            return Task.CompletedTask;
        }
    }
}
