/*
 * Lists suggested interview dates, each row holding a date and a wrapping set of tappable time
 * chips built in code. Tapping a chip asks for confirmation. Set puts the chip's text and start
 * time into an Intent, returns it as the host activity's Ok result and finishes that activity, so
 * the constructor's context must be an Activity. Cancel dismisses the dialog held in the dialog
 * field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Apmem;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Models.Social;
using Belrelix.Utility;

namespace Belrelix.Droid.Adapters.Interviews
{
    public class AdapterSuggestedTime: RecyclerView.Adapter
    { 
        /// <summary>
        /// Held by reference. Each item supplies a date and its own list of times, and each time
        /// becomes one chip.
        /// </summary>
        private List<SuggestedTimesVM> SuggestedTimesList;

        private Context context;
        /// <summary>
        /// Holds the most recently created confirmation dialog. The Cancel handler reads this field
        /// when pressed, which is after the field has been set.
        /// </summary>
        private AlertDialog dialog;

        public AdapterSuggestedTime(Context _context, List<SuggestedTimesVM> _SuggestedTimesList)
        {
            SuggestedTimesList = _SuggestedTimesList;
            context = _context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_interview_times, parent, false);
            ViewHolder viewHolder = new ViewHolder(itemView);
            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;

            SuggestedTimesVM item = SuggestedTimesList[position];

            vh.tvSuggestedDate.Text = item.SuggestedDate;

            var suggestedTImes = item.SuggestedTimes;
            // The flow is cleared before chips are added, so a recycled row shows only this
            // position's chips. Each chip's click captures its own time value.
            vh.flowSuggestedTime.RemoveAllViews();
            foreach (var time in suggestedTImes)
            {
                // Margins are in pixels: 20 on the left, top and right, and 0 below, so chips wrap
                // with a gap above each line but none beneath.
                FlowLayout.LayoutParams dims = new FlowLayout.LayoutParams(FlowLayout.LayoutParams.WrapContent, FlowLayout.LayoutParams.WrapContent);
                dims.SetMargins(20, 20, 20, 0);

                var label = buildLabel(time.SuggestedTimeText);
                var labelStartTime = buildLabel(time.StartTime);
                // Only the chip built from SuggestedTimeText is added to the flow.
                vh.flowSuggestedTime.AddView(label, dims);

                label.Click += (sender, e) =>
                {
                    CorfirmInterviewSlots(time.SuggestedTimeText, time.StartTime);
                };
            }            
        }

        /// <summary>
        /// Builds one chip: 15 sp single-line text in the light colour, 5 dp of padding on each
        /// side converted to pixels by AppHelper.dpToPx, vertically centred, with a green border
        /// over a transparent fill.
        /// </summary>
        private TextView buildLabel(String suggestedTimeText)
        {
            TextView label = new TextView(context);
            label.Text = suggestedTimeText;
            label.SetTextSize(ComplexUnitType.Sp, 15);
            label.SetTextColor(CustomColor.GetColor(context, Resource.Color.c_textWhiteish));
            label.SetPadding((int)(AppHelper.dpToPx(context, 5)),
                            (int)(AppHelper.dpToPx(context, 5)),
                            (int)(AppHelper.dpToPx(context, 5)),
                            (int)(AppHelper.dpToPx(context, 5)));
            label.SetBackgroundResource(Resource.Drawable.rectangle_preppaule_bg);
            label.Gravity = GravityFlags.CenterVertical;
            label.SetSingleLine(true);

            ShapeFormatter.SetBg_BorderColor(context, label, Resource.Color.c_mediumGreen, Resource.Color.transparent);
            return label;
        }

        public override int ItemCount
        {
            get
            {
                return SuggestedTimesList.Count;
            }
        }

        private void CorfirmInterviewSlots(string time, string startDateTime)
        {
            // A new builder is made for each tap, so each dialog shows the message for the chip
            // that was tapped.
            AlertDialog.Builder dialoger = new AlertDialog.Builder(context, Resource.Style.AlertDialogTheme);
            // The second argument is the start time. It
            // is returned as "selectedStartDateTime", while the displayed text is returned as
            // "selectedTime".
            dialoger.SetMessage("Are you sure you want to set this slot : " + time +" ?");
                // Not cancelable, so the back key or a tap outside doesn't close the dialog; only
                // Set or Cancel does.
                dialoger.SetCancelable(false);
                dialoger.SetPositiveButton("Set", (senderAlert, args) =>
                {
                    // The result extras are read by whichever activity started this one. The
                    // context is cast to Activity here, so any other context type makes Set throw.
                    var resultData = new Intent();
                    resultData.PutExtra("selectedTime", time);
                    resultData.PutExtra("selectedStartDateTime", startDateTime);
                    ((Activity)context).SetResult(Result.Ok, resultData);
                    ((Activity)context).Finish();
                });
            dialoger.SetNegativeButton(context.GetString(Resource.String.cancel_button), (senderAlert, args) => {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                    
                });

            // The buttons exist only once the dialog is shown, so their colours are set after
            // Show.
            dialog = dialoger.Create();
            dialog.Show();
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(context, Resource.Color.c_textRed));
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(context, Resource.Color.c_textWhiteish));
        }

        /// <summary>
        /// Holds the date text and the flow that receives the chips built during each bind.
        /// </summary>
        public class ViewHolder : RecyclerView.ViewHolder
        {            
            public TextView tvSuggestedDate;
            public FlowLayout flowSuggestedTime;
            public ViewHolder(View itemView) : base(itemView)
            {
                tvSuggestedDate = itemView.FindViewById<TextView>(Resource.Id.tv_suggestedDate);
                flowSuggestedTime = itemView.FindViewById<FlowLayout>(Resource.Id.flow_SuggestedTime);
            }
        }
    }
}
