/*
 * Navbar entry made of four strings: name, caption, class and icon.
 */
namespace Belrelix.Models.Lookups
{
    public class NavbarItemVM
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Class { get; set; }
        public string Icon { get; set; }
    }
}
