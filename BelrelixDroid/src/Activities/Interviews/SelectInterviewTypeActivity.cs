using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Belrelix.Models.Common;
using Belrelix.Services;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// Picks an interview type. Takes the current one as InterviewTypeId (and AllTypes to offer
    /// "All", type 0, for the filter) and returns the chosen one as TextData (name) and ValueData
    /// (id).
    /// </summary>
    [Activity(Label = "Interview Type", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectInterviewTypeActivity : SelectListActivity<LookupVM>
    {
        protected override string NoDataMessage => "No Interview Types";

        protected override Task<List<LookupVM>> LoadItems() => InterviewsService.Instance.GetInterviewCategories();

        protected override void ShowItems(List<LookupVM> interviewTypes)
        {
            if (Intent.GetBooleanExtra("AllTypes", false))
                interviewTypes.Insert(0, new LookupVM { Text = "All", Value = "0" });
            base.ShowItems(interviewTypes);
        }

        protected override string TextOf(LookupVM item) => item.Text;

        protected override bool IsCurrent(LookupVM item) => item.Value == Intent.GetIntExtra("InterviewTypeId", 0).ToString();

        protected override void PutResult(Intent data, LookupVM item)
        {
            data.PutExtra("TextData", item.Text);
            data.PutExtra("ValueData", item.Value);
        }
    }
}
