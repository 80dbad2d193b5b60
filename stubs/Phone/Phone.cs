// Stand-in for the phone and Xamarin.Forms' renderers: shows pages as text, takes typed commands.
using System.Reflection;
using Twitchy.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

public class Phone : DispatchProxy
{
    static Page shown;

    public static void Main()
    {
        Start();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Do(line);
        }
    }

    public static void Start()
    {
        Device.PlatformServices = Create<IPlatformServices, Phone>();
        DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Phone>());
        MessagingCenter.Subscribe<Page, AlertArguments>(Device.PlatformServices, Page.AlertSignalName, (page, alert) =>
        {
            // Every alert is printed and answered at once with true, where the platform's
            // renderers show a dialog and wait for the user.
            Console.WriteLine("alert: " + alert.Title + ": " + alert.Message);
            alert.SetResult(true);
        });
        new Twitchy.App().MainPage.IsPlatformEnabled = true;
        Show();
    }

    public static void Do(string command)
    {
        if (command == "pull")
        {
            shown.Descendants().OfType<ListView>().First().BeginRefresh();
        }
        else if (command.StartsWith("tap "))
        {
            Screen().First(n => n.Text == command.Substring(4)).Tap();
        }
        else
        {
            Shell.Current.GoToAsync(command).Wait();
        }
        Show();
    }

    static void Show()
    {
        var shell = Shell.Current;
        ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        if (shell.CurrentPage != shown)
        {
            shown?.SendDisappearing();
            shown = shell.CurrentPage;
            shown.SendAppearing();
        }
        SpinWait.SpinUntil(() => !((BaseViewModel)shown.BindingContext).IsBusy, 9000);
        Console.WriteLine(shell.CurrentState.Location + " | " + shown.Title);
        foreach (var item in Screen())
        {
            Console.WriteLine(item.Mark + item.Text);
        }
        Console.WriteLine();
    }

    // What the page shows, each with what a tap does.
    static IEnumerable<(string Mark, string Text, Action Tap)> Screen()
    {
        foreach (IMenuItemController item in shown.ToolbarItems)
        {
            yield return ("toolbar: ", ((MenuItem)item).Text, item.Activate);
        }
        foreach (var view in shown.Descendants().OfType<VisualElement>().Where(n => n.IsVisible))
        {
            if (view is Label label)
            {
                yield return ("", label.Text, () => ((TapGestureRecognizer)label.GestureRecognizers[0]).SendTapped(label));
            }
            if (view is Button button)
            {
                yield return ("button: ", button.Text, button.SendClicked);
            }
            if (view is ListView list)
            {
                var rows = list.TemplatedItems.Cast<TextCell>().ToList();
                foreach (var row in rows)
                {
                    yield return ("- ", row.Text, () => list.NotifyRowTapped(rows.IndexOf(row), row));
                }
            }
            if (view is WebView web)
            {
                yield return ("web: ", ((UrlWebViewSource)web.Source).Url, null);
            }
        }
    }

    // What Xamarin.Forms asks of a phone.
    protected override object Invoke(MethodInfo method, object[] args)
    {
        switch (method.Name)
        {
            case "get_RuntimePlatform":
                // Always reports Android, whatever machine runs it.
                return Device.Android;
            case "get_IsInvokeRequired":
                return false;
            case "get_RequestedTheme":
                return OSAppTheme.Light;
            case "GetAssemblies":
                return AppDomain.CurrentDomain.GetAssemblies();
            // Runs the action at once on the calling thread, where the real platforms queue it for
            // the UI thread.
            case "BeginInvokeOnMainThread":
                ((Action)args[0])();
                return null;
            case "OpenUriAction":
                // Prints the address instead of opening a browser.
                Console.WriteLine("browser: " + args[0]);
                return null;
            case "GetSystemResources":
                return new ResourceDictionary();
        }
        // Any other platform member throws.
        throw new NotSupportedException(method.Name);
    }
}
