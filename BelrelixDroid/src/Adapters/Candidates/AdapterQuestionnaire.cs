using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Helpers;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// A questionnaire's answers: the first row (viewType 1) is its title with status and time,
    /// then one row per question. An answer that is a file shows the file's name, and a tap on it
    /// goes to the listener.
    /// </summary>
    public class AdapterQuestionnaire : RecyclerView.Adapter
    {
        Context context;
        List<CandidateQuestion> lstQuestions;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, FileAttribute item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterQuestionnaire(Context _context, List<CandidateQuestion> _lstQuestions)
        {
            context = _context;
            lstQuestions = _lstQuestions;
        }

        public override int ItemCount => lstQuestions.Count;

        public override int GetItemViewType(int position) => lstQuestions[position].viewType;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == Constants.TYPE_HEADER)
                return new ViewHolderHeader(inflater.Inflate(Resource.Layout.row_questionnaire_group, parent, false));
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_question_answer, parent, false));
            vh.tvAnswer.Click += (s, e) =>
            {
                var file = lstQuestions[vh.AdapterPosition].FileAttribute;
                if (file != null)
                    listener?.OnItemClick(vh.tvAnswer, file);
            };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = lstQuestions[position];
            if (holder is ViewHolderHeader header)
            {
                header.tvQsTitle.Text = item.Title;
                header.tvQsStatus.Text = item.TimeStamp.HasValue ? StringFormatters.DisplayStatusAndTimeStamp(item.Status, item.TimeStamp.Value) : item.Status;
                return;
            }
            var vh = holder as ViewHolder;
            vh.tvQuestion.Text = item.Question;
            if (item.FileAttribute != null)
            {
                vh.tvAnswer.Text = item.FileAttribute.Name;
                FileHelper.ExtensionIcon(context, item.FileAttribute.Name, vh.tvAnswer);
            }
            else
            {
                vh.tvAnswer.Text = item.Answer;
                vh.tvAnswer.SetCompoundDrawables(null, null, null, null);
            }
        }

        public class ViewHolderHeader : RecyclerView.ViewHolder
        {
            public TextView tvQsTitle, tvQsStatus;

            public ViewHolderHeader(View itemView) : base(itemView)
            {
                tvQsTitle = itemView.FindViewById<TextView>(Resource.Id.tvQsTitle);
                tvQsStatus = itemView.FindViewById<TextView>(Resource.Id.tvQsStatus);
            }
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvQuestion, tvAnswer;

            public ViewHolder(View itemView) : base(itemView)
            {
                tvQuestion = itemView.FindViewById<TextView>(Resource.Id.tvQuestion);
                tvAnswer = itemView.FindViewById<TextView>(Resource.Id.tvAnswer);
            }
        }
    }
}
