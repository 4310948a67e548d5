/*
 * Builds the rows of a RecyclerView activity feed. The constructor starts with an empty list of
 * ActivityFeed items and takes the shared DocumentService instance. OnCreateViewHolder maps each
 * view-type code from Constants to a row layout and a ViewHolder class. Most activity kinds share
 * the RowActivity layout with ViewHolderActivityType. Email, review, SMS, questionnaire and video
 * questionnaire rows get their own holders. A loading code gets a progress row, and any other code
 * falls back to an empty-list row.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.OneSignal.Abstractions;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Services;
using Newtonsoft.Json;
using Refractored.Controls;
using Uri = Android.Net.Uri;

namespace Belrelix.Droid.Adapters.Candidates
{
    public partial class AdapterActivity : RecyclerView.Adapter
    {
        /// <summary>
        /// Feed items backing the adapter. The constructor creates it empty, so it is not null
        /// after construction.
        /// </summary>
        List<ActivityFeed> lstActivityList;
        /// <summary>
        /// The context given to this adapter's constructor. The ViewHolders use their row view's
        /// own context.
        /// </summary>
        private Context context;
        /// <summary>
        /// Set once in the constructor from the DocumentService.Instance singleton, so every
        /// adapter shares the same service object.
        /// </summary>
        DocumentService _documentService;
        private bool isLoading;

        /// <summary>
        /// Static, so one layout manager reference is shared by every AdapterActivity instance
        /// rather than held per adapter.
        /// </summary>
        static LinearLayoutManager mLayoutManager;

        /// <summary>
        /// Stays null until setItemClickListner is called, so code that uses it must handle the
        /// unset case.
        /// </summary>
        OnItemClickListener listener;
      

        /// <summary>
        /// Overwrites any earlier listener; only the most recent one is kept, and passing null
        /// clears it.
        /// </summary>
        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        /// <summary>
        /// The context is stored as given. The row views are inflated from the parent's context in
        /// OnCreateViewHolder, not from this field.
        /// </summary>
        public AdapterActivity(Context _context)
        {
            lstActivityList = new List<ActivityFeed>();
            context = _context;
            _documentService = DocumentService.Instance;

        }

        /// <summary>
        /// Not set by the constructor, so it is null until something assigns it.
        /// </summary>
        private List<FileAttribute> lstAttachment;

        /// <summary>
        /// Called by RecyclerView with the code for a row. It inflates the matching layout and
        /// wraps it in a holder. C# requires each case label to be a distinct compile-time
        /// constant, so two Constants entries with the same value would not compile here. A code
        /// not listed below does not throw. It reaches the default branch and produces an
        /// empty-list row.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case Constants.ACTIVITY_VIEW_INTERVIEW:
                    {
                        // Passing parent with attachToRoot false lets the layout params resolve
                        // against the RecyclerView without adding the view. RecyclerView attaches
                        // the view itself, and attaching here would add it twice.
                        var itemView = LayoutInflater.From(parent.Context).
                       Inflate(Resource.Layout.RowActivity, parent, false);
                        // The view type is handed to the holder so one holder class can serve the
                        // many activity kinds that share RowActivity.
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_NOTE:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                       Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_STATUS:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                      Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_EMAIL:
                    {
                        // Email rows are the only kind here that uses the RowActivityMail layout.
                        var itemView = LayoutInflater.From(parent.Context).
                      Inflate(Resource.Layout.RowActivityMail, parent, false);
                        // Unlike the shared holder, the mail holder is built without the view
                        // type, because it serves only this one kind.
                        var vh = new ViewHolderActivityTypeMail(itemView);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_REVIEW:
                    {
                        // Review rows use their own feedback layout and a holder built without the
                        // view type.
                        var itemView = LayoutInflater.From(parent.Context).
                      Inflate(Resource.Layout.RowActivityFeedback, parent, false);
                        var vh = new ViewHolderActivityTypeReview(itemView);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_TODO:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                     Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_REGISTERED:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                     Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_INTERVIEWREPLY:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                     Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_SHARE:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                     Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_JOB:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                     Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_SMS:
                    {
                        // SMS rows reuse the shared RowActivity layout but get their own holder
                        // class, which still receives the view type.
                        var itemView = LayoutInflater.From(parent.Context).
                     Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityTypeSMS(itemView,viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_EEOC:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                      Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_SOURCED:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                      Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_REFERENCE:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                      Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_CAMPAIGN:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_QUESTIONNAIRE:
                    {
                        // Questionnaire rows keep the shared RowActivity layout but bind through
                        // ViewHolderActivityTypeQs.
                        var itemView = LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityTypeQs(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_GDPR_ERASED:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_VIDEO_QUESTIONNAIRE:
                    {
                        // Video questionnaire rows also use RowActivity, bound through a separate
                        // VideoQs holder.
                        var itemView = LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityTypeVideoQs(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_SNOOZED:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                      Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                case Constants.ACTIVITY_VIEW_OWNER:
                    {
                        var itemView = LayoutInflater.From(parent.Context).
                     Inflate(Resource.Layout.RowActivity, parent, false);
                        var vh = new ViewHolderActivityType(itemView, viewType);
                        return vh;
                    }
                // Produces the in-progress row. Its holder does no binding beyond wrapping the
                // view.
                case Constants.ACTIVITY_VIEW_TYPE_LOADING:
                    {
                        // Uses the row_loading layout rather than RowActivity, so this row does
                        // not look like a feed entry.
                        var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.row_loading, parent, false);
                        var vh = new ViewHolderLoading(itemView);
                        return vh;
                    }
                // Catches every code not matched above, for example a new activity kind added to
                // Constants without a case here.
                default:
                    {
                        // The fallback inflates row_Empty_List and reuses ViewHolderLoading, so
                        // unknown codes show an empty row instead of a feed entry.
                        var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.row_Empty_List, parent, false);
                        var vh = new ViewHolderLoading(itemView);
                        return vh;
                    }
            }
        }
    }
}
