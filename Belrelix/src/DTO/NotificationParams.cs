/*
 * Holds paging, sorting, grouping and filtering settings for the notification list, plus a setRead
 * flag sent with the request. The empty constructor leaves the flag false and the page values at
 * zero.
 */
namespace Belrelix.DTO
{
    public class NotificationParams
    {

        public NotificationParams(string sort, int page, int pageSize, string group, string filter, bool setRead)
        {
            this.sort = sort;
            this.page = page;
            this.pageSize = pageSize;
            this.group = group;
            this.filter = filter;
            this.setRead = setRead;
        }

        public NotificationParams()
        {
        }

        public string sort { get; set; }
        public int page { get; set; }
        public int pageSize { get; set; }
        public string group { get; set; }
        public string filter { get; set; }
        public bool setRead { get; set; }
    }
}
