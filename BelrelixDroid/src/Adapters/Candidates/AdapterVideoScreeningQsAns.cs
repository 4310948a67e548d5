using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Models.Candidate;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// A video screening's answers: the first row (viewType 1) is the screening's title with
    /// status and time, then one row per question with the answer's length. A tap on an answer
    /// goes to the listener with the row's position.
    /// </summary>
    public class AdapterVideoScreeningQsAns : RecyclerView.Adapter
    {
        List<VideoQuestionnaireAnswers> lstAnswers;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClick(View v, VideoQuestionnaireAnswers item, int position);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterVideoScreeningQsAns(Context _context, List<VideoQuestionnaireAnswers> _lstAnswers)
        {
            lstAnswers = _lstAnswers;
        }

        public override int ItemCount => lstAnswers.Count;

        public override int GetItemViewType(int position) => lstAnswers[position].viewType;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == Constants.TYPE_HEADER)
                return new AdapterQuestionnaire.ViewHolderHeader(inflater.Inflate(Resource.Layout.row_questionnaire_group, parent, false));
            var vh = new AdapterQuestionnaire.ViewHolder(inflater.Inflate(Resource.Layout.row_question_answer, parent, false));
            vh.ItemView.Click += (s, e) => listener?.onItemClick(vh.ItemView, lstAnswers[vh.AdapterPosition], vh.AdapterPosition);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = lstAnswers[position];
            if (holder is AdapterQuestionnaire.ViewHolderHeader header)
            {
                header.tvQsTitle.Text = item.QsTitle;
                header.tvQsStatus.Text = item.StatusTimeStamp;
                return;
            }
            var vh = holder as AdapterQuestionnaire.ViewHolder;
            vh.tvQuestion.Text = item.QuestionText;
            vh.tvAnswer.Text = TimeSpan.FromSeconds(item.Duration).ToString(@"m\:ss");
        }
    }
}
