using System;
using System.Globalization;
using Android.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class Time_PickerDialog
    {
        /// <summary>
        /// Opens at the time the label shows and writes the one set back into it, so a caller
        /// hears the choice through the label's TextChanged.
        /// </summary>
        public static void DialogTimePicker(Context context, TextView view, string time)
        {
            View v = LayoutInflater.From(context).Inflate(Resource.Layout.time_picker_dialog, null);
            TimePicker timePicker = v.FindViewById<TimePicker>(Resource.Id.timePicker);
            if (DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime shown))
            {
                timePicker.Hour = shown.Hour;
                timePicker.Minute = shown.Minute;
            }

            AlertDialog.Builder builder = new AlertDialog.Builder(context, Resource.Style.Theme_dialog);
            builder.SetView(v);
            builder.SetCancelable(false);
            builder.SetPositiveButton("Set", (senderAlert, args) =>
            {
                view.Text = DateTimePickerFormater.GetTime(timePicker.Hour, timePicker.Minute);
            });
            builder.SetNegativeButton(context.GetString(Resource.String.cancel), (senderAlert, args) => { });
            builder.Create().Show();
        }
    }
}
