using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// A message to the candidate of the "candidateId" extra, sent once from the toolbar's Send
    /// item after the form is checked; a sent message reloads the candidate's details.
    /// </summary>
    public abstract class SendMessageActivity : AppCompatActivity
    {
        Toolbar toolbar;
        protected int candidateId;
        bool _isclicked;

        /// <summary>The layout of the form and the kind of message ("Email", "SMS") for the title and the toasts.</summary>
        protected abstract int Layout { get; }
        protected abstract string Kind { get; }

        /// <summary>What the form still lacks, or null when it can be sent.</summary>
        protected abstract string Missing();

        protected abstract Task Send();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Layout);
            Title = "Send " + Kind;
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_close_24dp);
            toolbar.NavigationClick += (o, e) => Finish();
            candidateId = Intent.GetIntExtra("candidateId", 0);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            menu.FindItem(Resource.Id.menuDecoratedSaveId).SetTitle("Send");
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId && !_isclicked)
            {
                _isclicked = true;
                SendAsync();
            }
            return true;
        }

        async void SendAsync()
        {
            string missing = Missing();
            if (missing != null)
            {
                _isclicked = false;
                MyToast.CustomToastShort(this, missing, Resource.Drawable.error_toast);
                return;
            }
            if (!Connectivity.IsHostReachable())
            {
                _isclicked = false;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            try
            {
                await Send();
                Constants.RELOAD_CANDIDATE_DETAILS = true;
                MyToast.CustomToastShort(this, "Success - " + Kind + " sent", Resource.Drawable.success_toast);
                Finish();
            }
            catch (Exception ex)
            {
                _isclicked = false;
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
        }
    }
}
