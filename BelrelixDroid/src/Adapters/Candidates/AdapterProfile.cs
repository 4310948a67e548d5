/*
 * Binds a flat list of Profile entries to a RecyclerView that shows a candidate's profile: section
 * headers, education, work, reference, attachment, custom-attribute and question rows, a language
 * table and an expandable summary. GetItemViewType passes each entry's viewType through to
 * OnCreateViewHolder, which inflates one of four layouts and builds a ViewHolder that looks up
 * only that layout's views. OnBindViewHolder then switches on the same viewType, and for item rows
 * also on itemType, to fill those views. Taps go to one OnItemClickListener set through
 * SetItemClickListner; each click handler is attached once per holder and finds its row at tap
 * time through LayoutPosition.
 */
using System;
using System.Collections.Generic;
using Belrelix.Entities;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Belrelix.Helpers;
using Java.Lang;
using Android.Content;
using Android.Content.Res;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Models.Candidate;
using Belrelix.Utility;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// Adapter over a list of Profile entries in which the entry's own viewType field picks the
    /// layout, so one list can mix headers, item rows, language rows and a summary in display
    /// order.
    /// </summary>
    public class AdapterProfile : RecyclerView.Adapter
    {
        /// <summary>
        /// Backing list, indexed directly by adapter position. The constructor replaces this
        /// initial empty list with the caller's list object, so later changes the caller makes to
        /// that list show up on the next bind or count. It may be null; ItemCount reports 0 in that
        /// case.
        /// </summary>
        List<Profile> lstProfile = new List<Profile>();
        Context context;
        /// <summary>
        /// Single receiver for every tap the adapter reports; the clickType argument tells the
        /// receiver which kind of row or control was tapped.
        /// </summary>
        OnItemClickListener listener;
        /// <summary>
        /// Line count of the most recently measured summary text. It is written from the posted
        /// runnable in the summary branch, so it only holds a value after that row has been laid
        /// out, and each summary bind overwrites it.
        /// </summary>
        public int LineCount;
        /// <summary>
        /// Must be called before the user can tap a row, because every click handler below calls
        /// listener directly.
        /// </summary>
        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        /// <summary>
        /// Shared tap logic for the whole-row handlers of video-question and question rows. The
        /// entry is looked up again by the holder's current LayoutPosition, so a recycled holder
        /// reports the row it shows now.
        /// </summary>
        private void OnProfileItemClick(ViewHolder vh)
        {
            var item = lstProfile[vh.LayoutPosition];
            // Video-question rows report a tap only when their status is "Completed", compared
            // case-insensitively; sent, started or blank ones do nothing. Question rows always
            // report, whatever their status. Any other item type that reaches here is ignored.
            if (item.itemType == Constants.TYPE_VIDEO_QS && item.Status != null && item.Status.Equals("Completed", StringComparison.CurrentCultureIgnoreCase))
                listener.OnItemClick(vh.linProfileItem, item, vh.LayoutPosition, (int)BelrelixEntity.ClickType.clickVideoQs);
            else if (item.itemType == Constants.TYPE_QS)
                listener.OnItemClick(vh.linProfileItem, item, vh.LayoutPosition, (int)BelrelixEntity.ClickType.clickQs);
        }
        /// <summary>
        /// Keeps a reference to the caller's list rather than copying it. The context is used for
        /// colours, strings and icon drawing during binding.
        /// </summary>
        public AdapterProfile(Context _context, List<Profile> _lstProfile)
        {
            lstProfile = _lstProfile;
            context = _context;
        } 
        /// <summary>
        /// Inflates the layout for the view type returned by GetItemViewType. Each branch passes
        /// the same viewType to ViewHolder so that the holder looks up exactly the views this
        /// layout contains. Inflating with attachToRoot false leaves attaching the view to
        /// RecyclerView.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView;
            ViewHolder viewHolder;
            switch(viewType)
            {
                 case Constants.TYPE_HEADER:
                
                    itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.profile_header_layout, parent, false);
                    viewHolder = new ViewHolder(itemView, viewType);
                    return viewHolder;
                case Constants.TYPE_ITEM:
                    itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.profile_header_layout_item, parent, false);
                    viewHolder = new ViewHolder(itemView, viewType);
                    return viewHolder;
                case Constants.TYPE_ITEM_LANG:
                    itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_candidate_profile_details, parent, false);
                    viewHolder = new ViewHolder(itemView, viewType);
                    return viewHolder;
                case Constants.TYPE_ITEM_SUMMARY:
                    itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.shortlisted_candidates_details_summary, parent, false);
                    viewHolder = new ViewHolder(itemView, viewType);
                    return viewHolder;
               
            // Any view type other than the four handled here, including the -1 from
            // GetItemViewType, produces a null holder.
            default:
                    return null;
            }
        }

        /// <summary>
        /// Fills a holder from the entry at the given position. The branch is chosen by the entry's
        /// viewType, the same value GetItemViewType returned, so the holder's non-null fields match
        /// the views used here. Because holders are reused, each branch sets text and visibility on
        /// every shared view it relies on rather than assuming defaults.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast yields null if some other holder type were passed; every holder this
            // adapter creates is a ViewHolder.
            ViewHolder vh = holder as ViewHolder;
            var profile = lstProfile[position];
            // A null entry is counted by ItemCount but leaves the recycled holder showing whatever
            // it was last bound to.
            if(profile!=null)
            {
                switch (profile.viewType)
                {
                    
                    // Section header: the title is hidden when the name is null, empty or
                    // whitespace, so a header entry without a name draws only the layout's other
                    // views.
                    case Constants.TYPE_HEADER:/*Profile header*/
                        
                        if(!string.IsNullOrWhiteSpace(profile.Name))
                        {
                            vh.tvProfileTitle.Text = profile.Name;
                            vh.tvProfileTitle.Visibility = ViewStates.Visible;

                        }
                        else
                            vh.tvProfileTitle.Visibility = ViewStates.Gone;
                        break;

                    // All item rows share one layout; itemType decides which of its views are
                    // shown and how. A holder bound to one item type may next be bound to another,
                    // which is why each case sets visibility on tvVideoQsStatusAndTime, tvName and
                    // tvStartEndYear itself.
                    case Constants.TYPE_ITEM:/*Profile item*/
                        switch (profile.itemType) 
                        {

                            // Education row: the icon goes in ivIcon, the entry name becomes the
                            // heading, and the institute goes in tvName when present.
                            case Constants.TYPE_EDU:
                                vh.tvVideoQsStatusAndTime.Visibility = ViewStates.Gone;
                                FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.EducationIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                vh.tvNameHeader.Text = profile.Name;
                                vh.tvNameHeader.Visibility = ViewStates.Visible;
                                // -1 is Android's match-parent value; the attachment branch sets
                                // wrap-content on this same view, so the width is set back here
                                // for reuse. The colour and transparent background likewise undo
                                // the attachment row's "Primary" badge styling.
                                vh.tvName.LayoutParameters.Width = -1;
                                vh.tvName.SetTextColor(CustomColor.GetColor(context, Resource.Color.dark_gray));
                                vh.tvName.SetBackgroundColor(Color.Transparent);
                                // The heading is given no drawable here, whereas attachment,
                                // attribute, completed video-question and non-sent question rows
                                // add a right-hand arrow to it.
                                FontIcons.SetNoDrawableIcon(context, vh.tvNameHeader);
                                string instituteName = profile.InstituteName;

                                if (!string.IsNullOrWhiteSpace(instituteName))
                                {
                                    vh.tvName.Text = instituteName;
                                    vh.tvName.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    vh.tvName.Visibility = ViewStates.Gone;
                                }

                                // Date range with four cases: both dates give "start - end", only
                                // a start gives the start alone without a dash, only an end gives
                                // " - end" with a leading dash, and neither hides the line. Each
                                // date is formatted through DateTimeFormater.MonthYear.
                                if (profile.Edu_StartYear!= null && profile.Edu_EndYear!= null)
                                {
                                    vh.tvStartEndYear.Text = DateTimeFormater.MonthYear(profile.Edu_StartYear)+" - "+ DateTimeFormater.MonthYear(profile.Edu_EndYear);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else if (profile.Edu_StartYear != null && profile.Edu_EndYear== null)
                                {
                                    vh.tvStartEndYear.Text = DateTimeFormater.MonthYear(profile.Edu_StartYear);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else if (profile.Edu_StartYear == null && profile.Edu_EndYear != null)
                                {
                                    vh.tvStartEndYear.Text = " - " + DateTimeFormater.MonthYear(profile.Edu_EndYear);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    vh.tvStartEndYear.Visibility = ViewStates.Gone;
                                }
                                break;

                            // Work-experience row: same structure as education but with employer
                            // name and experience dates.
                            case Constants.TYPE_WK_EXP:
                                vh.tvVideoQsStatusAndTime.Visibility = ViewStates.Gone;
                                FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.ExperienceIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                FontIcons.SetNoDrawableIcon(context, vh.tvNameHeader);

                                // With a role, the heading is "designation | role", for example
                                // designation "Engineer" and role "Backend" show "Engineer |
                                // Backend"; with a blank role, only the designation is shown.
                                if (!string.IsNullOrWhiteSpace(profile.Role))
                                {
                                    vh.tvNameHeader.Text = profile.Designation + " | " + profile.Role;
                                }
                                
                                else
                                {
                                    vh.tvNameHeader.Text = profile.Designation;
                                }

                                vh.tvNameHeader.Visibility = ViewStates.Visible;
                                vh.ivIcon.Visibility = ViewStates.Visible;
                                vh.tvName.LayoutParameters.Width = -1;
                                vh.tvName.SetTextColor(CustomColor.GetColor(context, Resource.Color.dark_gray));
                                vh.tvName.SetBackgroundColor(Color.Transparent);

                                string empName = profile.EmployerName;

                                if (!string.IsNullOrWhiteSpace(empName))
                                {
                                    vh.tvName.Text = profile.EmployerName;
                                    vh.tvName.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    vh.tvName.Visibility = ViewStates.Gone;
                                }

                                // Same four-way date rule as education, using the experience start
                                // and end fields.
                                if (profile.Exp_StartYear!= null && profile.Exp_EndYear!= null)
                                {
                                    vh.tvStartEndYear.Text = DateTimeFormater.MonthYear(profile.Exp_StartYear)+" - "+ DateTimeFormater.MonthYear(profile.Exp_EndYear);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else if (profile.Exp_StartYear!= null && profile.Exp_EndYear == null)
                                {
                                    vh.tvStartEndYear.Text = DateTimeFormater.MonthYear(profile.Exp_StartYear);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else if (profile.Exp_StartYear == null && profile.Exp_EndYear != null)
                                {
                                    vh.tvStartEndYear.Text = " - " + DateTimeFormater.MonthYear(profile.Exp_EndYear);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    vh.tvStartEndYear.Visibility = ViewStates.Gone;
                                }
                                break;

                            // Reference row: heading is the reference's name, and the organisation
                            // line is prefixed with "Works at".
                            case Constants.TYPE_REF:
                                vh.tvVideoQsStatusAndTime.Visibility = ViewStates.Gone;
                                FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.ReferenceIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                FontIcons.SetNoDrawableIcon(context, vh.tvNameHeader);
                                vh.tvNameHeader.Text = profile.Name;
                                vh.tvNameHeader.Visibility = ViewStates.Visible;
                                vh.ivIcon.Visibility = ViewStates.Visible;
                                vh.tvName.LayoutParameters.Width = -1;
                                vh.tvName.SetTextColor(CustomColor.GetColor(context, Resource.Color.dark_gray));
                                vh.tvName.SetBackgroundColor(Color.Transparent);
                                string organizzation = profile.Organization;
                                if (!string.IsNullOrWhiteSpace(organizzation))
                                {
                                    vh.tvName.Visibility = ViewStates.Visible;
                                    // The organisation is wrapped by TextBlackBold and the
                                    // combined string is passed through RemoveHtmlTagFromString
                                    // before being set as spannable text, so only the organisation
                                    // part carries that styling.
                                    string resultText = "Works at " + TextColorFormatter.TextBlackBold(organizzation);
                                    vh.tvName.SetText(TextColorFormatter.RemoveHtmlTagFromString(resultText), TextView.BufferType.Spannable);
                                }
                                else
                                {
                                    vh.tvName.Visibility = ViewStates.Gone;
                                }
                                
                                // Same four-way date rule, using the reference start and end
                                // dates.
                                if (profile.Ref_StartDate != null && profile.Ref_EndDate!=null)
                                {
                                    vh.tvStartEndYear.Text = DateTimeFormater.MonthYear(profile.Ref_StartDate) +" - "+ DateTimeFormater.MonthYear(profile.Ref_EndDate);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else if (profile.Ref_StartDate != null && profile.Ref_EndDate == null)
                                {
                                    vh.tvStartEndYear.Text = DateTimeFormater.MonthYear(profile.Ref_StartDate);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else if (profile.Ref_StartDate == null && profile.Ref_EndDate != null)
                                {
                                    vh.tvStartEndYear.Text = " - "+ DateTimeFormater.MonthYear(profile.Ref_EndDate);
                                    vh.tvStartEndYear.Visibility = ViewStates.Visible;
                                }
                                else
                                {
                                    vh.tvStartEndYear.Visibility = ViewStates.Gone;
                                }
                                break;

                            // Attachment row: heading is the file name, the icon is chosen from
                            // that name's extension, and a down arrow is drawn on the heading's
                            // right.
                            case Constants.TYPE_ATTACHMENTS:

                                vh.tvVideoQsStatusAndTime.Visibility = ViewStates.Gone;
                                vh.tvNameHeader.Text = profile.Name;
                                // Only the resume attachment gets a "Primary" badge in tvName:
                                // wrap-content width, white text and a blue background shape.
                                // Other attachments hide tvName.
                                if(profile.IsResume)
                                {
                                    vh.tvName.Visibility = ViewStates.Visible;
                                    vh.tvName.LayoutParameters.Width = ViewGroup.LayoutParams.WrapContent;
                                    vh.tvName.Text = context.GetString(Resource.String.Primary);
                                    vh.tvName.SetTextColor(CustomColor.GetColor(context, Resource.Color.white));
                                    ShapeFormatter.SetTextViewBackground(vh.tvName, (int)CustomColor.GetColor(context, Resource.Color.atlassian_blue));
                                }
                                else
                                {
                                    vh.tvName.Visibility = ViewStates.Gone;
                                }

                                vh.tvStartEndYear.Visibility = ViewStates.Gone;
                                vh.tvNameHeader.Visibility = ViewStates.Visible;
                                vh.ivIcon.Visibility = ViewStates.Visible;
                                // SetPadding takes pixel values, so this adds 8 pixels below the
                                // row content.
                                vh.linProfileItem.SetPadding(0, 0, 0, 8);
                                FileHelper.ExtensionIcon(context, profile.Name,vh.ivIcon);
                                FontIcons.SetDrawableRightIcon(context,vh.tvNameHeader, Resource.String.ArrowDownIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_16);
                                // The handler is attached only if the heading has none yet, so
                                // rebinding the same holder does not stack handlers.
                                if (!vh.tvNameHeader.HasOnClickListeners)
                                {
                                    vh.tvNameHeader.Click += delegate
                                    {
                                        // The handler stays on the holder after it is reused for
                                        // another item type, so it checks the current row's
                                        // itemType at tap time and reports a tap only for
                                        // attachments.
                                        if (lstProfile[vh.LayoutPosition].itemType == Constants.TYPE_ATTACHMENTS)
                                            listener.OnItemClick(vh.tvNameHeader, lstProfile[vh.LayoutPosition], vh.LayoutPosition, (int)BelrelixEntity.ClickType.click);
                                    };
                                }
                                break;

                            // Custom attribute row: heading is the field name and tvName shows
                            // either an attached file's name or the plain value. The icon and date
                            // line are hidden. Several tvName settings are written twice here, and
                            // the later dark-gray text colour is the one that takes effect.
                            case Constants.TYPE_ATTRIBUTES:
                                vh.tvVideoQsStatusAndTime.Visibility = ViewStates.Gone;
                                vh.tvNameHeader.Text = profile.FieldName;
                                vh.tvNameHeader.SetTextColor(CustomColor.GetColor(context, Resource.Color.dark_gray));
                                vh.tvName.SetTextColor(CustomColor.GetColor(context, Resource.Color.medium_gray));
                                vh.tvName.LayoutParameters.Width =-1;
                                vh.tvName.Visibility = ViewStates.Visible;
                                vh.tvNameHeader.Visibility = ViewStates.Visible;
                                vh.tvName.LayoutParameters.Width = -1;
                                vh.tvName.SetTextColor(CustomColor.GetColor(context, Resource.Color.dark_gray));
                                vh.tvName.SetBackgroundColor(Color.Transparent);
                                FontIcons.SetNoDrawableIcon(context, vh.tvNameHeader);
                                vh.ivIcon.Visibility = ViewStates.Gone;
                                vh.tvStartEndYear.Visibility = ViewStates.Gone;
                                // A file attribute shows the file name with an extension icon on
                                // tvName, a down arrow on the heading, and a tap target on tvName
                                // that reports clickCustomAttr.
                                if (profile.FileAttribute!=null)
                                {
                                    vh.tvName.Text = profile.FileAttribute.Name;
                                    FileHelper.ExtensionIcon(context, profile.FileAttribute.Name, vh.tvName);
                                    FontIcons.SetDrawableRightIcon(context, vh.tvNameHeader, Resource.String.ArrowDownIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_16);
                                    vh.tvName.Clickable = true;
                                    // Attached at most once per holder, like the other handlers;
                                    // it reads the row through LayoutPosition when tapped.
                                    if (!vh.tvName.HasOnClickListeners)
                                    {
                                        vh.tvName.Click += delegate
                                        {
                                            listener.OnItemClick(vh.tvName, lstProfile[vh.LayoutPosition], vh.LayoutPosition, (int)BelrelixEntity.ClickType.clickCustomAttr);
                                        };
                                    }
                                }
                                else
                                {
                                    // Attributes without a file show their value as plain text. A
                                    // tvName handler attached for an earlier file row stays on the
                                    // holder.
                                    vh.tvName.Text = profile.Value;
                                }
                                
                                break;
                            // Video-question row: the icon reflects the status, the heading is the
                            // question name and the status/time line is shown instead of the name
                            // and date lines.
                            case Constants.TYPE_VIDEO_QS:
                                string status =profile.Status;

                                // A null, empty or whitespace status falls through to the "sent"
                                // icon, like any unrecognised status.
                                if (!string.IsNullOrWhiteSpace(status))
                                {
                                    // ToLower uses the current culture. Only "completed" adds the
                                    // down arrow on the heading, matching OnProfileItemClick,
                                    // which only reports taps for completed video questions.
                                    switch (status.ToLower())
                                    {
                                        case "sent":
                                            FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.NoteSentIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                            break;
                                        case "completed":
                                            FontIcons.SetDrawableRightIcon(context, vh.tvNameHeader, Resource.String.ArrowDownIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_16);
                                            FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.NoteCompletedIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                            break;
                                        case "started":
                                            FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.NoteStartedIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                            break;
                                        default:
                                            FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.NoteSentIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                            break;
                                    }
                                }

                                else
                                {
                                    FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.NoteSentIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                }

                                vh.tvNameHeader.Text = profile.Name;
                                // Status may be null here; TimeStamp.Value is read without a
                                // check, so these rows need a timestamp set.
                                vh.tvVideoQsStatusAndTime.Text = StringFormatters.DisplayStatusAndTimeStamp(status, profile.TimeStamp.Value);
                                vh.tvName.Visibility = ViewStates.Gone;
                                vh.tvStartEndYear.Visibility = ViewStates.Gone;
                                vh.tvVideoQsStatusAndTime.Visibility = ViewStates.Visible;
                                // The whole row is the tap target. The handler below reads the
                                // status of the row shown at tap time, because the
                                // handler is attached only once per holder.
                                if (!vh.linProfileItem.HasOnClickListeners)
                                {
                                    vh.linProfileItem.Click += delegate
                                    {
                                        OnProfileItemClick(vh);
                                    };

                                }
                                break;

                            // Question row: a status equal to "Sent", ignoring case, gets the sent
                            // icon and no arrow. Every other status, including null or blank, gets
                            // the completed icon and the down arrow.
                            case Constants.TYPE_QS:
                                string videoQuestionResponseStatus = profile.Status;

                                if (!string.IsNullOrWhiteSpace(videoQuestionResponseStatus) && videoQuestionResponseStatus.Equals("Sent", StringComparison.CurrentCultureIgnoreCase))
                                    FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.VideoQuestionsNoteSentIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);

                                else
                                {
                                    FontIcons.SetDrawableRightIcon(context, vh.tvNameHeader, Resource.String.ArrowDownIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_16);
                                    FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.VideoQuestionsNoteCompletedIcon, Resource.Color.general, BelrelixEntity.IconSizes.ICON_24);
                                }

                                vh.tvNameHeader.Text = profile.Name;
                                // As with video questions, the status text and TimeStamp.Value are
                                // passed to DisplayStatusAndTimeStamp, so a timestamp is needed.
                                vh.tvVideoQsStatusAndTime.Text = StringFormatters.DisplayStatusAndTimeStamp(videoQuestionResponseStatus, profile.TimeStamp.Value);
                                vh.tvName.Visibility = ViewStates.Gone;
                                vh.tvStartEndYear.Visibility = ViewStates.Gone;
                                vh.tvVideoQsStatusAndTime.Visibility = ViewStates.Visible;
                                // Shares the row handler with video questions; OnProfileItemClick
                                // decides by the current row's itemType, so a holder that switches
                                // between the two kinds keeps one handler.
                                if (!vh.linProfileItem.HasOnClickListeners)
                                {
                                    vh.linProfileItem.Click += delegate
                                    {
                                        OnProfileItemClick(vh);
                                    };

                                }
                                break;
                            
                            default:
                                break;
                        }

                        break;

                    // Language table: entries of this view type either form the column header row
                    // or a data row, decided by itemType.
                    case Constants.TYPE_ITEM_LANG:/*for language items*/
                        // A CandidateLanguage entry fills the detail columns and hides the header
                        // block and divider. Any other itemType fills the tvT* header columns from
                        // the same four fields and shows the divider, so the header's labels come
                        // from the entry's data.
                        if (profile.itemType == (int)Profile.ProfileItemTypeEnum.CandidateLanguage)
                        {
                            vh.tvLanguage.Text = profile.Language;
                            vh.tvReading.Text = profile.Reading;
                            vh.tvWriting.Text = profile.Writing;
                            vh.tvSpeaking.Text = profile.Speaking;
                            vh.linLangHeader.Visibility = ViewStates.Gone;
                            vh.linLangDetails.Visibility = ViewStates.Visible;
                            vh.view_divider.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            vh.tvTLanguage.Text = profile.Language;
                            vh.tvTReading.Text = profile.Reading;
                            vh.tvTWriting.Text = profile.Writing;
                            vh.tvTSpeaking.Text = profile.Speaking;
                            vh.view_divider.Visibility = ViewStates.Visible;
                            vh.linLangHeader.Visibility = ViewStates.Visible;
                            vh.linLangDetails.Visibility = ViewStates.Gone;
                        }
                        break;
                   
                    // Summary row with a "view more / view less" toggle that clamps the text to
                    // Constants.MIN_LINES.
                    case Constants.TYPE_ITEM_SUMMARY:/* for  Summary*/
                        vh.tvDescription.Text = profile.Summary;
                        // Resets the toggle label on every bind, since a reused holder may have
                        // been left expanded.
                        vh.tvViewMoreLess.Text = Constants.VIEW_MORE;
                        
                        // LineCount is only known after the text view has been laid out, so the
                        // measurement is posted to run after layout. Text shorter than MIN_LINES
                        // lines hides the toggle; otherwise the toggle is shown and the text is
                        // clamped to MIN_LINES.
                        vh.tvDescription.Post(new Runnable(()=> 
                        {
                            LineCount = vh.tvDescription.LineCount;
                            if(LineCount < Constants.MIN_LINES)
                            {
                                vh.tvViewMoreLess.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                vh.tvViewMoreLess.Visibility = ViewStates.Visible;
                                vh.tvDescription.SetMaxLines(Constants.MIN_LINES);
                            }
                        }));

                       // The toggle handler is attached only once per holder and keeps no row
                       // state; it reads the holder's current label each time.
                       if (!vh.tvViewMoreLess.HasOnClickListeners)
                       vh.tvViewMoreLess.Click += delegate 
                        {
                            // The label doubles as the state: showing VIEW_MORE means collapsed,
                            // so a tap expands to int.MaxValue lines and switches the label to
                            // VIEW_LESS; the next tap collapses back to MIN_LINES.
                            if(vh.tvViewMoreLess.Text == Constants.VIEW_MORE)
                            {
                                vh.tvViewMoreLess.Text = Constants.VIEW_LESS;
                                vh.tvDescription.SetMaxLines(int.MaxValue);

                            }
                            else
                            {
                                vh.tvViewMoreLess.Text = Constants.VIEW_MORE;
                                vh.tvDescription.SetMaxLines(Constants.MIN_LINES);
                            }
                        };
                        break;
                        
                    
                    default:
                        break;
                };
            }
        }
		/// <summary>
		/// A null list counts as empty, so RecyclerView asks for no rows and no bind runs against
		/// it.
		/// </summary>
		public override int ItemCount 
		{
			get 
			{
                if(lstProfile!=null)
                {
                    return lstProfile.Count;
                }
                else
                {
                    return 0;
                }
			}
		}
        /// <summary>
        /// Returns the entry's viewType unchanged for the four supported values and -1 for anything
        /// else. lstProfile must be non-null here, since it is indexed without a check.
        /// </summary>
        public override int GetItemViewType(int position)
        {
                switch (lstProfile[position].viewType)
                {
                    case Constants.TYPE_HEADER:
                        return Constants.TYPE_HEADER;
                    case Constants.TYPE_ITEM:
                        return Constants.TYPE_ITEM;
                    case Constants.TYPE_ITEM_LANG:
                        return Constants.TYPE_ITEM_LANG;
                    case Constants.TYPE_ITEM_SUMMARY:
                        return Constants.TYPE_ITEM_SUMMARY;
                   
                    default:
                        return -1;
                }
        }
        /// <summary>
        /// Holds the views of one inflated row. Only the fields for its own layout are looked up,
        /// so the rest stay null and must not be touched when binding a different view type.
        /// </summary>
        public class ViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Header divider looked up for header rows; it is not read during binding.
            /// </summary>
            public View viewDivider;
            public TextView tvProfileTitle, tvNameHeader, tvName, tvStartEndYear, tvTLanguage, tvTReading, tvTWriting, tvTSpeaking, tvLanguage, tvReading, tvWriting, tvSpeaking, tvDescription, tvViewMoreLess, tvVideoQsStatusAndTime;
            public ImageView ivIcon;
            public LinearLayout linProfileItem, linLangHeader, linLangDetails;
            /// <summary>
            /// Divider used by the language rows, shown under the header row and hidden under data
            /// rows.
            /// </summary>
            public View view_divider;
            /// <summary>
            /// The viewType must be the one used to inflate itemView, because each branch casts
            /// FindViewById results to the types expected from that layout.
            /// </summary>
            public ViewHolder(View itemView, int viewType) : base(itemView)
            {
                switch (viewType)
                {
                    case Constants.TYPE_HEADER:
                        viewDivider = itemView.FindViewById(Resource.Id.viewDivider);
                        tvProfileTitle = (TextView)itemView.FindViewById(Resource.Id.tvProfileTitle);
                        break;

                    case Constants.TYPE_ITEM:
                        ivIcon = (ImageView)itemView.FindViewById(Resource.Id.ivIcon);
                        tvNameHeader = (TextView)itemView.FindViewById(Resource.Id.tvNameHeader);
                        tvName = (TextView)itemView.FindViewById(Resource.Id.tvName);
                        tvStartEndYear = (TextView)itemView.FindViewById(Resource.Id.tvStartEndYear);
                        tvVideoQsStatusAndTime = (TextView)itemView.FindViewById(Resource.Id.tvVideoQsStatusAndTime);
                        linProfileItem = (LinearLayout)itemView.FindViewById(Resource.Id.linProfileItem);
                        break;

                    case Constants.TYPE_ITEM_LANG:

                        linLangHeader = (LinearLayout)itemView.FindViewById(Resource.Id.linLangHeader);
                        linLangDetails = (LinearLayout)itemView.FindViewById(Resource.Id.linLangDetails);
                        view_divider = itemView.FindViewById(Resource.Id.view_divider);
                        tvTLanguage = (TextView)itemView.FindViewById(Resource.Id.tvTLanguage);
                        tvTReading = (TextView)itemView.FindViewById(Resource.Id.tvTReading);
                        tvTWriting = (TextView)itemView.FindViewById(Resource.Id.tvTWriting);
                        tvTSpeaking = (TextView)itemView.FindViewById(Resource.Id.tvTSpeaking);
                        tvLanguage = (TextView)itemView.FindViewById(Resource.Id.tvLanguage);
                        tvReading = (TextView)itemView.FindViewById(Resource.Id.tvReading);
                        tvWriting = (TextView)itemView.FindViewById(Resource.Id.tvWriting);
                        tvSpeaking = (TextView)itemView.FindViewById(Resource.Id.tvSpeaking);
                        break;

                    case Constants.TYPE_ITEM_SUMMARY:
                        tvDescription = (TextView)itemView.FindViewById(Resource.Id.tvDescription);
                        tvViewMoreLess = (TextView)itemView.FindViewById(Resource.Id.tvViewMoreLess);
                            break;
                   
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Callback for taps: v is the tapped view, item and position identify the row, and
        /// clickType is a BelrelixEntity.ClickType value cast to int (click, clickVideoQs, clickQs
        /// or clickCustomAttr).
        /// </summary>
        public interface OnItemClickListener
        {
            void OnItemClick(View v, Profile item, int position, int clickType);
        }
    }
}
