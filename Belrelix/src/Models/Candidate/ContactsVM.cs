/*
 * Holds one contact row. The constructor sets isChecked to false, which is also its default, and
 * Id and ProfilePicId are kept as strings.
 */
using System;
namespace Belrelix.Models.Candidate
{
    public class ContactsVM
    {
        public ContactsVM(){
            isChecked = false;
        }
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string ProfilePicId { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int TenantId {get; set;}
        public bool isChecked { get; set; }
    }
}
