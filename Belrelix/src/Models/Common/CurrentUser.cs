/*
 * Describes a user: id, contact details, type and role, a company admin flag, sign-up and update
 * timestamps kept as text, and the user's company as a nested Companies object.
 */
namespace Belrelix.Models.Common
{
    public class CurrentUser
    {
        public string user_id { get; set; }
        public string type { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string signed_up_at { get; set; }
        public string updated_at { get; set; }
        public string user_role { get; set; }
        public bool company_admin { get; set; }
        public Companies companies { get; set; }
    }
}
