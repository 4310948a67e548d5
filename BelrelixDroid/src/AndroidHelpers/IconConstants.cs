namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// Glyph string ids shared by the candidate tabs, passed as the icon of FontIcons.
    /// </summary>
    public static class IconConstants
    {
        public static int no_data = Resource.String.fa_noresult;
        public static int thumbsUp = Resource.String.thumb_up;
        public static int thumbsDown = Resource.String.thumb_down;
        public static int whole_team_dropdown = Resource.String.ArrowDownIcon;
    }
}
