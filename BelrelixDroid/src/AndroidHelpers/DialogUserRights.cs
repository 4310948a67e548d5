/*
 * Shows single-button "Ok" message dialogs. One puts the message in an inflated custom title view
 * and cannot be cancelled. The other sets the message as a plain title and keeps the builder's
 * default cancel behavior.
 */
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using static Android.App.Application;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class DialogUserRights
    {
        public static void DialogPermissionCustomAlert(Android.Content.Context context, string mesg)
        {
            // The variable is declared before the Ok handler so the lambda captures it. The
            // handler then dismisses the dialog created further down, and the null check covers a
            // click before assignment.
            AlertDialog dialog = null;
            AlertDialog.Builder alert = new AlertDialog.Builder(context, Resource.Style.Theme_dialog);
            // Combined with the single button, the only way to close this dialog is pressing Ok.
            alert.SetCancelable(false);

            LayoutInflater inflater = LayoutInflater.From(context);
            View view = inflater.Inflate(Resource.Layout.alertdialog_custom_title, null);
            TextView tvTitle = view.FindViewById<TextView>(Resource.Id.txtDialogTitle);

            tvTitle.Text = mesg;

            alert.SetCustomTitle(view);
            alert.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                dialog?.Dismiss();
            });
            dialog = alert.Create();
            dialog.Show();
        }

        public static void DialogPermissionAlert(Android.Content.Context context, string mesg)
        {
            AlertDialog dialog = null;

            AlertDialog.Builder alert = new AlertDialog.Builder(context, Resource.Style.Theme_dialog);
            alert.SetTitle(mesg);

            alert.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                dialog?.Dismiss();
            });
            dialog = alert.Create();
            dialog.Show();
        }
    }

}
