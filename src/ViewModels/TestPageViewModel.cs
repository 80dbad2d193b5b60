/*
 * Drives a test page with commands that open a web address in the browser, share a fixed text and
 * link through the system share sheet, and jump to the tipsheet route.
 */
using System;
using System.Windows.Input;

using Twitchy;
using Twitchy.Views;
using Xamarin.Forms;
namespace Twitchy.ViewModels

{
    public class TestPageViewModel : BaseViewModel
    {
        public TestPageViewModel()
        {
            Title = "You found the secret test page! ";
            OpenWebCommand = new Command(() => Device.OpenUri(new Uri("https://xamarin.com/platform")));
            SocialShareCommand = new Command(async () => await Xamarin.Essentials.Share.RequestAsync(new Xamarin.Essentials.ShareTextRequest
            {
                Text = "test one",
                Title = "Share Text",
                Uri = "https://newsportal.example"
            }));

            NavigateCommand = new Command(() =>
            {
                // The absolute "//root/" route resets navigation to the tipsheet page rather than
                // pushing onto the stack.
                Shell.Current.GoToAsync("//root/tipsheet", true);
            });
        }

        /// <summary>
        /// Makes bound controls re-query whether the share command can run.
        /// </summary>
        void RefreshCanExecutes()
        {
            (SocialShareCommand as Command)?.ChangeCanExecute();
        }

        public ICommand NavigateCommand { get; set; }

        public ICommand OpenWebCommand { get; }
        public ICommand SocialShareCommand { get; }
    }

}
