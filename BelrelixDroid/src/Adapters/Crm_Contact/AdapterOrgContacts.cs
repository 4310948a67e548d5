using Android.Content;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// The contacts of an organisation, in the contact list's rows; no listener is set, so rows
    /// open nothing.
    /// </summary>
    public class AdapterOrgContacts : AdapterContacts
    {
        public AdapterOrgContacts(Context _context) : base(_context)
        {
        }
    }
}
