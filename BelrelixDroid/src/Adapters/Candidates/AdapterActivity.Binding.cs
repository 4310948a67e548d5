/*
 * Binds one candidate activity entry from lstActivityList to its RecyclerView row, choosing text,
 * icons, view visibility and event handlers by the entry's ActivityType. Each case casts the
 * holder to the row class it expects and builds an HTML title from User, CandidateName, Verb,
 * Activity and fields of Target. It parses that title with Html.FromHtml and then sets every
 * optional view's visibility, so a recycled row shows nothing left over from the entry it held
 * before. The cast holder goes into a class member (vh, vhMail, vhReview, vhSMS, vQS or vhVQS),
 * and each bind overwrites it. Click handlers are guarded by HasOnClickListeners so they attach
 * once per view, while the SMS, questionnaire and privacy long-click handlers are removed before
 * being added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Belrelix.Droid.AndroidHelpers;
using static Belrelix.Entities.BelrelixEntity;
using Belrelix.Models.Candidate;
using Android.Content.PM;
using Android.Support.V4.View;
using Belrelix.Entities;

namespace Belrelix.Droid.Adapters.Candidates
{
    public partial class AdapterActivity : RecyclerView.Adapter
    {
        /// <summary>
        /// An entry whose ActivityType matches no case below, and a null entry, leave the row
        /// showing whatever it was last bound to, because nothing is cleared before the switch.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The position indexes lstActivityList directly, so it must be within the bounds of
            // the list the adapter reports to the RecyclerView.
            var objReport = lstActivityList[position];
            // Both strings start empty. A case whose verb matches none of its branches passes this
            // empty string to the title, so the title appears blank rather than stale.
            string strText = string.Empty, strFinal = string.Empty;


            // A null entry skips the whole bind, so the recycled views keep their previous text
            // and visibility.
            if (objReport != null)
            {
                // The enum is cast to int so the switch can match the int-cast constants of
                // ConstantValues.CandidateActivityType; the trailing numbers on each case give
                // those values.
                int intActivityType = (int)objReport.ActivityType;
                // Most cases call Equals on Verb, so Verb must be non-null for them. Those
                // comparisons are case-sensitive, except where the code lowercases the verb first.
                string strVerb = objReport.Verb;
                string strActivity = objReport.Activity;
                switch (intActivityType)
                {
                    case (int)ConstantValues.CandidateActivityType.StageChange: //1
                        // The holder must have been created as ViewHolderActivityType for this
                        // entry. With "as", any other holder class gives null, and the first
                        // member access after it throws NullReferenceException; the same holds for
                        // every cast in the cases below.
                        vh = holder as ViewHolderActivityType;
                        string strInterviewTypeName = objReport.Target.InterviewTypeName;
                        DateTime dtInterviewDate = objReport.Target.InterviewDate;
                        string strVenue = objReport.Target.Venue;
                        // Only the exact verb "Completed" credits the candidate. Any other verb is
                        // rendered as the user having scheduled it, for example "<user> scheduled
                        // Phone Interview" when the interview type is Phone and the activity is
                        // Interview.
                        if (strVerb.Equals("Completed"))
                            strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " " + strVerb + " " + strInterviewTypeName + " " + strActivity;
                        else
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " scheduled " + strInterviewTypeName + " " + strActivity;

                        // Text from TextBlackBold is joined with plain text and parsed as HTML in
                        // legacy mode. The result is stored on the TextView as a Spannable, so the
                        // styled names keep their spans.
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        // One ViewHolderActivityType row class serves many activity types, and
                        // rows are recycled. For that reason each case sets the visibility of
                        // every optional view explicitly; if a case left one out, content from a
                        // differently typed entry could show through.
                        vh.tvATContent.Visibility = ViewStates.Visible;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        // The venue is optional. With a venue the content reads "<formatted
                        // interview date> - <venue>"; without one it reads only the formatted
                        // date.
                        if (string.IsNullOrEmpty(strVenue))
                        {
                            vh.tvATContent.Text = Belrelix.Utility.DateTimeFormater.FormatDateTime(dtInterviewDate);
                        }
                        else
                        {
                            vh.tvATContent.Text = Belrelix.Utility.DateTimeFormater.FormatDateTime(dtInterviewDate) + " - " + strVenue;
                        }
                        // The (DateTime) cast of the nullable TimeStamp throws
                        // InvalidOperationException when the value is missing. This case does not
                        // check HasValue first, so the entry must carry a timestamp.
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);

                        // Subscribing to Click registers an OnClickListener, which makes
                        // HasOnClickListeners true. Later binds of the same view skip this line,
                        // so the handler attaches once per view instance, and only if no other
                        // case attached a click handler to it first.
                        if (!vh.linActivityType.HasOnClickListeners)
                            vh.linActivityType.Click += Vh_linActivityType_Click;
                        // Clearing the compound drawables removes the right-hand privacy icon that
                        // the Comment case may have put on this recycled title view.
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.Comment: //2
                        vh = holder as ViewHolderActivityType;
                        // The WebView is made long-clickable so the privacy long-click handler
                        // attached below can fire on the comment body.
                        vh.wvATContent.LongClickable = true;
                        string strContactName = objReport.Target.ContactName;
                        // Only the "Created" verb produces a title here. For any other verb
                        // strText stays empty and the title is blank.
                        if (strVerb.Equals("Created"))
                        {
                            // Actor fallback order is the user, then the target's contact name,
                            // then the candidate name. For example, a blank User with ContactName
                            // "Contact" gives "Contact added comment".
                            if (!string.IsNullOrWhiteSpace(objReport.User))
                            {
                                strText = TextColorFormatter.TextBlackBold(objReport.User) + " added comment";
                            }
                            else if (!string.IsNullOrWhiteSpace(strContactName))
                            {
                                strText = TextColorFormatter.TextBlackBold(strContactName) + " added comment";
                            }
                            else if (string.IsNullOrWhiteSpace(objReport.User) && string.IsNullOrWhiteSpace(strContactName))
                            {
                                strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " added comment";
                            }
                        }
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        // The comment body is HTML and is rendered in the WebView rather than in a
                        // TextView. A null or whitespace-only body hides the WebView instead.
                        string htmlContent = objReport.Target.Body;

                        if (!string.IsNullOrWhiteSpace(htmlContent))
                        {
                            // LoadData with MIME type "text/html" and a null encoding renders the
                            // body markup inside the row. The WebView is made visible only after
                            // the content has been loaded.
                            vh.wvATContent.LoadData(htmlContent, "text/html", null);
                            vh.wvATContent.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            vh.wvATContent.Visibility = ViewStates.Gone;
                        }

                        vh.tvATContent.Visibility = ViewStates.Gone;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);

                        // Privacy icons and long-click handlers apply only when the comment's User
                        // equals the signed-in user's name. The null check comes first because
                        // Equals is called on User itself.
                        if (objReport.User != null && objReport.User.Equals(Belrelix.Utility.UserData.GetCurrentUserName()))
                        {
                            // NotePrivacy is converted to a PrivacyVM whose five Show flags choose
                            // the icon. All five false gives a grey Personal icon. Admin,
                            // External, Manager and User true with Public false gives an orange
                            // Restricted icon. Any other mix with at least one flag false gives an
                            // orange Personal icon. With all five true, none of the branches runs,
                            // so no right-hand icon is set here.
                            var note = objReport.Target.NotePrivacy.ToObject<Belrelix.Models.Common.PrivacyVM>();
                            //hides all privacy settings
                            if (!note.ShowAdmin && !note.ShowExternal && !note.ShowManager && !note.ShowPublic && !note.ShowUser)
                                FontIcons.SetDrawableRightIcon(context, vh.tvATTitle, Resource.String.Personal, Resource.Color.Grey_300, IconSizes.ICON_16);
                            else if (note.ShowAdmin & note.ShowExternal & note.ShowManager && !note.ShowPublic && note.ShowUser)
                                FontIcons.SetDrawableRightIcon(context, vh.tvATTitle, Resource.String.Restricted, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                            else if (!note.ShowAdmin || !note.ShowExternal || !note.ShowManager || !note.ShowPublic || !note.ShowUser)
                                FontIcons.SetDrawableRightIcon(context, vh.tvATTitle, Resource.String.Personal, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                            // Removing the handlers first keeps a rebind from adding them again.
                            vh.linActivityType.LongClick -= Vh_linActivityType_RestrictedClick;
                            vh.linActivityType.LongClick += Vh_linActivityType_RestrictedClick;
                            // The WebView covering the body gets its own long-click handler,
                            // registered the same way as the layout's. Long-pressing either the
                            // surrounding layout or the body therefore reaches a handler, and each
                            // is subscribed exactly once.
                            vh.wvATContent.LongClick -= Vh_linATContent_RestrictedClick;
                            vh.wvATContent.LongClick += Vh_linATContent_RestrictedClick;
                        }
                        else
                        {
                            // Comments by other authors show no privacy icon, and both long-click
                            // handlers are removed. A recycled row last bound to the current
                            // user's comment therefore loses them.
                            vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                            vh.linActivityType.LongClick -= Vh_linActivityType_RestrictedClick;
                            vh.wvATContent.LongClick -= Vh_linATContent_RestrictedClick;
                        }
                        break;
                    case (int)ConstantValues.CandidateActivityType.EmailStatusChange: //3
                        vh = holder as ViewHolderActivityType;
                        // For this type, Target.Name is shown on the content line, which is styled
                        // below as a rounded, bordered label.
                        string email = objReport.Target.Name;
                        // "Withdrew" gets a candidate-led title. Any other verb is lowercased
                        // between the user and the activity; for example, verb "Changed" with
                        // activity "status" gives "<user> changed status".
                        if (strVerb.Equals("Withdrew"))
                            strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " has Withdrawn Application ";
                        else
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " " + strActivity;

                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        vh.tvATContent.Visibility = ViewStates.Visible;
                        vh.tvATContent.Text = email;
                        // The rounded background is applied on every bind. Its border and the text
                        // colour are recoloured only when a usable status colour is available.
                        vh.tvATContent.SetBackgroundResource(Resource.Drawable.rounded_corners_dark);
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        string strStatusColor = objReport.Target.Color;
                        // Target.Color goes through ConvertHex3ToHex6 before use. Color.ParseColor
                        // is reached only with a non-blank result, and it throws for a string it
                        // cannot parse.
                        string strStatusHexColor = Helpers.StringFormatters.ConvertHex3ToHex6(strStatusColor);
                        if (!string.IsNullOrWhiteSpace(strStatusHexColor))
                        {
                            ShapeFormatter.SetBorderColor(vh.tvATContent, strStatusHexColor, context);
                            vh.tvATContent.SetTextColor(Color.ParseColor(strStatusHexColor));
                        }
                        vh.tvATJobName.Visibility = ViewStates.Visible;
                        vh.tvATJobName.Text = objReport.JobName;
                        // Here HasValue is checked before the cast, so a missing timestamp leaves
                        // the previous time text in place instead of throwing.
                        if ((objReport.TimeStamp).HasValue)
                        {
                            vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        }
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);


                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        break;
                    case (int)ConstantValues.CandidateActivityType.Email: //4
                        // Email rows use the separate ViewHolderActivityTypeMail class, which has
                        // its own title, subject, time, status and expandable body and attachment
                        // views.
                        vhMail = holder as ViewHolderActivityTypeMail;
                        string strEmailType = objReport.Target.EmailTypeName;
                        // The email type name decides the title. "Sent" credits the user, or the
                        // fixed literal name when User is blank, with verb and activity
                        // lowercased. "Received" credits the candidate. Any other value, or a
                        // blank one, leaves the title empty.
                        if (!string.IsNullOrWhiteSpace(strEmailType) && strEmailType.Equals("Sent"))
                        {
                            if (!string.IsNullOrWhiteSpace(objReport.User))
                            {
                                strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " " + strActivity.ToLower();
                            }
                            else
                            {
                                strText = TextColorFormatter.TextBlackBold("Belrelix") + " " + strVerb.ToLower() + " " + strActivity.ToLower();
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(strEmailType) && strEmailType.Equals("Received"))
                        {
                            // A null CampaignId marks a direct email from the candidate. A set
                            // CampaignId makes the title read as the candidate replying to a
                            // campaign email.
                            if (objReport.Target.CampaignId == null)
                            {
                                strText = "Received Email from " + TextColorFormatter.TextBlackBold(objReport.CandidateName);
                            }
                            else
                            {
                                strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " replied to Campaign email ";
                            }
                        }
                        vhMail.tvATTitleMail.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        string strSubject = objReport.Target.Subject;
                        // The subject always fills the content line, even when it is null or
                        // empty.
                        vhMail.tvATContentMail.Text = strSubject;


                        int intEmailId = objReport.Target.Id;
                        object objObAttachments = objReport.Target?.Attachments;

                        string strSentAt = objReport.Target.SentAt;
                        string strScheduledTime = objReport.Target.ScheduledTime;
                        bool booSendLater = objReport.Target.SendLater;
                        //Condtions to display scheduling activity
                        if (string.IsNullOrWhiteSpace(strSentAt) && booSendLater)
                        {
                            // There are three display states. An email not yet sent and marked
                            // send-later with a scheduled time shows the "Scheduled" label.
                            // Send-later without a scheduled time shows " Pending ". Anything
                            // already sent, or not marked send-later, shows the relative time.
                            if (!string.IsNullOrWhiteSpace(strScheduledTime))
                            {
                                vhMail.tvActScheduled.Visibility = ViewStates.Visible;
                                vhMail.tvActStatus.Visibility = ViewStates.Gone;
                                vhMail.tvATTimeMail.Visibility = ViewStates.Gone;
                                FontIcons.SetDrawableLeftIcon(context, vhMail.tvActScheduled, Resource.String.Time, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                                // The label joins the Scheduled string resource with
                                // TimeScheduledIn applied to the entry's TimeStamp. ScheduledTime
                                // is only tested for blankness, so the timestamp must hold the
                                // scheduled moment.
                                vhMail.tvActScheduled.Text = context.GetString(Resource.String.Scheduled) + " " + Belrelix.Utility.DateTimeFormater.TimeScheduledIn((DateTime)objReport.TimeStamp);
                            }
                            else
                            {
                                // In each state exactly one of the scheduled label, the status and
                                // the time is visible. Here only the status view shows.
                                vhMail.tvActScheduled.Visibility = ViewStates.Gone;
                                vhMail.tvActStatus.Visibility = ViewStates.Visible;
                                vhMail.tvATTimeMail.Visibility = ViewStates.Gone;
                                vhMail.tvActStatus.Text = " Pending ";
                            }
                        }
                        else
                        {
                            vhMail.tvActScheduled.Visibility = ViewStates.Gone;
                            vhMail.tvActStatus.Visibility = ViewStates.Gone;
                            vhMail.tvATTimeMail.Visibility = ViewStates.Visible;
                            // For sent or immediate emails, the time line shows how long ago
                            // TimeStamp was. The cast again requires TimeStamp to have a value.
                            vhMail.tvATTimeMail.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        }

                        // Each bind resets the mail row to its collapsed state: the expand arrow
                        // is shown, and the collapse arrow, body and attachments are hidden. A
                        // recycled row that was expanded for one email therefore does not open
                        // already expanded for another.
                        vhMail.ivExpand.Visibility = ViewStates.Visible;
                        vhMail.ivCollapse.Visibility = ViewStates.Gone;
                        vhMail.linMail.Visibility = ViewStates.Gone;
                        vhMail.linAttachment.Visibility = ViewStates.Gone;
                        // Because of this guard, the click handler, long-clickable flag and
                        // long-click handler are set up together on the first bind of this content
                        // view only. Later binds of the same view skip all three.
                        if (!vhMail.linATMailContent.HasOnClickListeners)
                        {
                            vhMail.linATMailContent.Click += Vh_linActivityTypeMail_Click;
                            vhMail.linATMailContent.LongClickable = true;
                            vhMail.linATMailContent.LongClick += Vh_llTypeMail_LongClick;
                        }
                        // The collapse arrow gets its click handler once, through the same
                        // HasOnClickListeners guard.
                        if (!vhMail.ivCollapse.HasOnClickListeners)
                            vhMail.ivCollapse.Click += Vh_ivCollapse_Click;
                        break;
                    case (int)ConstantValues.CandidateActivityType.Review: //5
                        // Review rows use ViewHolderActivityTypeReview, which carries a rating
                        // bar, two decision icons, the average text and a nested list of
                        // categorized scores.
                        vhReview = holder as ViewHolderActivityTypeReview;
                        strText = TextColorFormatter.TextBlackBold(objReport.User) + " added " + strActivity;
                        vhReview.tvATTitleReview.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        string strComment = objReport.Target.Comment;
                        // An empty paragraph "<p></p>" counts as no comment, so the comment view
                        // is hidden for it as well as for blank text. Otherwise the comment is
                        // parsed as HTML and shown.
                        if (string.IsNullOrWhiteSpace(strComment) || strComment.Equals("<p></p>"))
                        {
                            vhReview.tvReviewComment.Visibility = ViewStates.Gone;
                        }
                        else if (!string.IsNullOrWhiteSpace(strComment))
                        {
                            vhReview.tvReviewComment.SetText(Html.FromHtml(strComment, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                            vhReview.tvReviewComment.Visibility = ViewStates.Visible;
                        }

                        // As with comments, the privacy icon and long-click handler apply only to
                        // the current user's own review. User must be non-null here, because
                        // Equals is called on it with no null check.
                        if (objReport.User.Equals(Belrelix.Utility.UserData.GetCurrentUserName()))
                        {
                            // ReviewPrivacy is converted to the same PrivacyVM and mapped to icons
                            // by the same three rules used for comment privacy.
                            var retPrivacy = objReport.Target.ReviewPrivacy.ToObject<Belrelix.Models.Common.PrivacyVM>();
                            if (!retPrivacy.ShowAdmin && !retPrivacy.ShowExternal && !retPrivacy.ShowManager && !retPrivacy.ShowPublic && !retPrivacy.ShowUser)
                                FontIcons.SetDrawableRightIcon(context, vhReview.tvATTitleReview, Resource.String.Personal, Resource.Color.Grey_300, IconSizes.ICON_16);
                            else if (retPrivacy.ShowAdmin && retPrivacy.ShowExternal && retPrivacy.ShowManager && !retPrivacy.ShowPublic && retPrivacy.ShowUser)
                                FontIcons.SetDrawableRightIcon(context, vhReview.tvATTitleReview, Resource.String.Restricted, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                            else if (!retPrivacy.ShowAdmin || !retPrivacy.ShowExternal || !retPrivacy.ShowManager || !retPrivacy.ShowPublic || !retPrivacy.ShowUser)
                                FontIcons.SetDrawableRightIcon(context, vhReview.tvATTitleReview, Resource.String.Personal, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                            // Removing the handler first keeps a rebind from adding it again.
                            vhReview.linATReview.LongClick -= Vh_linATReview_RestrictedClick;
                            vhReview.linATReview.LongClick += Vh_linATReview_RestrictedClick;
                        }
                        else
                        {
                            // Reviews by other authors get no icon. The long-click handler is
                            // removed in case this recycled view held it from an earlier bind.
                            vhReview.tvATTitleReview.SetCompoundDrawables(null, null, null, null);
                            vhReview.linATReview.LongClick -= Vh_linATReview_RestrictedClick;
                        }

                        // The average score is rounded up to the next half for the rating bar,
                        // while the text beside it shows the unrounded value.
                        double doubleSCAvgScore = objReport.Target.AverageScore;
                        // Dividing by 1 and casting to int truncates toward zero, keeping the
                        // whole part; 3.2 gives 3. The remainder % 1 then gives the fractional
                        // part, about 0.2, subject to double precision.
                        int intSCiAvgScore = (int)(doubleSCAvgScore / 1);
                        double avgScoreFraction = doubleSCAvgScore % 1;
                        double doubleAvgScore;
                        // A fraction above 0 and up to 0.5 becomes .5, a fraction above 0.5
                        // becomes the next whole number, and zero stays as is. So 3.2 becomes 3.5,
                        // 3.5 stays 3.5, 3.7 becomes 4.0 and 3.0 stays 3.0.
                        if (avgScoreFraction != 0 && avgScoreFraction <= 0.5)
                        {
                            doubleAvgScore = intSCiAvgScore + 0.5;
                        }
                        else if (avgScoreFraction != 0 && avgScoreFraction > 0.5)
                        {
                            doubleAvgScore = intSCiAvgScore + 1;
                        }
                        else
                        {
                            doubleAvgScore = intSCiAvgScore;
                        }
                        vhReview.rbSCTotalScore.Rating = (float)doubleAvgScore;
                        // double.ToString uses the current culture. For example, 3.2 shows as
                        // "3,2" in locales that use a decimal comma.
                        vhReview.tvAvgRatingScore.Text = doubleSCAvgScore.ToString();
                        int intSCDecision = objReport.Target.Decision;
                        // The number of thumb icons shows decision strength. Yes and No show one
                        // icon, the two definite decisions show two, and NotSure shows none. A
                        // decision value that matches no case leaves both icons as they were last
                        // bound.
                        switch (intSCDecision)
                        {
                            case (int)ReviewsEnum.ReviewDecisions.NotSure:
                                vhReview.ivIcon1.Visibility = ViewStates.Gone;
                                vhReview.ivIcon2.Visibility = ViewStates.Gone;
                                break;
                            case (int)ReviewsEnum.ReviewDecisions.DefinitelyYes:
                                vhReview.ivIcon1.Visibility = ViewStates.Visible;
                                vhReview.ivIcon2.Visibility = ViewStates.Visible;
                                FontIcons.SetIconForImageView(context, vhReview.ivIcon1, Resource.String.ThumbUp, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                                FontIcons.SetIconForImageView(context, vhReview.ivIcon2, Resource.String.ThumbUp, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                                break;
                            case (int)ReviewsEnum.ReviewDecisions.Yes:
                                vhReview.ivIcon1.Visibility = ViewStates.Visible;
                                vhReview.ivIcon2.Visibility = ViewStates.Gone;
                                FontIcons.SetIconForImageView(context, vhReview.ivIcon1, Resource.String.ThumbUp, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                                break;
                            case (int)ReviewsEnum.ReviewDecisions.No:
                                vhReview.ivIcon1.Visibility = ViewStates.Visible;
                                vhReview.ivIcon2.Visibility = ViewStates.Gone;
                                FontIcons.SetIconForImageView(context, vhReview.ivIcon1, Resource.String.ThumbDown, Resource.Color.Grey_800, IconSizes.ICON_16);
                                break;
                            case (int)ReviewsEnum.ReviewDecisions.DefinitelyNo:
                                vhReview.ivIcon1.Visibility = ViewStates.Visible;
                                vhReview.ivIcon2.Visibility = ViewStates.Visible;
                                FontIcons.SetIconForImageView(context, vhReview.ivIcon1, Resource.String.ThumbDown, Resource.Color.Grey_800, IconSizes.ICON_16);
                                FontIcons.SetIconForImageView(context, vhReview.ivIcon2, Resource.String.ThumbDown, Resource.Color.Grey_800, IconSizes.ICON_16);
                                break;
                        }
                        // The rating section shows when the rounded score or the decision number
                        // is above zero. For example, an average of 0.2 rounds to 0.5 and still
                        // shows it; a score of 0 with decision 0 hides the bar, title and rating
                        // layout.
                        if (doubleAvgScore > 0 || intSCDecision > 0)
                        {
                            vhReview.rbSCTotalScore.Visibility = ViewStates.Visible;
                            vhReview.tvTitleReview.Visibility = ViewStates.Visible;
                            vhReview.linRating.Visibility = ViewStates.Visible;
                            vhReview.rbSCTotalScore.Touch += Vh_rbSCTotalScore_Touch;
                        }
                        else
                        {
                            vhReview.rbSCTotalScore.Visibility = ViewStates.Gone;
                            vhReview.tvTitleReview.Visibility = ViewStates.Gone;
                            vhReview.linRating.Visibility = ViewStates.Gone;
                        }
                        // The row's click handler attaches once per view, through the
                        // HasOnClickListeners guard.
                        if (!vhReview.linATReview.HasOnClickListeners)
                            vhReview.linATReview.Click += Vh_linActivityReviewType_Click;

                        //showScores
                        List<CategorizedReviewScore> lstScores = objReport.Target.Scores.ToObject<List<CategorizedReviewScore>>();
                        // Scores is converted to a list first. If the list is null, the
                        // null-conditional makes the comparison false, so a null list hides the
                        // expander and the nested list just as an empty one does.
                        if (lstScores?.Count > 0)
                        {
                            vhReview.ivReviewExpand.Visibility = ViewStates.Visible;
                            vhReview.rvScores.Visibility = ViewStates.Visible;
                            // A new AdapterCategorizedReviewScores is built on every bind from
                            // this entry's scores, so the nested list always shows the entry now
                            // bound rather than one from a recycled row.
                            AdapterCategorizedReviewScores reviewScores = new AdapterCategorizedReviewScores(context, lstScores, 1);
                            vhReview.rvScores.SetAdapter(reviewScores);
                        }
                        else
                        {
                            vhReview.rvScores.Visibility = ViewStates.Gone;
                            vhReview.ivReviewExpand.Visibility = ViewStates.Gone;
                        }
                        vhReview.tvATTimeReview.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        break;
                    case (int)ConstantValues.CandidateActivityType.Task: //6
                        vh = holder as ViewHolderActivityType;
                        // A blank User is replaced by the fixed literal name. For example, verb
                        // "Created" gives "<name> created Task".
                        if (string.IsNullOrWhiteSpace(objReport.User))
                        {
                            strText = TextColorFormatter.TextBlackBold("Belrelix") + " " + strVerb.ToLower() + " Task";
                        }
                        else
                        {
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " Task";
                        }

                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.tvATContent.Visibility = ViewStates.Visible;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        // The task's Title from Target fills the content line.
                        string strTaskDescription = objReport.Target.Title;
                        vh.tvATContent.Text = strTaskDescription;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.Approval: //7
                        vh = holder as ViewHolderActivityType;
                        string strApprovalName = objReport.Target.Name;

                        // The approval title reads "<verb> from <name>", with the bold name taken
                        // from Target.Name and the verb left in its original case.
                        strText = strVerb + " from " + TextColorFormatter.TextBlackBold(strApprovalName);
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        // LinkMovementMethod lets any links in the parsed title respond to taps.
                        vh.tvATTitle.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;

                        // The job name fills the content line when it is not null or empty;
                        // otherwise that line is hidden. tvATJobName stays hidden for this type.
                        if (!string.IsNullOrEmpty(objReport.JobName))
                        {
                            vh.tvATContent.Visibility = ViewStates.Visible;
                            vh.tvATContent.Text = objReport.JobName;
                        }
                        else
                        {
                            vh.tvATContent.Visibility = ViewStates.Gone;
                        }
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.Interview: //8
                        vh = holder as ViewHolderActivityType;
                        string strCandidateInterviewName = objReport.Target.InterviewTypeName;
                        // The verb is lowercased inside the title. For example, verb "Attended"
                        // with interview type "Phone" gives "<candidate> attended Phone
                        // interview".
                        strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " " + strVerb.ToLower() + " " + strCandidateInterviewName + " interview";

                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        vh.tvATContent.Visibility = ViewStates.Visible;
                        string strVenueInterviewName = objReport.Target.Venue;
                        DateTime dtInterviewDateName = objReport.Target.InterviewDate;
                        // This uses the same venue rule as stage changes: the formatted date
                        // alone, or the date followed by " - " and the venue.
                        if (string.IsNullOrEmpty(strVenueInterviewName))
                        {
                            vh.tvATContent.Text = Belrelix.Utility.DateTimeFormater.FormatDateTime(dtInterviewDateName);
                        }
                        else
                        {
                            vh.tvATContent.Text = Belrelix.Utility.DateTimeFormater.FormatDateTime(dtInterviewDateName) + " - " + strVenueInterviewName;
                        }

                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.Profile: //9
                        vh = holder as ViewHolderActivityType;
                        string contact = objReport.Target.ContactName;

                        // The title joins the user, the lowercased verb, "profile with" and the
                        // bold contact name taken from Target.ContactName.
                        strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " profile with " +
                                TextColorFormatter.TextBlackBold(contact);
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        vh.tvATContent.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        // When a job name is present, the job line shows and the row gets
                        // Vh_linActivityJobName_Click, but only if the layout has no click
                        // listener yet. Without a job name the job line is hidden.
                        if (!string.IsNullOrWhiteSpace(objReport.JobName))
                        {
                            vh.tvATJobName.Visibility = ViewStates.Visible;
                            vh.tvATJobName.Text = objReport.JobName;
                            if (!vh.linActivityType.HasOnClickListeners)
                                vh.linActivityType.Click += Vh_linActivityJobName_Click;
                        }
                        else
                        {
                            vh.tvATJobName.Visibility = ViewStates.Gone;
                        }

                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.ProfileDeleted: //10
                        vh = holder as ViewHolderActivityType;
                        string deleted = objReport.Target.Name;
                        // "Removed" ends the title with "from" and any other verb ends it with
                        // "to". Target.Name, shown on the content line, completes the sentence.
                        if (strVerb.Equals("Removed"))
                        {
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " " +
                            TextColorFormatter.TextBlackBold(objReport.CandidateName) + " from";
                        }
                        else
                        {
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " " +
                            TextColorFormatter.TextBlackBold(objReport.CandidateName) + " to";
                        }
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        vh.tvATContent.Visibility = ViewStates.Visible;
                        vh.tvATContent.Text = deleted;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        // The click handler attaches once per view, through the same
                        // HasOnClickListeners guard.
                        if (!vh.linActivityType.HasOnClickListeners)
                            vh.linActivityType.Click += Vh_linActivityJobName_Click;
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.CandidateSurvey: //12
                        vh = holder as ViewHolderActivityType;

                        // "Completed" gives a candidate-led title with the survey-completed icon.
                        // Any other verb credits the fixed literal name and uses the survey-sent
                        // icon; the activity name keeps its case and is followed by " Survey".
                        if (strVerb.Equals("Completed"))
                        {
                            strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " " + strVerb.ToLower() + " " + strActivity + " Survey";
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.SurveyCompleted, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        else
                        {
                            // The trailing space sits inside the bold name, so the lowercased verb
                            // follows it directly.
                            strText = TextColorFormatter.TextBlackBold("Belrelix ") + strVerb.ToLower() + " " + strActivity + " Survey";
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.SurveySent, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }

                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        vh.tvATContent.Visibility = ViewStates.Gone;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);

                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.LeadInteraction: //13
                        vh = holder as ViewHolderActivityType;
                        string strSource = objReport.Target.Source;
                        // The icon depends only on whether the verb is exactly "Sourced". The
                        // title also depends on whether User is set.
                        if (strVerb.Equals("Sourced"))
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.ActivitySourced, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        else
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.People, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        if (!string.IsNullOrWhiteSpace(objReport.User))
                        {
                            // With a user, a sourced entry reads "<candidate> Sourced by <user>",
                            // and gains " for the position <job>" when Target.Name is set. Other
                            // verbs read "<user> <verb> lead <candidate>". The verb is not
                            // lowercased in this case.
                            if (strVerb.Equals("Sourced"))
                            {
                                string strJobName = objReport.Target.Name;
                                if (!string.IsNullOrWhiteSpace(strJobName))
                                {
                                    strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " " + strVerb +
                                        " by " + TextColorFormatter.TextBlackBold(objReport.User) + " for the position " + strJobName;
                                }
                                else
                                {
                                    strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " " + strVerb +
                                    " by " + TextColorFormatter.TextBlackBold(objReport.User);
                                }
                            }
                            else
                            {
                                strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb + " lead " +
                                    TextColorFormatter.TextBlackBold(objReport.CandidateName);
                            }
                        }
                        else
                        {
                            // Without a user, the title credits Target.Source, for example "<verb>
                            // from <source>".
                            strText = strVerb + " from " + TextColorFormatter.TextBlackBold(strSource);
                        }
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        vh.tvATContent.Visibility = ViewStates.Gone;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);

                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;

                    case (int)ConstantValues.CandidateActivityType.InterviewRequest: //14
                        vh = holder as ViewHolderActivityType;
                        string strrefName = objReport.Target.ReferenceName;
                        string strorganzitionName = objReport.Target.OrganizationName;
                        string strEmail = objReport.Target.Email;
                        // strFinal is reset here. The three verb checks below are independent ifs,
                        // each comparing the lowercased verb. A verb matching none of them leaves
                        // the title empty.
                        strFinal = string.Empty;
                        vh.tvATContent.Visibility = ViewStates.Visible;
                        vh.tvATContent.Text = strEmail;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);

                        if (strVerb.ToLower().Equals("verified"))
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.IRApproved, Resource.Color.Grey_300, IconSizes.ICON_24);
                            // For verified and declined requests the reference name leads,
                            // followed by the organisation in parentheses when it is present. The
                            // result reads like "<reference> (<organisation>) verified <activity>
                            // request", with the activity lowercased.
                            strFinal = TextColorFormatter.TextBlackBold(strrefName + " ");
                            if (!string.IsNullOrWhiteSpace(strorganzitionName))
                            {
                                strFinal += "(" + strorganzitionName + ") ";
                            }
                            strFinal += strVerb.ToLower() + " " + strActivity.ToLower() + " request";
                        }
                        if (strVerb.ToLower().Equals("declined"))
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.IRRejected, Resource.Color.Grey_300, IconSizes.ICON_24);
                            // This builds the same title as the verified branch; only the icon
                            // differs.
                            strFinal = TextColorFormatter.TextBlackBold(strrefName + " ");
                            if (!string.IsNullOrWhiteSpace(strorganzitionName))
                            {
                                strFinal += "(" + strorganzitionName + ") ";
                            }
                            strFinal += strVerb.ToLower() + " " + strActivity.ToLower() + " request";
                        }
                        if (strVerb.ToLower().Equals("sent"))
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.IRSent, Resource.Color.Grey_300, IconSizes.ICON_24);
                            // For sent requests the user leads, and the bold reference name comes
                            // after "request to". The organisation, when present, is appended
                            // after the reference name in parentheses.
                            strFinal = TextColorFormatter.TextBlackBold(objReport.User + " ") + strVerb.ToLower() + " " + strActivity.ToLower() +
                                " request to " + TextColorFormatter.TextBlackBold(strrefName);
                            if (!string.IsNullOrWhiteSpace(strorganzitionName))
                            {
                                strFinal += " (" + strorganzitionName + ")";

                            }
                        }
                        // This type shows strFinal rather than strText as its title.
                        vh.tvATTitle.SetText(Html.FromHtml(strFinal, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        break;

                    case (int)ConstantValues.CandidateActivityType.Withdraw: //15
                        vh = holder as ViewHolderActivityType;
                        // The title joins the user, the lowercased verb, "to" and the activity.
                        // Target.Name, placed on the content line, names the job.
                        strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " to " + strActivity;
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        string strJob = objReport.Target.Name;
                        vh.tvATContent.Text = strJob;
                        vh.tvATContent.Visibility = ViewStates.Visible;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTime.Visibility = ViewStates.Visible;
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;

                    case (int)ConstantValues.CandidateActivityType.Sms: //11
                        // SMS rows use ViewHolderActivityTypeSMS, which has the same view names as
                        // the shared activity row plus its own scheduling views.
                        vhSMS = holder as ViewHolderActivityTypeSMS;
                        string strMessage = objReport.Target.Message;
                        if (!string.IsNullOrWhiteSpace(objReport.User))
                        {
                            strText = TextColorFormatter.TextBlackBold(objReport.User);
                        }
                        else
                        {
                            strText = TextColorFormatter.TextBlackBold("Belrelix");
                        }

                        // The actor is the user, or the fixed literal name when User is blank. The
                        // lowercased verb and the unchanged activity follow.
                        strText = strText + " " + strVerb.ToLower() + " " + strActivity;
                        vhSMS.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        vhSMS.tvATJobName.Visibility = ViewStates.Gone;
                        vhSMS.tvATContent.Visibility = ViewStates.Visible;
                        vhSMS.wvATContent.Visibility = ViewStates.Gone;
                        // The message has its HTML tags removed by RemoveHtmlTagFromString and is
                        // shown as plain text, whereas comment bodies are rendered in a WebView.
                        vhSMS.tvATContent.Text = TextColorFormatter.RemoveHtmlTagFromString(strMessage);
                        string strSentAtSms = objReport.Target.SentAt;
                        string strSchedualTimeSMS = objReport.Target.ScheduledTime;
                        bool booSendLaterSMS = objReport.Target.SendLater;
                        vhSMS.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        //Condtions to display scheduling activity
                        if (string.IsNullOrWhiteSpace(strSentAtSms) && booSendLaterSMS)
                        {
                            // These are the same three scheduling states as for email rows:
                            // scheduled with a label from TimeScheduledIn of TimeStamp, " Pending
                            // " when no scheduled time is set, or the relative time once sent.
                            if (!string.IsNullOrWhiteSpace(strSchedualTimeSMS))
                            {
                                vhSMS.tvActScheduled.Visibility = ViewStates.Visible;
                                vhSMS.tvActStatus.Visibility = ViewStates.Gone;
                                vhSMS.tvATTime.Visibility = ViewStates.Gone;
                                FontIcons.SetDrawableLeftIcon(context, vhSMS.tvActScheduled, Resource.String.Time, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                                vhSMS.tvActScheduled.Text = context.GetString(Resource.String.Scheduled) + " " + Belrelix.Utility.DateTimeFormater.TimeScheduledIn((DateTime)objReport.TimeStamp);
                            }
                            else
                            {
                                vhSMS.tvActScheduled.Visibility = ViewStates.Gone;
                                vhSMS.tvActStatus.Visibility = ViewStates.Visible;
                                vhSMS.tvATTime.Visibility = ViewStates.Gone;
                                vhSMS.tvActStatus.Text = " Pending ";
                            }
                        }
                        else
                        {
                            vhSMS.tvActScheduled.Visibility = ViewStates.Gone;
                            vhSMS.tvActStatus.Visibility = ViewStates.Gone;
                            vhSMS.tvATTime.Visibility = ViewStates.Visible;
                            vhSMS.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        }

                        // Removing the handler first keeps a rebind from adding it again.
                        vhSMS.linActivityType.LongClick -= Vh_linSms_LongClick;
                        vhSMS.linActivityType.LongClick += Vh_linSms_LongClick;
                        break;

                    case (int)ConstantValues.CandidateActivityType.QuestionnaireSent: // 16
                        vQS = holder as ViewHolderActivityTypeQs;
                        // "Sent" credits the user for sharing the lowercased activity with the
                        // candidate, whose name is not bolded here. Any other verb describes the
                        // candidate's own action and uses the opened icon.
                        if (strVerb.Equals("Sent"))
                        {
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " shared " + strActivity.ToLower() + " with " + objReport.CandidateName;
                            FontIcons.SetIconForImageView(context, vQS.ivATIcon, Resource.String.JobApplicationQuestionnaire, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        else
                        {
                            //(candidateName) OPened/submitted (Candidate Questionnaire Name) Questionnaire
                            strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " " + strVerb.ToLower() + " " + strActivity.ToLower();
                            FontIcons.SetIconForImageView(context, vQS.ivATIcon, Resource.String.JobApplicationOpened, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        vQS.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        string strQsName = objReport.Target.QuestionnaireName;

                        vQS.tvATJobName.Visibility = ViewStates.Gone;
                        vQS.tvATContent.Visibility = ViewStates.Visible;
                        vQS.wvATContent.Visibility = ViewStates.Gone;
                        // The questionnaire name from Target fills the content line.
                        vQS.tvATContent.Text = strQsName;


                        string strSentAtQs = objReport.Target.SentAt;
                        string strScheduledTimeQs = objReport.Target.ScheduledTime;
                        bool booSendLaterQs = objReport.Target.SendLater;

                        vQS.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        //Condtions to display scheduling activity
                        if (string.IsNullOrWhiteSpace(strSentAtQs) && booSendLaterQs)
                        {
                            // The same scheduling rules as email and SMS rows apply here, using
                            // this holder's views.
                            if (!string.IsNullOrWhiteSpace(strScheduledTimeQs))
                            {
                                vQS.tvActScheduled.Visibility = ViewStates.Visible;
                                vQS.tvActStatus.Visibility = ViewStates.Gone;
                                vQS.tvATTime.Visibility = ViewStates.Gone;
                                FontIcons.SetDrawableLeftIcon(context, vQS.tvActScheduled, Resource.String.Time, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                                vQS.tvActScheduled.Text = context.GetString(Resource.String.Scheduled) + " " + Belrelix.Utility.DateTimeFormater.TimeScheduledIn((DateTime)objReport.TimeStamp);
                            }
                            else
                            {
                                vQS.tvActScheduled.Visibility = ViewStates.Gone;
                                vQS.tvActStatus.Visibility = ViewStates.Visible;
                                vQS.tvATTime.Visibility = ViewStates.Gone;
                                vQS.tvActStatus.Text = " Pending ";
                            }
                        }
                        else
                        {
                            vQS.tvActScheduled.Visibility = ViewStates.Gone;
                            vQS.tvActStatus.Visibility = ViewStates.Gone;
                            vQS.tvATTime.Visibility = ViewStates.Visible;
                            vQS.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        }

                        // This uses the same remove-then-add pattern as the SMS row, keeping
                        // exactly one Vh_linQs_LongClick subscription across rebinds.
                        vQS.linActivityType.LongClick -= Vh_linQs_LongClick;
                        vQS.linActivityType.LongClick += Vh_linQs_LongClick;
                        break;
                    case (int)ConstantValues.CandidateActivityType.ConsentRecord: // 17
                        vh = holder as ViewHolderActivityType;
                        // "Erased" gives "Profile Erased by <user>". "Requested", "Updated" and
                        // every other verb except "Expired" end with "by" and the user, or the
                        // candidate when User is blank. "Expired" names no actor.
                        if (strVerb.Equals("Erased"))
                        {
                            strText = "Profile " + strVerb + " by " + TextColorFormatter.TextBlackBold(objReport.User);
                        }
                        else
                        {
                            if (strVerb.Equals("Requested"))
                            {
                                strText = "Consent " + strVerb + " by ";
                                if (!string.IsNullOrWhiteSpace(objReport.User))
                                {
                                    strText = strText + TextColorFormatter.TextBlackBold(objReport.User);
                                }
                                else
                                {
                                    strText = strText + TextColorFormatter.TextBlackBold(objReport.CandidateName);
                                }
                            }
                            else if (strVerb.Equals("Updated"))
                            {
                                // "Updated" formats the new consent date, giving for example
                                // "Consent Date Updated to <formatted date> by <user>".
                                DateTime dtConsentDate = objReport.Target.CandidateConsentDate;
                                string strCandidateConsentDate = Belrelix.Utility.DateTimeFormater.FormatDateTime(dtConsentDate);
                                strText = "Consent Date " + strVerb + " to "
                                + strCandidateConsentDate + " by ";
                                if (!string.IsNullOrWhiteSpace(objReport.User))
                                {
                                    strText = strText + TextColorFormatter.TextBlackBold(objReport.User);
                                }
                                else
                                {
                                    strText = strText + TextColorFormatter.TextBlackBold(objReport.CandidateName);
                                }
                            }
                            else if (strVerb.Equals("Expired"))
                            {
                                strText = "Consent " + strVerb;
                            }
                            else
                            {
                                strText = "Consent " + strVerb + " by ";
                                if (!string.IsNullOrWhiteSpace(objReport.User))
                                {
                                    strText = strText + TextColorFormatter.TextBlackBold(objReport.User);
                                }
                                else
                                {
                                    strText = strText + TextColorFormatter.TextBlackBold(objReport.CandidateName);
                                }
                            }
                        }

                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        vh.tvATContent.Visibility = ViewStates.Gone;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        // The time text is set only when TimeStamp has a value, so the cast below
                        // cannot throw in this case.
                        if ((objReport.TimeStamp).HasValue)
                        {
                            vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        }
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.QuestionnaireResponse: // 18
                        // Questionnaire responses use ViewHolderActivityTypeVideoQs and call the
                        // activity a video screening in the title.
                        vhVQS = holder as ViewHolderActivityTypeVideoQs;
                        // Contains, not Equals, is used, so any verb containing "Completed" or
                        // "Sent" matches. A verb containing neither leaves the title empty and the
                        // icon as last bound.
                        if (strVerb.Contains("Completed"))
                        {
                            //CandidateName completed [video or text] questionnaire( Questionnaire Name)
                            strText = TextColorFormatter.TextBlackBold(objReport.CandidateName) + " completed video screening ";
                            FontIcons.SetIconForImageView(context, vhVQS.ivATIcon, Resource.String.QArecord, Resource.Color.Grey_300, Belrelix.Entities.BelrelixEntity.IconSizes.ICON_24);
                        }
                        else if (strVerb.Contains("Sent"))
                        {
                            //User sent link to candidate to do [video or text] questionnaire: (Questionnaire Name)
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " sent video screening to " + TextColorFormatter.TextBlackBold(objReport.CandidateName);
                            FontIcons.SetIconForImageView(context, vhVQS.ivATIcon, Resource.String.VideoScreeningSent, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        vhVQS.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        string strQuestionnaireName = objReport.Target.QuestionnaireName;
                        // A questionnaire name, when present, is bolded and parsed as HTML on the
                        // content line.
                        if (!string.IsNullOrWhiteSpace(strQuestionnaireName))
                        {
                            vhVQS.tvATContent.Visibility = ViewStates.Visible;
                            vhVQS.tvATContent.SetText(Html.FromHtml(TextColorFormatter.TextBlackBold(strQuestionnaireName), FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        }
                        else
                        {
                            vhVQS.tvATContent.Visibility = ViewStates.Visible;
                        }
                        string strSentAtVQs = objReport.Target.SentAt;
                        string strScheduledTimeVQs = objReport.Target.ScheduledTime;
                        bool booSendLaterVQS = objReport.Target.SendLater;
                        vhVQS.wvATContent.Visibility = ViewStates.Gone;
                        //Condtions to display scheduling activity
                        if (string.IsNullOrWhiteSpace(strSentAtVQs) && booSendLaterVQS)
                        {
                            // The same three scheduling states as the other message rows decide
                            // between the scheduled label, " Pending " and the relative time.
                            if (!string.IsNullOrWhiteSpace(strScheduledTimeVQs))
                            {
                                vhVQS.tvActScheduled.Visibility = ViewStates.Visible;
                                vhVQS.tvActStatus.Visibility = ViewStates.Gone;
                                vhVQS.tvATTime.Visibility = ViewStates.Gone;
                                FontIcons.SetDrawableLeftIcon(context, vhVQS.tvActScheduled, Resource.String.Time, Resource.Color.ToastyOrange, IconSizes.ICON_16);
                                vhVQS.tvActScheduled.Text = context.GetString(Resource.String.Scheduled) + " " + Belrelix.Utility.DateTimeFormater.TimeScheduledIn((DateTime)objReport.TimeStamp);
                            }
                            else
                            {
                                vhVQS.tvActScheduled.Visibility = ViewStates.Gone;
                                vhVQS.tvActStatus.Visibility = ViewStates.Visible;
                                vhVQS.tvATTime.Visibility = ViewStates.Gone;
                                vhVQS.tvActStatus.Text = " Pending ";
                            }
                        }
                        else
                        {
                            vhVQS.tvActScheduled.Visibility = ViewStates.Gone;
                            vhVQS.tvActStatus.Visibility = ViewStates.Gone;
                            vhVQS.tvATTime.Visibility = ViewStates.Visible;
                            vhVQS.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        }

                        // The long-click handler is removed before it is added, keeping one
                        // Vh_linVQs_LongClick subscription per view.
                        vhVQS.linActivityType.LongClick -= Vh_linVQs_LongClick;
                        vhVQS.linActivityType.LongClick += Vh_linVQs_LongClick;
                        break;
                    case (int)ConstantValues.CandidateActivityType.RTW: // 21
                        vh = holder as ViewHolderActivityType;

                        // The title joins the user, the lowercased verb and the candidate. The
                        // icon is Snoozed only for the exact verb "Snoozed" and Withdrawn for any
                        // other verb.
                        string RTOMessage = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb.ToLower() + " " +
                            TextColorFormatter.TextBlackBold(objReport.CandidateName);
                        vh.tvATTitle.SetText(Html.FromHtml(RTOMessage, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                        if (strVerb.Equals("Snoozed"))
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.Snoozed, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        else
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.Withdrawn, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);

                        vh.tvATContent.Visibility = ViewStates.Gone;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        vh.tvActScheduled.Visibility = ViewStates.Gone;
                        vh.tvActStatus.Visibility = ViewStates.Gone;
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                    case (int)ConstantValues.CandidateActivityType.CandidateOnwer: // 22
                        vh = holder as ViewHolderActivityType;

                        string candidateOwner = objReport.Target.Owner;
                        // With an owner name, the title reads "<user> <verb> <owner> as Owner" and
                        // uses the add/remove icon. A blank owner means the owner was removed and
                        // uses the remove-only icon.
                        if (!string.IsNullOrWhiteSpace(candidateOwner))
                        {
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.Owner_Add_Remove, Resource.Color.Grey_300, IconSizes.ICON_24);
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " " + strVerb + " " + TextColorFormatter.TextBlackBold(candidateOwner) + " as Owner";
                        }
                        else
                        {
                            strText = TextColorFormatter.TextBlackBold(objReport.User) + " removed Owner";
                            FontIcons.SetIconForImageView(context, vh.ivATIcon, Resource.String.Owner_Remove, Resource.Color.Grey_300, IconSizes.ICON_24);
                        }
                        vh.tvATTitle.SetText(Html.FromHtml(strText, FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);

                        vh.tvATContent.Visibility = ViewStates.Gone;
                        vh.tvATJobName.Visibility = ViewStates.Gone;
                        vh.wvATContent.Visibility = ViewStates.Gone;
                        // As in the consent case, the time is set only when TimeStamp has a value.
                        if ((objReport.TimeStamp).HasValue)
                        {
                            vh.tvATTime.Text = Belrelix.Utility.DateTimeFormater.TimeAgo((DateTime)objReport.TimeStamp);
                        }
                        vh.tvATTitle.SetCompoundDrawables(null, null, null, null);
                        break;
                }
            }
        }
    }
}
