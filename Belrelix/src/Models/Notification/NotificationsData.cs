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
        public string Title { get; set; }
        public string Message { get; set; }
        public bool Read { get; set; }
        public System.DateTime? CreatedDate { get; set; }
    }
}
