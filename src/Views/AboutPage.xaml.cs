/*
 * Shows the about page bound to a new AboutPageViewModel; a tapped link pushes the web view route
 * with its address and title as escaped query values.
 */
using System;
using Twitchy.ViewModels;
using Xamarin.Forms;

namespace Twitchy.Views
{
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            BindingContext = new AboutPageViewModel();
        }

        void OnLinkTapped(object sender, ItemTappedEventArgs e)
        {
            var link = (CoreLib.AboutLink)e.Item;
            Shell.Current.GoToAsync("webview?url=" + Uri.EscapeDataString(link.Url) + "&webtitle=" + Uri.EscapeDataString(link.Title));
        }
    }
}
