/*
 * Fetches the current permissions and user entities from the shared ApiService. The permission map
 * comes back as nested dictionaries keyed by int with bool leaves, deserialized directly by
 * GetAsync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Belrelix.Models.Common;
using Belrelix.Models.Permissions;

namespace Belrelix.Services
{
    public class PermissionService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static PermissionService _Instance;
        public static PermissionService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new PermissionService();
                }
                return _Instance;
            }
        }
        #endregion

        /// <summary>
        /// No trailing slash, unlike the other services' bases: GetPermissions uses it bare and
        /// GetUserEntities adds "/userentities" itself, giving "permissions/userentities".
        /// </summary>
        private string _apiUrl = "permissions";

        private PermissionService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<Dictionary<int, Dictionary<int, bool>>> GetPermissions()
        {
            var url = _apiUrl;
            return await _apiService.GetAsync<Dictionary<int, Dictionary<int, bool>>>(url);
        }

        public async Task<UserEntities> GetUserEntities()
        {
            var url = _apiUrl + "/userentities";
            return await _apiService.GetAsync<UserEntities>(url);
        }
    }
}
