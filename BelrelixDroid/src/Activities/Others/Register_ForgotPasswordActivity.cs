using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Webkit;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Others
{
    /// <summary>
    /// Shows the web page for registering or for resetting the password; the "type" extra picks
    /// which ("RegisterToBelrelix" or "ForgotPasswordBelrelix").
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Register_ForgotPasswordActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_webview);
            bool isRegister = Intent.GetStringExtra("type") == "RegisterToBelrelix";

            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = isRegister ? "Register" : "Forgot password";
            toolbar.SetNavigationIcon(Resource.Drawable.back_ios);
            toolbar.NavigationClick += (s, e) => Finish();

            WebView webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new WebViewClient());
            webView.LoadUrl(Config.BaseUrl_PAGE + (isRegister ? Config.android_RegisterUrl : Config.android_ForgetPasswordUrl));
        }
    }
}
