/*
 * Backs the About page with the app's version and build strings from the platform, the about links
 * of the site named Twitchy, and a command that opens the test page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using Twitchy;
using Twitchy.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Twitchy.ViewModels

{
    public class AboutPageViewModel : BaseViewModel
    {

        public AboutPageViewModel()
        {
            Title = "About";
            Site = CydavikService.GetSite("Twitchy");
            // AboutLinks stays null when the site is missing or has no links.
            if (Site != null && Site.AboutLinks.Any())
            {
                AboutLinks = Site.AboutLinks.ToList();
            }
            NavigateCommand = new Command(() =>
            {
                // A relative route, so the test page is pushed onto the current navigation stack.
                Shell.Current.GoToAsync("testpage", true);
            });
        }
        public string VersionString
        {
            get { return AppInfo.VersionString; }
        }

        public string BuildString
        {
            get { return AppInfo.BuildString; }
        }
        public List<CoreLib.AboutLink> AboutLinks { get; set; }

        public ICommand NavigateCommand { get; set; }
    }

}
