/*
 * Bindable state for page view models: a title, the site and two busy flags, each setter raising
 * PropertyChanged with the property's name so bindings refresh.
 */
using Xamarin.Forms;

namespace Twitchy.ViewModels
{
    public class BaseViewModel : BindableObject
    {
        string title;
        public string Title
        {
            get { return title; }
            set { title = value; OnPropertyChanged("Title"); }
        }
        CoreLib.Site site;
        public CoreLib.Site Site
        {
            get { return site; }
            set { site = value; OnPropertyChanged("Site"); }
        }
        bool isBusy;
        /// <summary>
        /// Phone.Show waits up to nine seconds for this to turn false before it prints a page.
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
            set { isBusy = value; OnPropertyChanged("IsBusy"); }
        }
        bool isPullToRefreshBusy;
        public bool IsPullToRefreshBusy
        {
            get { return isPullToRefreshBusy; }
            set { isPullToRefreshBusy = value; OnPropertyChanged("IsPullToRefreshBusy"); }
        }
    }
}
