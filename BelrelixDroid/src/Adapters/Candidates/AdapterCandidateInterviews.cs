using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Models.Candidate;
using Belrelix.Utility;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// A candidate's interviews (name and type, slot time, venue, the candidate's slot status),
    /// with a trailing loading row while more pages remain.
    /// </summary>
    public class AdapterCandidateInterviews : PagedAdapter<InterviewData>
    {
        #region Variables
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClick(View v, InterviewData item);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterCandidateInterviews(Context _context)
        {
        }

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_candidate_interview, parent, false));
            vh.linInterviewItem.Click += (s, e) => listener?.onItemClick(vh.linInterviewItem, items[vh.AdapterPosition]);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh)) return;
            var item = items[position];
            vh.tvInterviewName.Text = string.Join(" - ", new[] { item.Name, item.InterviewType }.Where(t => !string.IsNullOrWhiteSpace(t)));
            vh.tvInterviewDate.Text = DateTimeFormater.FormatDate(item.SlotStartTime ?? item.Date) + " " + DateTimeFormater.Time_With_am_pm(item.SlotStartTime ?? item.Date);
            vh.tvInterviewVenue.Text = string.Join(", ", new[] { item.Venue, item.Address }.Where(t => !string.IsNullOrWhiteSpace(t)));
            vh.tvSlotStatus.Text = item.SlotStatus;
            vh.tvInterviewArchived.Visibility = item.Archived ? ViewStates.Visible : ViewStates.Gone;
        }
        #endregion

        #region ViewHolders
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linInterviewItem;
            public TextView tvInterviewName, tvInterviewDate, tvInterviewVenue, tvSlotStatus, tvInterviewArchived;

            public ViewHolder(View itemView) : base(itemView)
            {
                linInterviewItem = itemView.FindViewById<LinearLayout>(Resource.Id.linInterviewItem);
                tvInterviewName = itemView.FindViewById<TextView>(Resource.Id.tvInterviewName);
                tvInterviewDate = itemView.FindViewById<TextView>(Resource.Id.tvInterviewDate);
                tvInterviewVenue = itemView.FindViewById<TextView>(Resource.Id.tvInterviewVenue);
                tvSlotStatus = itemView.FindViewById<TextView>(Resource.Id.tvSlotStatus);
                tvInterviewArchived = itemView.FindViewById<TextView>(Resource.Id.tvInterviewArchived);
            }
        }
        #endregion
    }
}
