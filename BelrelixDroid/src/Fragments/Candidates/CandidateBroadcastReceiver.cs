/*
 * Passes a broadcast intent to the owning CandidatesFragment at most once. The first OnReceive
 * sets serviceCalled and calls ProcessIntentMessage, and later broadcasts are ignored while
 * serviceCalled stays true.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;

namespace Belrelix.Droid.Fragments.Candidates
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    class CandidateBroadcastReceiver : BroadcastReceiver
    {
        private CandidatesFragment owner;

        public bool serviceCalled { get; set; }

        public CandidateBroadcastReceiver()
        {
        }

        public CandidateBroadcastReceiver(CandidatesFragment owner)
        {
            this.owner = owner;
        }


        public override void OnReceive(Context context , Intent intent)
        {
            // serviceCalled is public, so another caller can reset it to false to let the next
            // broadcast through.
            if(!serviceCalled)
            {
                serviceCalled = true;
                owner.ProcessIntentMessage(intent);
            }
        }
    }
}
