namespace Belrelix.Droid.Adapters.Others
{
    /// <summary>
    /// Values of NotificationsData.EntityType that open a screen (BelrelixEntity.NotificationEntityType).
    /// </summary>
    public enum NotificationType
    {
        Candidate = 1,
        Jobs = 2
    }
}
