namespace Belrelix.Droid.Utility
{
    /// <summary>
    /// Which attachment sheet the job info screen opens, as AdapterJobInfo.ClickTypes reports it.
    /// </summary>
    public enum JobInfoDialogTypes { JobAttachments, Resume }
}
