using System;
using System.Collections.Generic;
using Belrelix.DTO.Candidate;
using Belrelix.Models.Contacts;
using Belrelix.Models.Jobs;

namespace Belrelix.Models
{
    /// <summary>
    /// A CRM contact or organisation with its details; IsContact tells the two apart. The list
    /// rows and the detail call share this shape.
    /// </summary>
    public class CrmContacts
    {
        public string Id { get; set; }
        public string Prefix { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsContact { get; set; }
        public bool Like { get; set; }
        public int Rating { get; set; }
        public string ProfilePicId { get; set; }
        public DateTime? ModifiedAt { get; set; }
        /// <summary>
        /// The creator's user id as text, resolved to a name through UserData.GetOwnerName.
        /// </summary>
        public string CreatedBy { get; set; }
        public OrganizationList Organisation { get; set; }
        public List<Email> Emails { get; set; }
        public List<Phone> Phones { get; set; }
        public List<LocationVM> Addresses { get; set; }
        /// <summary>
        /// Websites are typed entries of the same shape as Emails.
        /// </summary>
        public List<Email> Websites { get; set; }
        public List<Tag> Tags { get; set; }
        public List<AttributeVM> Attributes { get; set; }
        public List<FileUploadAttribute> Documents { get; set; }
    }

    /// <summary>
    /// A contact's phone number; StringFormatters.GetPhone shows it as "CountryCode Value".
    /// </summary>
    public class Phone
    {
        public string Type { get; set; }
        public string CountryCode { get; set; }
        public string Value { get; set; }
    }
}
