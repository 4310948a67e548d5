/*
 * Fetches the current user record from the "intercom/" API. The constructor is public, so code can
 * create instances besides the lazily created Instance.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.DTO.Interviews;
using static Belrelix.Entities.ActivityFeedEnum;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Belrelix.Utility;
using Newtonsoft.Json;

namespace Belrelix.Services
{
	public class IntercomService
	{
		private readonly ApiService _apiService;
		private static IntercomService _Instance;

		private string _apiUrl = "intercom/";

		public IntercomService()
		{
			_apiService = ApiService.Instance;
		}

		public static IntercomService Instance
		{
			get { if (_Instance == null) { _Instance = new IntercomService(); } return _Instance; }
		}

        /// <summary>
        /// GETs "intercom/currentuser" through the _GetAsync helper and returns the deserialized
        /// CurrentUser.
        /// </summary>
        public async Task<CurrentUser> GetCurrentUser()
        {
            string requestUri = _apiUrl + "currentuser";
                return await _apiService._GetAsync<CurrentUser>(requestUri);
        }
    }
}
