/*
 * Holds the user's entities and a nested permission map as static state shared across the app.
 */
namespace Belrelix.Utility
{
    using System.Collections.Generic;
    using Belrelix.Models.Permissions;
    public static class FeaturePermission
    {
        public static UserEntities UserEntities
        {
            get;
            set;
        }
        public static Dictionary<int, Dictionary<int, bool>> Permissions;
    }
}
