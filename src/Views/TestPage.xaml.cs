/*
 * Shows the test page bound to a new TestPageViewModel.
 */
using Twitchy.ViewModels;
using Xamarin.Forms;

namespace Twitchy.Views
{
    public partial class TestPage : ContentPage
    {
        public TestPage()
        {
            InitializeComponent();
            BindingContext = new TestPageViewModel();
        }
    }
}
