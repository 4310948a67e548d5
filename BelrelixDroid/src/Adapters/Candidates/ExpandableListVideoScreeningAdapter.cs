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
    public class ExpandableListVideoScreeningAdapter : ExpandableQsListAdapter
    {
        public ExpandableListVideoScreeningAdapter(FragmentActivity _context, List<Questinnaire> _lstVideoScreenings) : base(_context, _lstVideoScreenings)
        {
        }

        public override int GetChildrenCount(int groupPosition) => 1;

        protected override string StatusOf(Questinnaire item) => StringFormatters.SetSentenceCase(item.Status);

        /// <summary>
        /// The child is built anew each time so its click handler belongs to this screening.
        /// </summary>
        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            var view = context.LayoutInflater.Inflate(Resource.Layout.row_question_answer, parent, false);
            var item = lstQuestionnaires[groupPosition];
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
