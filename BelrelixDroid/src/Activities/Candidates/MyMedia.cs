/*
 * Media controller whose SetAnchorView, after the base call, searches the controller's child views
 * and hides two image buttons in the first nested row: the one at index 1 and the one second from
 * the end.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Belrelix.Droid.Activities.Candidates
{
    public class MyMedia : MediaController
    {
        public MyMedia(Context context) : base(context)
        {
        }

        public override void SetAnchorView(View view)
        {
            base.SetAnchorView(view);

            // Type checks use exact GetType equality, so subclasses of LinearLayout or
            // AppCompatImageButton are not matched and stay visible.
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.GetType() == typeof(LinearLayout))
                {
                    var pararentLinearLayout = (LinearLayout)child;
                    for (int j = 0; j < pararentLinearLayout.ChildCount; j++)
                    {
                        // Only the first child of each outer LinearLayout is examined; the loop
                        // over j does nothing for later indices.
                        if (j == 0 && pararentLinearLayout.GetChildAt(j).GetType() == typeof(LinearLayout))
                        {
                            var childLinearLayout = (LinearLayout)pararentLinearLayout.GetChildAt(j);
                            int VLChildCount = childLinearLayout.ChildCount;

                            if (VLChildCount > 0)
                            {
                                var rewindButton = childLinearLayout.GetChildAt(1);
                                if (rewindButton.GetType() == typeof(AppCompatImageButton))
                                {
                                    rewindButton.Visibility = ViewStates.Gone;
                                }
                                // With five buttons in the row, indices 1 and 3 are hidden,
                                // leaving 0, 2 and 4.
                                var fastForwardButton = childLinearLayout.GetChildAt(VLChildCount - 2);
                                if (fastForwardButton.GetType() == typeof(AppCompatImageButton))
                                {
                                    fastForwardButton.Visibility = ViewStates.Gone;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
