using System.Collections.Generic;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Belrelix.Helpers;
using Belrelix.Models.Candidate;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// A candidate's questionnaires: each group is a questionnaire with its status and time, and
    /// its children are the questions with the candidate's answers.
    /// </summary>
    public class ExpandableQsListAdapter : BaseExpandableListAdapter
    {
        protected FragmentActivity context;
        protected List<Questinnaire> lstQuestionnaires;

        public ExpandableQsListAdapter(FragmentActivity _context, List<Questinnaire> _lstQuestionnaires)
        {
            context = _context;
            lstQuestionnaires = _lstQuestionnaires;
        }

        public override int GroupCount => lstQuestionnaires.Count;

        public override int GetChildrenCount(int groupPosition) => lstQuestionnaires[groupPosition].CandidateQuestions?.Count ?? 0;

        public override Java.Lang.Object GetGroup(int groupPosition) => null;

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition) => null;

        public override long GetGroupId(int groupPosition) => groupPosition;

        public override long GetChildId(int groupPosition, int childPosition) => childPosition;

        public override bool HasStableIds => false;

        public override bool IsChildSelectable(int groupPosition, int childPosition) => true;

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_questionnaire_group, parent, false);
            var item = lstQuestionnaires[groupPosition];
            view.FindViewById<TextView>(Resource.Id.tvQsTitle).Text = string.IsNullOrWhiteSpace(item.Title) ? item.Name : item.Title;
            view.FindViewById<TextView>(Resource.Id.tvQsStatus).Text = StatusOf(item);
            return view;
        }

        protected virtual string StatusOf(Questinnaire item) => StringFormatters.DisplayStatusAndTimeStamp(item.Status, item.TimeStamp);

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.row_question_answer, parent, false);
            var question = lstQuestionnaires[groupPosition].CandidateQuestions[childPosition];
            view.FindViewById<TextView>(Resource.Id.tvQuestion).Text = question.Question;
            view.FindViewById<TextView>(Resource.Id.tvAnswer).Text = question.FileAttribute?.Name ?? question.Answer;
            return view;
        }
    }
}
