/*
 * Declares the three callbacks, nested in the partial AdapterActivity, that report an ActivityFeed
 * item and its position to a receiver; the two click calls also pass the tapped view, while
 * pendingActionClick passes an activity type in its place.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;

using Java.Util;

using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Utility;

namespace Belrelix.Droid.Adapters.Candidates
{
    public partial class AdapterActivity : RecyclerView.Adapter
    {
        public interface OnItemClickListener
        {
            void onItemClick(View v, ActivityFeed item, int position);

            void onItemDisplayClick(View v, ActivityFeed item, int position);

            void pendingActionClick(ActivityFeed item, int position, int activityType);

        }
    }
}
