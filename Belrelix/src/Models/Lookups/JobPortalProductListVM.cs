/*
 * One product tied to a portal by JobPortalId, with price, duration and an active flag. Here
 * ProductId is a string, unlike the nullable int Id.
 */
namespace Belrelix.Models.Lookups
{
    public class JobPortalProductListVM
    {
        public int? Id { get; set; }
        public int? JobPortalId { get; set; }
        public string PortalName { get; set; }
        public string Name { get; set; }
        public int? Price { get; set; }
        public int? Duration { get; set; }
        public string ProductId { get; set; }
        public bool IsActive { get; set; }
    }
}
