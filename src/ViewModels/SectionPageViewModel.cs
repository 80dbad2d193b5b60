/*
 * Loads a paged article feed for one site section, choosing the section from the current Shell
 * location at construction. Both commands go through one loader. A plain load clears the list and
 * fetches page 1, while load more fetches the page after PageIndex and appends it. The busy flags
 * keep loads from overlapping.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Twitchy;
using Twitchy.Views;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Twitchy.ViewModels

{
    public class SectionPageViewModel : BaseViewModel
    {
        ObservableCollection<CoreLib.Article> articles;
        public SectionPageViewModel()
        {

            // Splitting "//root/sports" yields "", "", "root" and "sports", so index 3 is the
            // section segment.
            string location = Shell.Current.CurrentState.Location.OriginalString;
            // The route is the section's segment of the current Shell location, e.g.
            // "//root/sports" or "//root/sports/webview" gives "sports".
            var route = location.Split('/')[3];
                  Site = CydavikService.GetSite("Twitchy");
            var section = Site?.Sections.FirstOrDefault(n=>n.Route==route);
            // Section holds the section's Id as text, and that text is what is passed to the feed
            // service.
            Section = section.Id.ToString();
            Title = section.Name;

            Articles = new ObservableCollection<CoreLib.Article>();
            LoadCommand = new Command(async () => await ExecuteLoadCommand(false));
            LoadMoreCommand = new Command(async () => await ExecuteLoadCommand(true));
        }


        public Command LoadCommand { get; set; }
        public Command LoadMoreCommand { get; set; }

        public string Section { get; set; }
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 15;


        public CoreLib.SystemObjectType SystemObjectType { get; set; }

        public ObservableCollection<CoreLib.Article> Articles
        {
            get { return articles; }
            set
            {
                articles = value;
                OnPropertyChanged("Articles");
            }
        }

        async Task ExecuteLoadCommand(bool loadmore)
        {
            // Both flags are set before the first await, so a second command fired while one is
            // running returns at once.
            if (IsBusy || IsPullToRefreshBusy)
                return;

            IsPullToRefreshBusy = true;
            IsBusy = true;
            try
            {
                // A plain load replaces the list with page 1; load more appends the next page.
                if (!loadmore)
                {
                    Articles.Clear();
                }
                var page = loadmore ? PageIndex + 1 : 1;
                var feed = await FeedService.GetFeed(Site, Section, page, PageSize);
                foreach (var item in feed)
                {
                    Articles.Add(item);
                }
                // PageIndex advances only after the feed has been added, so a failed load keeps
                // the old page. For example, with PageIndex 2, load more asks for page 3 and sets
                // PageIndex to 3 on success.
                PageIndex = page;
            }
            catch (System.Exception)
            {
                // Any failure, including a null feed, ends up here; the alert is raised from the
                // Shell that is shown.
                await Shell.Current.DisplayAlert("Error", "Unable to load...", "OK");
            }
            finally
            {
                IsPullToRefreshBusy = false;
                IsBusy = false;
            }
        }

    }

}
