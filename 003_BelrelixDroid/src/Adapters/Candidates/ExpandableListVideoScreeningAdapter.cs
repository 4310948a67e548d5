using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Helpers;
using Belrelix.Models.Candidate;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// A candidate's video screenings: each group is a screening, and its one child tells its
    /// status; a completed screening's child opens the recorded answers.
    /// </summary>
    public class ExpandableListVideoScreeningAdapter : BaseExpandableListAdapter
    {
        FragmentActivity context;
        List<Questinnaire> lstVideoScreenings;

        public ExpandableListVideoScreeningAdapter(FragmentActivity _context, List<Questinnaire> _lstVideoScreenings)
        {
            context = _context;
            lstVideoScreenings = _lstVideoScreenings;
        }

        public override int GroupCount => lstVideoScreenings.Count;

        public override int GetChildrenCount(int groupPosition) => 1;

        public override Java.Lang.Object GetGroup(int groupPosition) => null;

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition) => null;

        public override long GetGroupId(int groupPosition) => groupPosition;

        public override long GetChildId(int groupPosition, int childPosition) => childPosition;

        public override bool HasStableIds => false;

        public override bool IsChildSelectable(int groupPosition, int childPosition) => true;

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_questionnaire_group, parent, false);
            var item = lstVideoScreenings[groupPosition];
            view.FindViewById<TextView>(Resource.Id.tvQsTitle).Text = string.IsNullOrWhiteSpace(item.Title) ? item.Name : item.Title;
            view.FindViewById<TextView>(Resource.Id.tvQsStatus).Text = StringFormatters.SetSentenceCase(item.Status);
            return view;
        }

        /// <summary>
        /// The child is built anew each time so its click handler belongs to this screening.
        /// </summary>
        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            var view = context.LayoutInflater.Inflate(Resource.Layout.row_question_answer, parent, false);
            var item = lstVideoScreenings[groupPosition];
            string statusTimeStamp = StringFormatters.DisplayStatusAndTimeStamp(item.Status, item.TimeStamp);
            bool completed = item.Status == "Completed";
            view.FindViewById<TextView>(Resource.Id.tvQuestion).Text = statusTimeStamp;
            view.FindViewById<TextView>(Resource.Id.tvAnswer).Text = completed ? "View answers" : string.Empty;
            if (completed)
                view.Click += (s, e) =>
                {
                    var intent = new Intent(context, typeof(VideoScreeningQsAnswerActivity));
                    intent.PutExtra("IVuePersonId", item.IVuePersonId);
                    intent.PutExtra("Question", item.Name);
                    intent.PutExtra("StatusTimeStamp", statusTimeStamp);
                    context.StartActivity(intent);
                };
            return view;
        }
    }
}
