/*
 * Sends note privacy changes through the shared ApiService: NotePrivacy serializes its
 * NotePrivacyParams to JSON with Newtonsoft and posts it to "privacy/note", returning the bool the
 * server sends back.
 */
using System.Threading.Tasks;
using Belrelix.DTO;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class PrivacyService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static PrivacyService _Instance;
        public static PrivacyService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new PrivacyService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "privacy/";

        /// <summary>
        /// Private, so Instance is the only way to obtain the service.
        /// </summary>
        private PrivacyService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<bool> NotePrivacy(NotePrivacyParams privacyParams)
        {
            var url = _apiUrl + $"note";
            string _params = JsonConvert.SerializeObject(privacyParams);
            return await _apiService.PostAsync<bool>(url, _params);
        }
    }
}
