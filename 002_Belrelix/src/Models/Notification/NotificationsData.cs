namespace Belrelix.Models.Notification
{
    /// <summary>
    /// One alert. EntityType holds a BelrelixEntity.NotificationEntityType value and EntityId the
    /// entity it is about.
    /// </summary>
    public class NotificationsData
    {
        public int Id { get; set; }
        public int EntityType { get; set; }
        public int? EntityId { get; set; }
    }
}
