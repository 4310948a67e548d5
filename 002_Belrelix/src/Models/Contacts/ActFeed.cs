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
                // A null, empty or whitespace verb falls through to 100, the fallback layout.
                if (!string.IsNullOrWhiteSpace(Verb))
                {
                    // Enum.Parse is case-sensitive here and throws on any verb the enum does not
                    // define, so each new verb must be added to the enum.
                    return (int)Enum.Parse(typeof(ActivityFeedEnum.ActivityVerbContact), Verb);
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
