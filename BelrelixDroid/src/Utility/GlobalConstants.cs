namespace Belrelix.Droid.Utility
{
    public static class GlobalConstants
    {
        public enum DialogType { DeleteAttachment }
    }
}
