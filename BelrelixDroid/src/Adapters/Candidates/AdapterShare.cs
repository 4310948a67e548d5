/*
 * Shows a flat list of Profile entries as section titles and checkbox rows in a RecyclerView, so
 * the user can tick jobs and attachments. GetItemViewType reads each entry's viewType,
 * OnCreateViewHolder inflates the matching layout, and ViewHolder looks up that layout's widgets.
 * OnBindViewHolder fills the widgets and writes checkbox clicks back into the list. The
 * GetSelected methods then filter that same list by itemType and isChecked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belrelix.Droid;
using Android.Annotation;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Java.Util;
using Belrelix.Models.Candidate;
using AlertDialog = Android.App.AlertDialog;
using ApplicationContext = Android.App.Application;
using Color = Android.Graphics.Color;
using Fragment = Android.App.Fragment;
using Math = System.Math;
using View = Android.Views.View;

namespace Belrelix.Droid.Adapters.Candidates
{
    public class AdapterShare : RecyclerView.Adapter
    {
        /// <summary>
        /// Replaced by the constructor argument, which may be null; ItemCount then reports 0.
        /// </summary>
        List<Profile> lstJob_Attachments = new List<Profile>();
        /// <summary>
        /// The context given to this adapter's constructor.
        /// </summary>
        Context context;

        /// <summary>
        /// Keeps the caller's list reference, so isChecked changes made by clicks are visible
        /// through the caller's list too.
        /// </summary>
        public AdapterShare(Context _context, List<Profile> _lstJob_Attachments)
        {
            lstJob_Attachments = _lstJob_Attachments;
            context = _context;
        }

        /// <summary>
        /// Any viewType other than header or item returns null, including the -1 that
        /// GetItemViewType gives for unknown entries.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case Constants.TYPE_HEADER:
                    View itemView_1 = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Candidate_ProfileTitle, parent, false);
                    ViewHolder vh_1 = new ViewHolder(itemView_1, viewType);
                    return vh_1;

                case Constants.TYPE_ITEM:
                    View itemView_2 = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Share, parent, false);
                    ViewHolder vh_2 = new ViewHolder(itemView_2, viewType);
                    return vh_2;

            }
            return null;


        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ViewHolder vh = holder as ViewHolder;
            var currentAttachment = lstJob_Attachments[position];
            if (currentAttachment != null)
            {
                // Switches on the entry's own viewType, which matches the holder's type because
                // GetItemViewType reads the same field.
                switch (currentAttachment.viewType)
                {
                    case Constants.TYPE_HEADER:
                        vh.tvProfileTitle.Text = currentAttachment.Name;
                        break;

                    case Constants.TYPE_ITEM:
                        vh.ckJob_Attachment.Text = currentAttachment.Name;
                        vh.ckJob_Attachment.Checked = currentAttachment.isChecked;
                        // Recycled holders keep their listener, so this check stops a second
                        // handler being added on each bind. The handler reads AdapterPosition at
                        // click time rather than capturing position, so it updates the entry the
                        // row currently shows.
                        if (!vh.ckJob_Attachment.HasOnClickListeners)
                        {
                            vh.ckJob_Attachment.Click += (s, e) =>
                            {
                                bool isChecked = vh.ckJob_Attachment.Checked;
                                lstJob_Attachments[vh.AdapterPosition].isChecked = isChecked;
                            };
                        }
                        
                        // Counts are recomputed from the whole list on every item bind and decide
                        // which rows hide their divider.
                        int jobsCount = lstJob_Attachments.Where(p => p.itemType == Constants.TYPE_JOB).Count();
                        int attachmentsCount = lstJob_Attachments.Where(p => p.itemType == Constants.TYPE_ATTACHMENTS).Count();

                        // When only one kind is present, the divider is hidden where position
                        // equals either count. For example, with 0 jobs and 3 attachments,
                        // positions 0 and 3 hide it.
                        if (jobsCount == 0 && attachmentsCount > 0 || attachmentsCount == 0 && jobsCount > 0)
                        {
                            if (position == jobsCount || position == attachmentsCount)
                            {
                                vh.viewDivider.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                vh.viewDivider.Visibility = ViewStates.Visible;
                            }
                        }
                        else
                        {
                            // When both kinds are present, the divider is hidden at position
                            // jobsCount and at jobsCount + 1 + attachmentsCount. For example, with
                            // 2 jobs and 3 attachments, positions 2 and 6 hide it.
                            if (position == jobsCount || position == attachmentsCount + 1 + jobsCount)
                            {
                                vh.viewDivider.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                vh.viewDivider.Visibility = ViewStates.Visible;
                            }
                        }

                        break;
                }
            }
        }

        public override int ItemCount
        {
            get
            {

                if (lstJob_Attachments != null)
                {
                    return lstJob_Attachments.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Maps the entry's viewType to itself for the two known types and to -1 for anything else.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            switch (lstJob_Attachments[position].viewType)
            {
                case Constants.TYPE_HEADER:
                    return Constants.TYPE_HEADER;
                case Constants.TYPE_ITEM:
                    return Constants.TYPE_ITEM;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Selection reflects the isChecked values written by the click handler, not the checkbox
        /// widgets.
        /// </summary>
        public List<Profile> GetSelectedAttachments()
        {
            return lstJob_Attachments.Where(p => p.itemType == Constants.TYPE_ATTACHMENTS && p.isChecked).ToList();
        }

        public List<Profile> GetSelectedJobs()
        {
            return lstJob_Attachments.Where(p => p.itemType == Constants.TYPE_JOB && p.isChecked).ToList();
        }

        /// <summary>
        /// Id.Value throws InvalidOperationException if a selected entry's Id is null.
        /// </summary>
        public List<int> GetSelectedAttachmentsId()
        {
            return lstJob_Attachments.Where(p => p.itemType == Constants.TYPE_ATTACHMENTS && p.isChecked).Select(p => p.Id.Value).ToList();
        }

        public List<int> GetSelectedJobsId()
        {
            return lstJob_Attachments.Where(p => p.itemType == Constants.TYPE_JOB && p.isChecked).Select(p => p.Id.Value).ToList();
        }



        /// <summary>
        /// Only the fields for the given viewType are looked up; the rest stay null. For example,
        /// header holders have no ckJob_Attachment.
        /// </summary>
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public View viewDivider;
            public TextView tvProfileTitle;

            public CheckBox ckJob_Attachment;
            public LinearLayout linFilter;

            public View view_divider;

            /// <summary>
            /// Layout params and padding are set once here, so they apply to every bind of a
            /// recycled holder.
            /// </summary>
            public ViewHolder(View itemView, int viewType) : base(itemView)
            {
                switch (viewType)
                {
                    case Constants.TYPE_HEADER:
                        viewDivider = itemView.FindViewById<View>(Resource.Id.viewDivider);
                        tvProfileTitle = itemView.FindViewById<TextView>(Resource.Id.tvProfileTitle);

                        LinearLayout.LayoutParams lp1 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        lp1.SetMargins(0, 0, 0, 0);
                        tvProfileTitle.LayoutParameters = lp1;
                        tvProfileTitle.SetPadding(0, 20, 0, 10);

                        // Header rows always hide their divider, since OnBindViewHolder never
                        // changes it for headers.
                        viewDivider.Visibility = ViewStates.Gone;
                        break;

                    case Constants.TYPE_ITEM:
                        linFilter = itemView.FindViewById<LinearLayout>(Resource.Id.linFilter);
                        ckJob_Attachment = itemView.FindViewById<CheckBox>(Resource.Id.ckJob_Attachment);
                        // Item layouts use the view_divider id while headers use viewDivider, but
                        // both are stored in viewDivider.
                        viewDivider = itemView.FindViewById<View>(Resource.Id.view_divider);

                        // This default and the visible divider are overwritten in OnBindViewHolder
                        // from isChecked and the divider rules.
                        ckJob_Attachment.Checked = true;

                        ckJob_Attachment.SetPadding(0, 10, 0, 10);
                        LinearLayout.LayoutParams lp2 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        lp2.SetMargins(0, 10, 0, 0);
                        ckJob_Attachment.LayoutParameters = lp2;

                        linFilter.SetPadding(0, 0, 0, 0);
                        viewDivider.Visibility = ViewStates.Visible;
                        break;
                }



            }
        }
    }
}
