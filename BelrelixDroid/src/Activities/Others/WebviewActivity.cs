using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Webkit;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Others
{
    /// <summary>
    /// Shows a candidate's social profile page, given as the "SocialProfileLink" extra, inside the
    /// app.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WebviewActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_webview);
            string link = Intent.GetStringExtra("SocialProfileLink");

            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = link;
            toolbar.SetNavigationIcon(Resource.Drawable.back_ios);
            toolbar.NavigationClick += (s, e) => Finish();

            WebView webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new WebViewClient());
            webView.LoadUrl(link);
        }
    }
}
