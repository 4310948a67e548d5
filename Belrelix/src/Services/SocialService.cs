/*
 * Posts scheduling queries through the shared ApiService under "social/". Both methods serialize
 * the same SuggestedTimesParams to JSON and differ only in endpoint and result: suggested time
 * slots from "social/suggestedtimes", or interviewer availability from
 * "social/intervieweravailable".
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Social;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class SocialService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static SocialService _Instance;
        public static SocialService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new SocialService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "social/";

        /// <summary>
        /// Public, unlike most services here, so besides the Instance object callers may build
        /// their own; all of them still use ApiService.Instance.
        /// </summary>
        public SocialService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<List<SuggestedTimesVM>> GetSuggestedTimes(SuggestedTimesParams timesParams)
        {
            var url = _apiUrl + "suggestedtimes";
            return await _apiService.PostAsync<List<SuggestedTimesVM>>(url, JsonConvert.SerializeObject(timesParams));
        }

        public async Task<List<InterviewerAvailableVM>> InterviewerAvailable(SuggestedTimesParams timesParams)
        {
            var url = _apiUrl + "intervieweravailable";
            return await _apiService.PostAsync<List<InterviewerAvailableVM>>(url, JsonConvert.SerializeObject(timesParams));
        }
    }
}
