/*
 * Lists the navigation menu labels in a fixed order, inserting Contacts after Dashboard only when
 * UserData.CheckTenantType returns true; Logout is always last.
 */
namespace Belrelix.Utility
{
    using System.Collections.Generic;
    public class NavbarData
    {
        public static List<string> GetNavbarItems()
        {
            List<string> navbarItems = new List<string>();
            navbarItems.Add("Dashboard");
            if (UserData.CheckTenantType())
            {
                navbarItems.Add("Contacts");
            }
            navbarItems.Add("Jobs");
            navbarItems.Add("Candidates");
            navbarItems.Add("Interviews");
            navbarItems.Add("Notifications");
            navbarItems.Add("Logout");
            return navbarItems;
        }
    }
}
