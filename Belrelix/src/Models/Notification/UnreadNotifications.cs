/*
 * Holds two unread counters, one for alerts and one for announcements, each defaulting to 0.
 */
namespace Belrelix.Models.Notification
{
    public class UnreadNotifications
    {
        public int UnreadAlerts { get; set; }
        public int UnreadAnnouncements { get; set; }
    }
}
