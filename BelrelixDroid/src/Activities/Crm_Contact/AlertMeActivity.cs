using System.Linq;
using Android.App;
using Android.Content.PM;
using Belrelix.Models.Common;
using Belrelix.Utility;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Lists the task alert times (LookupsData.TodoAlerts), ticking the one in "alertTimeId", and
    /// returns the pick as TextData and ValueData like AssignToActivity.
    /// </summary>
    [Activity(Label = "Alert Me", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AlertMeActivity : AssignToActivity
    {
        protected override void LoadLookups()
        {
            string alertTimeId = Intent.GetIntExtra("alertTimeId", 0).ToString();
            LoadList(LookupsData.TodoAlerts?.Select(a => new LookupVM(a.Text, a.Value) { isChecked = a.Value == alertTimeId }).ToList());
        }
    }
}
