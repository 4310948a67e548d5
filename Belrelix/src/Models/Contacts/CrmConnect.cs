/*
 * Carries a contact id, agency name, email, subject and message, with separate status strings for
 * sender, receiver and overall, and an int CurrentUserIs.
 */
namespace Belrelix.Models.Contacts
{
    public class CrmConnect
    {
        public int Id { get; set; }
        public string ContactId { get; set; }
        public string AgencyName { get; set; }
        public int CurrentUserIs { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
        public string ReceiverStatus { get; set; }
        public string SenderStatus { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
    }
}
