/*
 * Reads and updates alert notifications through the shared ApiService under
 * "notifications/alerts". The paged list call packs six NotificationParams fields into the query
 * string, the unread call fetches a count object, and marking one alert as read posts an empty
 * body and receives an UnreadNotifications result back.
 */
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Common;
using Belrelix.Models.Notification;

namespace Belrelix.Services
{
    public class NotificationsService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static NotificationsService _Instance;
        public static NotificationsService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new NotificationsService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "notifications/";

        private NotificationsService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<DataRequest<NotificationsData>> GetNotifications(NotificationParams notificationParams)
        {
            // Fields are interpolated in a fixed order and a null field becomes empty text, so a
            // request with no filter carries "&filter=&" and the server sees that key with no
            // value.
            var url = _apiUrl +
                $"alerts?sort={notificationParams.sort}&page={notificationParams.page}&pageSize={notificationParams.pageSize}&group={notificationParams.group}&filter={notificationParams.filter}&setRead={notificationParams.setRead}";
            return await _apiService.GetAsync<DataRequest<NotificationsData>>(url);
        }

        public async Task<UnreadNotifications> GetUnreadNotificationsCount()
        {
            var url = _apiUrl + $"alerts/unread";
            return await _apiService.GetAsync<UnreadNotifications>(url);
        }

        /// <summary>
        /// indicate that a specific notification has already been seen.
        /// </summary>
        public async Task<UnreadNotifications> ReadNotification(int notificationId)
        {
            var url = _apiUrl + $"alerts/{notificationId}/read";
            // The POST carries an empty body; the alert id travels only in the path, so id 7 gives
            // "notifications/alerts/7/read".
            return await _apiService.PostAsync<UnreadNotifications>(url, string.Empty);
        }
    }
}
