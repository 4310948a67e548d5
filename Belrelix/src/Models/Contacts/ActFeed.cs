using Belrelix.Entities;
using Belrelix.Models.Common;
using System;

namespace Belrelix.Models.Contacts
{
    /// <summary>
    /// One activity-feed item in actor, verb, object and target form for a contact.
    /// </summary>
    public class ActFeed
    {
        public ActFeed() { }
        public string Id { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? ModifiedAt { get; set; }
        public int TenantId { get; set; }
        public string AppId { get; set; }
        public Actor Actor { get; set; }
        public string Verb { get; set; }
        public Actor Object { get; set; }
        public Actor Target { get; set; }
        public bool ShowMore { get; set; }
        public bool isWebViewReq { get; set; }
        public bool isSelected { get; set; }
        /// <summary>
        /// Maps Verb to its ActivityVerbContact enum value so the view can pick a row layout.
        /// </summary>
        public int activityViewType
        {
            get {
                // A null, empty, whitespace or unknown verb falls through to 100, the fallback layout.
                ActivityFeedEnum.ActivityVerbContact verb;
                if (!string.IsNullOrWhiteSpace(Verb) && Enum.TryParse(Verb, true, out verb))
                {
                    // Matching ignores letter case; each new verb must be added to the enum
                    // to get its own layout.
                    return (int)verb;
                }
                else
                    return 100;
            }
        }
    }

    /// <summary>
    /// A participant in a feed item. Detail holds contact data when it is present.
    /// </summary>
    public class Actor
    {
        public string Type { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }           
        public string Url { get; set; }
        public string Image { get; set; }
        public CrmContacts Detail { get; set; }
    }
}
