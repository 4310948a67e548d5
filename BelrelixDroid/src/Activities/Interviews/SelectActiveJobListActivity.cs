using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Belrelix.Models.Jobs;
using Belrelix.Services;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// Picks the active job an interview is for. Takes the current one as primaryJobID and returns
    /// the chosen one as selectedJobName and selectedJobId.
    /// </summary>
    [Activity(Label = "Select Job", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectActiveJobListActivity : SelectListActivity<ActiveJobListVM>
    {
        protected override string NoDataMessage => GetString(Resource.String.noJobAvailable);

        protected override Task<List<ActiveJobListVM>> LoadItems() => JobService.Instance.GetActiveJobs();

        protected override string TextOf(ActiveJobListVM item) => item.JobName;

        protected override bool IsCurrent(ActiveJobListVM item) => item.JobId == Intent.GetIntExtra("primaryJobID", 0);

        protected override void PutResult(Intent data, ActiveJobListVM item)
        {
            data.PutExtra("selectedJobName", item.JobName);
            data.PutExtra("selectedJobId", item.JobId);
        }
    }
}
