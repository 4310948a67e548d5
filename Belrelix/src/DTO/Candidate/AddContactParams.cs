/*
 * Request body for creating a contact, built with defaults for every member except FirstName and
 * LastName, which stay null until set. Lists start empty, and numeric ids and audit fields start
 * at 0 or an empty string. The record is flagged as a contact and not as a lead. SubDomain starts
 * as "demo", so a caller must overwrite it wherever another subdomain applies.
 */
using System.Collections.Generic;

namespace Belrelix.DTO.Candidate
{
    public class AddContactParams
    {
        public AddContactParams()
        {
            Addresses = new List<object>();
            AppId = string.Empty;
            Attributes = new List<object>();
            CreatedAt = string.Empty;
            CreatedBy = 0;
            Documents = new List<object>();
            Id = string.Empty;
            IsContact = true;
            IsLead = false;
            ModifiedAt = string.Empty;
            ModifiedBy = 0;
            Phones = new List<object>();
            Prefix = string.Empty;
            Socials = new List<object>();
            SubDomain = "demo";
            Tags = new List<object>();
            TenantId = 0;
            Websites = new List<object>();
            // Organisation is created with its Id and Name left null, so the object itself is
            // never null but its fields are.
            Organisation = new Organisation();
            Emails = new List<Email>();
        }

        public string Id { get; set; }
        public string Prefix { get; set; }
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public Organisation Organisation { get; set; }
        public bool IsLead { get; set; }
        public List<object> Addresses { get; set; }
        public List<Email> Emails { get; set; }
        public List<object> Phones { get; set; }
        public List<object> Socials { get; set; }
        public List<object> Websites { get; set; }
        public List<object> Attributes { get; set; }
        public List<object> Documents { get; set; }
        public List<object> Tags { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
        public string CreatedAt { get; set; }
        public string ModifiedAt { get; set; }
        public int TenantId { get; set; }
        public string AppId { get; set; }
        public bool IsContact { get; set; }
        public string SubDomain { get; set; }
    }
}
