using Android.Content;
using Belrelix.Droid.Activities.Candidates;

namespace Belrelix.Droid.Receivers
{
    /// <summary>
    /// Hands the date and time picked in Date_PickerDialog (ACTION_DATE_TIME_RECEIVER, extra
    /// "DateTime") to the reject-reason screen. Not exported, so only local broadcasts reach it.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class DateTimeBroadcastReceiver : BroadcastReceiver
    {
        private SelectRejectReasonActivity owner;

        /// <summary>
        /// Once set, later broadcasts are ignored until the owner clears it.
        /// </summary>
        public bool serviceCalled { get; set; }

        public DateTimeBroadcastReceiver()
        {
        }

        public DateTimeBroadcastReceiver(SelectRejectReasonActivity owner)
        {
            this.owner = owner;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (!serviceCalled && owner != null)
            {
                serviceCalled = true;
                owner.onSpecDateClick(intent);
            }
        }
    }
}
