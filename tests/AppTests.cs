/*
 * The static constructor starts the app once for all tests and keeps its first screen in started.
 * Do empties the shared buffer before each command, so it returns only that command's output.
 * Every test shares one Shell and its navigation stack, so each one begins at an absolute route,
 * and a page that one test pushes can still be there for the next.
 */
using System;
using System.IO;
using Twitchy.ViewModels;
using Xamarin.Forms;
using Xunit;

// Drives the app through the phone stand-in, reading what it prints.
public class AppTests
{
    static readonly StringWriter screen = new StringWriter();
    static readonly string started;

    static AppTests()
    {
        Console.SetOut(screen);
        Phone.Start();
        started = screen.ToString();
    }

    static string Do(string command)
    {
        screen.GetStringBuilder().Clear();
        Phone.Do(command);
        return screen.ToString();
    }

    static T ViewModel<T>() => (T)Shell.Current.CurrentPage.BindingContext;

    [Fact]
    public void StartListsFirstSectionAndLoadMoreAppendsNextPage()
    {
        Assert.StartsWith("//root/politics | Politics\n- Budget passes\n- Bill vetoed\n- Bridge opens\nbutton", started);
        Do("//root/politics");
        ViewModel<SectionPageViewModel>().PageSize = 2;
        // With PageSize 2, a pull must end the list at the second article, and Load more must then
        // add the third.
        Assert.EndsWith("vetoed\nbutton: Load more\n\n", Do("pull"));
        Assert.EndsWith("passes\n- Bill vetoed\n- Bridge opens\nbutton: Load more\n\n", Do("tap Load more"));
    }

    [Fact]
    public void UnreachableFeedShowsAlertAndEndsBusy()
    {
        Do("//root/tipsheet");
        // Points the feed at local port 1; the test expects that fetch to fail with an alert and
        // busy to be cleared.
        ViewModel<SectionPageViewModel>().Site.Feed = "http://localhost:1/feed";
        Assert.StartsWith("alert: Error: Unable to load...\n", Do("pull"));
        Assert.False(ViewModel<SectionPageViewModel>().IsBusy);
    }

    [Fact]
    public void ArticleOpensInWebViewAndSharesItsAddress()
    {
        Do("//root/politics");
        Do("tap Bill vetoed");
        Assert.Equal("Politics", new SectionPageViewModel().Title);
        var viewModel = ViewModel<WebViewPageViewModel>();
        Assert.Equal("https://newsportal.example/2?noheader=1 Bill vetoed True", viewModel.Url + " " + viewModel.WebTitle + " " + viewModel.IsVip);
        // The share prints an empty Text between the title and the address, and the address lacks
        // noheader=1.
        Assert.StartsWith("share: Bill vetoed:  https://newsportal.example/2\n", Do("tap Share"));
        // Asserts that "yes" is not taken as VIP, where the tap had passed True.
        viewModel.Vip = "yes";
        Assert.False(viewModel.IsVip);
        // Pops the web view page off the Politics tab.
        Do("..");
    }

    [Fact]
    public void AboutListsLinksAndVersionOpensTestPage()
    {
        Do("//root/about");
        // ".." pops a test page that another test left.
        Assert.EndsWith("- About us\n- Privacy\n\n", Do(".."));
        Assert.StartsWith("//root/about/testpage | You found", Do("tap Version " + Xamarin.Essentials.AppInfo.VersionString));
    }

    [Fact]
    public void TestPageOpensWebSharesAndGoesToTipSheet()
    {
        Do("//root/about/testpage");
        Assert.StartsWith("browser: https://xamarin.com/platform\n", Do("tap Open web"));
        Assert.StartsWith("share: Share Text: test one https://newsportal.example\n", Do("tap Share"));
        Assert.Contains("//root/tipsheet | Tip sheet\n", Do("tap Tip sheet"));
    }
}
