/*
 * A WebView subclass adding no members beyond an empty constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Twitchy.CustomRenderer
{
    public class CydavikWebView : WebView
    {


        public CydavikWebView()
        {

        }
    }
}
