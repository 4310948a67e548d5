/*
 * Forwards a received intent to its owning JobsFragment through ProcessIntentMessage, at most once
 * per receiver instance, guarded by _serviceCalled.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Belrelix.Droid.Fragments.Jobs
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    class JobsBroadcastReceiver : BroadcastReceiver
    {
        public bool _serviceCalled { get; set; }

        private JobsFragment owner;

        public JobsBroadcastReceiver() : base()
        {
        }
        public JobsBroadcastReceiver(JobsFragment owner)
        {
            this.owner = owner;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // Later broadcasts are ignored until something resets _serviceCalled to false.
            if (!_serviceCalled)
            {
                _serviceCalled = true;
                owner.ProcessIntentMessage(intent);
            }
        }
    }
}
