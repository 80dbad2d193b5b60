/*
 * Lists a section's articles through its view model and opens a tapped one in the web view page.
 */
using System;
using Twitchy.ViewModels;
using Xamarin.Forms;

namespace Twitchy.Views
{
    public partial class SectionPage : ContentPage
    {
        SectionPageViewModel viewModel;
        public SectionPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new SectionPageViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loading only when the list is empty keeps the articles already fetched when the page
            // reappears.
            if (viewModel.Articles.Count == 0)
            {
                viewModel.LoadCommand.Execute(null);
            }
        }

        void OnArticleTapped(object sender, ItemTappedEventArgs e)
        {
            var article = (CoreLib.Article)e.Item;
            // noheader=1 is added before escaping, so it travels inside the url value; Vip is sent
            // as True or False.
            Shell.Current.GoToAsync("webview?url=" + Uri.EscapeDataString(article.Url + "?noheader=1") + "&webtitle=" + Uri.EscapeDataString(article.Title) + "&vip=" + article.Vip);
        }
    }
}
