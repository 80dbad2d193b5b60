/*
 * Builds one Shell item, with route "root", holding a tab per section of the Twitchy site in list
 * order, plus a final About tab.
 */
using Twitchy.Views;
using Xamarin.Forms;

namespace Twitchy
{
    public class AppShell : Shell
    {
        public AppShell()
        {
            var root = new ShellItem { Route = "root" };
            foreach (var section in CydavikService.GetSite("Twitchy").Sections)
            {
                root.Items.Add(new ShellContent { Title = section.Name, Route = section.Route, ContentTemplate = new DataTemplate(typeof(SectionPage)) });
            }
            root.Items.Add(new ShellContent { Title = "About", Route = "about", ContentTemplate = new DataTemplate(typeof(AboutPage)) });
            Items.Add(root);
            // Registered routes push onto the current tab, as in //root/about/testpage.
            Routing.RegisterRoute("testpage", typeof(TestPage));
            Routing.RegisterRoute("webview", typeof(WebViewPage));
        }
    }
}
