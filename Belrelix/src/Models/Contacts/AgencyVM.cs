/*
 * Pairs an agency id with a result and a lookup item; BelrelixResultVM adds a flag named
 * IsToBeValidatedAgain to success and message.
 */
using Belrelix.Models.Common;

namespace Belrelix.Models.Contacts
{
    public class AgencyVM
    {
        public int id { get; set; }
        public BelrelixResultVM belrelixResultVM { get; set; }
        public LookupVM lookupVM { get; set; }
    }

    public class BelrelixResultVM
    {
        public bool IsToBeValidatedAgain { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
    }
}
