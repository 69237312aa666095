/*
 * Shows a full-screen WebView that loads the data URI of the intent that started the activity, and
 * of any later intent delivered to it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;

namespace SytaNia.Activities.Base
{
    [Activity]
    public class WebViewActivity : BaseActivity
    {
        WebView webView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            webView = new WebView(this);
            SetContentView(webView);
            webView.LoadUrl(Intent.DataString);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Reuses the existing view, so a later intent replaces the page rather than opening
            // another activity.
            webView.LoadUrl(intent.DataString);
        }
    }
}
