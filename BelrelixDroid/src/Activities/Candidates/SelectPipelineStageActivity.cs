using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Belrelix.Models.Candidate;
using Belrelix.Models.Lookups;
using Belrelix.Utility;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// The stages of the job's pipeline. Picking another stage opens the status change for it and
    /// returns the stage (pipelinestageName, pipelinestageId) to a caller that asked for a result.
    /// </summary>
    [Activity(Label = "Select Stage", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectPipelineStageActivity : AppCompatActivity
    {
        Toolbar toolbar;
        ListView lvPipelineStages;
        Candidate_Job jobDetails;
        List<PipelineStageVM> lstStages;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_select_pipeline_stage);
            Title = "Select Stage";
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) => Finish();
            lvPipelineStages = FindViewById<ListView>(Resource.Id.lvPipelineStages);

            jobDetails = JsonConvert.DeserializeObject<Candidate_Job>(Intent.GetStringExtra("JobDetails"));
            var stages = LookupsData.SortedPipelineStages?.ToList() ?? new List<PipelineStageVM>();
            lstStages = stages.Where(p => p.PipelineId == jobDetails.Status.PipelineId).ToList();
            if (lstStages.Count == 0)
                lstStages = stages;
            var names = lstStages.Select(p => p.Id == jobDetails.Status.Id ? p.Name + " (current)" : p.Name).ToList();
            lvPipelineStages.Adapter = new ArrayAdapter<string>(this, Resource.Layout.row_pipeline_stage, names);
            lvPipelineStages.ItemClick += PipelineStageOnItemClick;
        }

        private void PipelineStageOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var stage = lstStages[e.Position];
            if (stage.Id != jobDetails.Status.Id)
            {
                ChangeCandidateJobStatusActivity.Start(this, jobDetails, stage, Intent.GetIntExtra("candidateId", 0),
                    Intent.GetBooleanExtra("hasEmmailId", false), Intent.GetBooleanExtra("hasPhoneNo", false));
                var data = new Intent();
                data.PutExtra("pipelinestageName", stage.Name);
                data.PutExtra("pipelinestageId", stage.Id.ToString());
                SetResult(Result.Ok, data);
            }
            Finish();
        }
    }
}
