/*
 * Shows the web view page, bound to a fresh WebViewPageViewModel on each push.
 */
using Twitchy.ViewModels;
using Xamarin.Forms;

namespace Twitchy.Views
{
    public partial class WebViewPage : ContentPage
    {
        public WebViewPage()
        {
            InitializeComponent();
            BindingContext = new WebViewPageViewModel();
        }
    }
}
