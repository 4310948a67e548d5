/*
 * Shows the interviewers chosen so far, each with a name, role, availability icon and border, an
 * avatar, and a remove button. The adapter owns its list, which starts empty. Callers change it
 * only through Add, AddAll, Remove and ClearAll, each of which sends the matching RecyclerView
 * notification. Tapping a row's remove icon passes that row's item and position to the listener
 * from setItemClickListner. The item leaves the list only when Remove is called.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Lookups;
using Belrelix.Utility;
using Refractored.Controls;
using System;
using System.Collections.Generic;

namespace Belrelix.Droid.Adapters.Interviews
{
    public class AdapterSelectedInterviewers : RecyclerView.Adapter
    {
        private Context context;
        /// <summary>
        /// Created by the adapter and never handed out. Only Add, Remove and ClearAll change it,
        /// which keeps the RecyclerView notifications in step with its contents.
        /// </summary>
        private List<Managers> InterviewersList;
        /// <summary>
        /// Null until setItemClickListner is called. The remove handlers read this field at tap
        /// time.
        /// </summary>
        private OnItemClickListener listener;

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterSelectedInterviewers(Context _context)
        {
            InterviewersList = new List<Managers>();
            context = _context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Passing parent with attachToRoot false gives the row its layout params but leaves
            // attaching to the RecyclerView.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_selected_interviewers, parent, false);
            ViewHolder viewHolder = new ViewHolder(itemView);
            return viewHolder;

        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;

            Managers item = InterviewersList[position];

            vh.tvInterviewerName.Text = item.Text;
            vh.tvInterviewerRole.Text = item.Role;

            // The border is reset to light before the availability check. A recycled row whose new
            // item has an empty Availability therefore doesn't keep a Busy border.
            ShapeFormatter.SetViewBorderColor(context, vh.linSelectedInterviewers, Resource.Color.c_border_light);

            if (!string.IsNullOrEmpty(item.Availability))
            {
                // Free gives a green connection1 icon, NotConnected a red connection0 icon, and
                // Busy both a themeCI border and a themeCI connection2 icon. Unknown values only
                // reset the border.
                switch (item.Availability)
                {
                    case "Free":
                        ShapeFormatter.SetViewBorderColor(context, vh.linSelectedInterviewers, Resource.Color.c_border_light);
                        FontIcons.SetIconForImageView(context, vh.ivConnection, Resource.String.connection1, Resource.Color.c_mediumGreenLite, BelrelixEntity.IconSizes.ICON_20);
                        break;
                    case "NotConnected":
                        ShapeFormatter.SetViewBorderColor(context, vh.linSelectedInterviewers, Resource.Color.c_border_light);
                        FontIcons.SetIconForImageView(context, vh.ivConnection, Resource.String.connection0, Resource.Color.c_redLite, BelrelixEntity.IconSizes.ICON_20);
                        break;
                    case "Busy":
                        ShapeFormatter.SetViewBorderColor(context, vh.linSelectedInterviewers, Resource.Color.c_themeCI);
                        FontIcons.SetIconForImageView(context, vh.ivConnection, Resource.String.connection2, Resource.Color.c_themeCI, BelrelixEntity.IconSizes.ICON_20);
                        break;
                    default:
                        ShapeFormatter.SetViewBorderColor(context, vh.linSelectedInterviewers, Resource.Color.c_border_light);
                        break;
                }
            }

            // With a picture, the URL comes from the user id and ModifiedDate. Without one, the
            // image is emptied and the placeholder is set as the image itself.
            if (item.HasProfilePic)
            {
                int senderId = item.UserId;
                string modifiedDate = item.ModifiedDate;

                String avatarUrl = FetchUserPictures.GetUserPictureURL(senderId,BelrelixEntity.ImageSize.SIZE_SMALL, modifiedDate);
                    Glide.With(context).Load(avatarUrl).Apply(new RequestOptions().FitCenter().Placeholder(Resource.Drawable.noProfilePicture).DontAnimate()).Into(vh.ivInterviewerProfile);
            }
            else
            {                
                {
                    vh.ivInterviewerProfile.SetImageBitmap(null);
                    vh.ivInterviewerProfile.SetImageResource(Resource.Drawable.noProfilePicture);
                }
            }

            // Attached once per row view, so recycled rows don't stack handlers. LayoutPosition is
            // read at tap time, so the listener gets the item currently bound to the row.
            if (!vh.ivRemove.HasOnClickListeners)
            {
                vh.ivRemove.Click += delegate { listener.onItemClick(vh.ivRemove, InterviewersList[vh.LayoutPosition], vh.LayoutPosition); };
            }
        }

        /// <summary>
        /// Sends one insertion notice per item through Add. An empty list changes nothing.
        /// </summary>
        public void AddAll(List<Managers> managersList)
        {
            foreach (var m in managersList)
            {
                Add(m);
            }
        }
        public void Add(Managers m)
        {
            this.InterviewersList.Add(m);
            // After the append, the new item sits at Count - 1. For example, with 2 items, adding
            // one makes Count 3 and notifies position 2.
            NotifyItemInserted(InterviewersList.Count - 1);
        }

        /// <summary>
        /// List.Remove drops the first element equal to m, while the notice uses the given
        /// position. The two must refer to the same row for the display to match the list.
        /// </summary>
        public void Remove(Managers m, int position)
        {
            InterviewersList.Remove(m);
            NotifyItemRemoved(position);
        }

        public void ClearAll()
        {
            // The list is replaced rather than emptied, and NotifyDataSetChanged makes the
            // RecyclerView rebind everything.
            InterviewersList = new List<Managers>();
            NotifyDataSetChanged();
        }

        public override int ItemCount
        {
            get
            {
                return InterviewersList.Count;
            }
        }
        /// <summary>
        /// Finds the row's views once. The close icon on the remove button is the same for all
        /// rows, so it is set here instead of on each bind.
        /// </summary>
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linSelectedInterviewers;
            public TextView tvInterviewerName;
            public TextView tvInterviewerRole;
            public CircleImageView ivInterviewerProfile;
            public ImageView ivConnection;
            public ImageView ivRemove;
            public ViewHolder(View itemView) : base(itemView)
            {
                linSelectedInterviewers = itemView.FindViewById<LinearLayout>(Resource.Id.lin_selected_interviewers);
                tvInterviewerName = itemView.FindViewById<TextView>(Resource.Id.tv_interviwer);
                tvInterviewerRole = itemView.FindViewById<TextView>(Resource.Id.tv_interviwer_role);
                ivInterviewerProfile = itemView.FindViewById<CircleImageView>(Resource.Id.civ_InterviewerProfile);
                ivConnection = itemView.FindViewById<ImageView>(Resource.Id.iv_conn_icon);
                ivRemove = itemView.FindViewById<ImageView>(Resource.Id.iv_remove);
                FontIcons.SetIconForImageView(ItemView.Context, ivRemove, Resource.String.close, Resource.Color.c_themeCI, BelrelixEntity.IconSizes.ICON_20);
            }
        }

        public interface OnItemClickListener
        {
            /// <summary>
            /// position is the row's layout position at tap time, suitable for passing back to
            /// Remove with the same item.
            /// </summary>
            void onItemClick(View v, Managers item, int position);
        }
    }
}
