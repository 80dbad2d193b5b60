/*
 * Starts the app with an AppShell as its main page.
 */
using Xamarin.Forms;

namespace Twitchy
{
    public class App : Application
    {
        public App()
        {
            MainPage = new AppShell();
        }
    }
}
