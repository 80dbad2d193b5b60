/*
 * Holds the state of a web page view that Shell navigation fills in. The url and webtitle query
 * parameters are URL-decoded into Url and WebTitle, and vip is parsed into IsVip, with each
 * raising a change notification. The share command reads Url and WebTitle when it runs, not at
 * construction.
 */
using System;
using System.Windows.Input;
using Twitchy;
using Twitchy.CustomRenderer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Twitchy.Views;
using Xamarin.Essentials;

namespace Twitchy.ViewModels
{
    [QueryProperty("Url", "url")]
    [QueryProperty("WebTitle", "webtitle")]
    [QueryProperty("Vip", "vip")]
    public class WebViewPageViewModel : BaseViewModel
    {
        public WebViewPageViewModel()
        {
            Title = "qq";
            // Removes only the exact text "?noheader=1" from the shared link, so the shared
            // address omits that flag while other query text is kept.
            ShareCommand = new Command(async () => await Share.RequestAsync(new ShareTextRequest
            {
                Title = WebTitle,
                Uri = Url.Replace("?noheader=1", "")

            }));
        }
        string vip;
        public string Vip
        {
            set
            {
                // Anything other than "true" or "false" in any case leaves isVip false, so a bad
                // value means not VIP.
                bool.TryParse(value, out bool isVip);
                IsVip = isVip;
                OnPropertyChanged("IsVip");
            }
        }
        bool isvip;
        public bool IsVip
        {
            get { return isvip; }
            set
            {
                isvip = value;
                OnPropertyChanged("IsVip");
            }
        }
        string url;
        public string Url
        {
            get { return url; }
            set
            {
                // A null value is stored as an empty string, so Url's getter returns no null after
                // any set.
                url = System.Net.WebUtility.UrlDecode(value ?? ""); OnPropertyChanged("Url");
            }
        }
        string webtitle;
        public string WebTitle
        {
            get { return webtitle; }
            set
            {
                webtitle = System.Net.WebUtility.UrlDecode(value);
                OnPropertyChanged("WebTitle");
            }
        }
        public ICommand ShareCommand { get; set; }
    }
}
