using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// A one-choice list picker: loads its items off the UI thread, shows their texts, checks the
    /// current one, and returns the picked one to the caller.
    /// </summary>
    public abstract class SelectListActivity<T> : AppCompatActivity
    {
        private ListView lvItems;
        private LinearLayout linNoData;
        protected List<T> items;
        private CancellationTokenSource cts;
        private CancellationToken ct;

        protected abstract string NoDataMessage { get; }
        protected abstract Task<List<T>> LoadItems();
        protected abstract string TextOf(T item);
        protected abstract bool IsCurrent(T item);
        protected abstract void PutResult(Intent data, T item);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_select_list);
            InitViews();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            Task.Run(async () =>
            {
                try
                {
                    await GetItems();
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError(Title + " Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        private void InitViews()
        {
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) => Finish();
            lvItems = FindViewById<ListView>(Resource.Id.lvItems);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            FindViewById<TextView>(Resource.Id.tvNoDataMessage).Text = NoDataMessage;
            lvItems.ChoiceMode = ChoiceMode.Single;
            lvItems.ItemClick += ItemOnClick;
        }

        private async Task GetItems()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<T> response = await LoadItems();
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() => ShowItems(response ?? new List<T>()));
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                            UserLogout.Logout(this);
                        else
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    });
                }
            }
            else
            {
                RunOnUiThread(() => MyToast.ToastShort(this, Constants.CONNECTION_MESG));
            }
        }

        protected virtual void ShowItems(List<T> list)
        {
            items = list;
            linNoData.Visibility = items.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
            lvItems.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, items.ConvertAll(TextOf));
            int selected = items.FindIndex(IsCurrent);
            if (selected >= 0)
                lvItems.SetItemChecked(selected, true);
        }

        private void ItemOnClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent data = new Intent();
            PutResult(data, items[e.Position]);
            SetResult(Result.Ok, data);
            Finish();
        }
    }
}
