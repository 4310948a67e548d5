/*
 * Full-screen player for the answer videos passed from the answer list as a JSON extra, starting
 * at the given index. OnCreate finds the views, styles the toolbar, attaches a MyMedia controller,
 * wires the back and previous/next handlers, then loads the selected video. LoadVideo points the
 * VideoView at the answer's URL and shows its question text. The previous and next handlers move
 * SelectedVideo within the list bounds and reload.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Newtonsoft.Json;

namespace Belrelix.Droid.Activities.Candidates
{

    [Activity(Label = "Video View", Theme = "@style/AppTheme",
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class VideoViewActivity : AppCompatActivity
    {
        private LinearLayout linToolBar;
        private AppCompatImageButton ibBack;
        private VideoView videoView;
        private TextView tvQs;
        private ProgressBar progressBarVideoPlay;
        private string VideoURL;
        private string videoList;
        /// <summary>
        /// Custom controller that hides two of the stock buttons when anchored; its previous/next
        /// events drive navigation.
        /// </summary>
        private MyMedia mediaController;
        private List<VideoQuestionnaireAnswers> dispalyVideoList;
        /// <summary>
        /// Index into dispalyVideoList of the video being played.
        /// </summary>
        private int SelectedVideo;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.VideoView);

            InitViews();
            SetIcons();
            // Must run before ClickListensers, which subscribes to events on mediaController.
            SetMediaController();
            ClickListensers();

            // The spinner stays visible until the video reports Prepared or Error.
            progressBarVideoPlay.Visibility = Android.Views.ViewStates.Visible;

            if (Intent.Extras != null)
            {
                videoList = Intent.Extras.GetString("VideoList");
                // GetInt returns 0 when the key is absent, so the first video is played by
                // default.
                SelectedVideo = Intent.Extras.GetInt("SelectedVideo");

                dispalyVideoList = new List<VideoQuestionnaireAnswers>();
                if (!string.IsNullOrWhiteSpace(videoList))
                {
                    dispalyVideoList = JsonConvert.DeserializeObject<List<VideoQuestionnaireAnswers>>(videoList);
                }
            }

            LoadVideo(dispalyVideoList[SelectedVideo]);
        }

        private void InitViews()
        {
            linToolBar = FindViewById<LinearLayout>(Resource.Id.linToolBar);
            ibBack = FindViewById<AppCompatImageButton>(Resource.Id.ibBack);
            videoView = FindViewById<VideoView>(Resource.Id.videoView);
            tvQs = FindViewById<TextView>(Resource.Id.tvQs);
            progressBarVideoPlay = FindViewById<ProgressBar>(Resource.Id.progressBarVideoPlay);
        }

        private void SetIcons()
        {
            FontIcons.SetIconForImageView(this, ibBack, Resource.String.icon_arrow_back, Resource.Color.MainTextColor, BelrelixEntity.IconSizes.ICON_20);

            // SetAlpha takes 0 to 255, so 170 makes the toolbar background about two-thirds
            // opaque.
            linToolBar.Background.SetAlpha(170);
        }

        private void SetMediaController()
        {
            mediaController = new MyMedia(this);
            // Anchoring runs MyMedia's button hiding before the controller is attached to the
            // VideoView.
            mediaController.SetAnchorView(videoView);
            videoView.SetMediaController(mediaController);
            mediaController.Alpha = BelrelixEntity.AlphaValues.ALPHA_05;
        }

        private void ClickListensers()
        {
            ibBack.Click += (sender, e) => Finish();

            mediaController.PreviousClick += PreviousClicked;
            mediaController.NextClick += NextClicked;
        }

        private void LoadVideo(VideoQuestionnaireAnswers videoQuesAnswers)
        {
            try
            {
                VideoURL = videoQuesAnswers.Url;
                tvQs.Text = videoQuesAnswers.QuestionText;

                videoView.SetVideoURI(Android.Net.Uri.Parse(VideoURL));
                videoView.RequestFocus();

                // Playback starts only after preparation completes, and the spinner is hidden at
                // the same moment.
                videoView.Prepared += (sender, e) =>
                {
                    progressBarVideoPlay.Visibility = Android.Views.ViewStates.Gone;
                    videoView.Start();
                };

                videoView.Completion += (sender, e) =>
                {
                };

                //Error Handling on Video Play
                videoView.Error += (sender, e) =>
                {
                    progressBarVideoPlay.Visibility = Android.Views.ViewStates.Gone;
                };

                videoView.Hover += (sender, e) =>
                {
                };

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does nothing on the first video; for example, from index 2 it loads index 1 and shows
        /// the spinner until that video is prepared.
        /// </summary>
        private void PreviousClicked(object sender, EventArgs e)
        {

            if (SelectedVideo > 0 && dispalyVideoList.Count > 1)
            {
                SelectedVideo = SelectedVideo - 1;
                progressBarVideoPlay.Visibility = Android.Views.ViewStates.Visible;
                LoadVideo(dispalyVideoList[SelectedVideo]);
            }
        }

        /// <summary>
        /// Stops at the last item: with three videos, index 2 is the end and a further next click
        /// has no effect.
        /// </summary>
        private void NextClicked(object sender, EventArgs e)
        {
            if ((SelectedVideo < dispalyVideoList.Count - 1) && dispalyVideoList.Count > 1)
            {
                SelectedVideo = SelectedVideo + 1;
                progressBarVideoPlay.Visibility = Android.Views.ViewStates.Visible;
                LoadVideo(dispalyVideoList[SelectedVideo]);
            }
        }
    }
}
