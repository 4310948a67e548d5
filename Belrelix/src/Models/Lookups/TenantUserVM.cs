namespace Belrelix.Models.Lookups
{
    /// <summary>
    /// The signed-in user as the master lookups send it, with the tenant it belongs to.
    /// </summary>
    public class TenantUserVM
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Role { get; set; }
        public string ModifiedDate { get; set; }
        public bool HasProfilePic { get; set; }
        public TenantVM Tenant { get; set; }
    }
}
