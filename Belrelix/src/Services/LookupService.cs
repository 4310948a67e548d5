using Belrelix.DTO;
using Belrelix.DTO.Lookups;
using Belrelix.Helpers;
using Belrelix.Models.Activities;
using Belrelix.Models.Candidates;
using Belrelix.Models.Common;
using Belrelix.Models.Locations;
using Belrelix.Models.Lookups;
using Belrelix.Models.Users;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Belrelix.Services
{
    /// <summary>
    /// Read-only lookups under "lookups/". Each method returns the deserialized response of one
    /// GET, and there is one shared instance.
    /// </summary>
    public class LookupService
    {
        private readonly ApiService _apiService;
        private static LookupService _Instance;

        public static LookupService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new LookupService();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// The trailing slash lets each method append its endpoint name directly.
        /// </summary>
        private string _apiUrl = "lookups/";

        private LookupService()
        {
            _apiService = ApiService.Instance;
        }

        /// <summary>
        /// Get All Lookups related to Company 
        /// </summary>
        /// <returns></returns>
        public async Task<Masterlookups> GetMasterlookups()
        {
            string _path = _apiUrl + "masterlookups";
            return await _apiService.GetAsync<Masterlookups>(_path);
        }

        /// <summary>
        /// Get List of All Jobs 
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetJobList()
        {
            string _path = _apiUrl + "joblist";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of All countries
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetCountries()
        {
            string _path = _apiUrl + "countries";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of Candidate Sources
        /// </summary>
        /// <returns></returns>
        public async Task<List<CandidateSourceVM>> GetCandidateSources()
        {
            string _path = _apiUrl + "candidatesources";
            return await _apiService.GetAsync<List<CandidateSourceVM>>(_path);
        }

        /// <summary>
        /// Get List of Candidate Reasons using StageType
        /// </summary>
        /// <returns></returns>
        public async Task<List<CandidateReasons>> GetCandidaterReasons(int stageType)
        {
            // stageType becomes a path segment. Example: 3 gives lookups/candidatereasons/3.
            string _path = _apiUrl + "candidatereasons/" + stageType;
            return await _apiService.GetAsync<List<CandidateReasons>>(_path);
        }

        /// <summary>
        /// Get List of Users
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetUsers()
        {
            string _path = _apiUrl + "users";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        public async Task<List<VenueList>> GetVenueList(bool allowCreated, string searchText)
        {
            // The bool is concatenated as "True" or "False", and searchText is appended URL-encoded.
            var _path = _apiUrl + "venuelist?allowCreate" + "="+ allowCreated + "&name=" + WebUtility.UrlEncode(searchText);
            return await _apiService.GetAsync<List<VenueList>>(_path);
        }

        /// <summary>
        /// Get List of Users w.r.t query and size
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetUsers(string query, int pageSize)
        {
            string _path = _apiUrl + "pagedusers?q=" + WebUtility.UrlEncode(query) + "&size=" + pageSize;
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of Managers
        /// </summary>
        /// <returns></returns>
        public async Task<List<Managers>> GetManagers()
        {
            string _path = _apiUrl + "managers";
            return await _apiService.GetAsync<List<Managers>>(_path);
        }

        /// <summary>
        /// Get List of Industries
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetIndustriesList()
        {
            string _path = _apiUrl + "industries";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of Locations
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetLocationList()
        {
            string _path = _apiUrl + "locationlist";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of Departments
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetDepartmentList()
        {
            string _path = _apiUrl + "departmentlist";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of Divisions
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetDivisionList()
        {
            string _path = _apiUrl + "divisionlist";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of Job Function
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetJobFunctionList()
        {
            string _path = _apiUrl + "functionlist";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get List of Job Type
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetJobTypeList()
        {
            string _path = _apiUrl + "jobtype";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        /// <summary>
        /// Get Schedule of Options
        /// </summary>
        /// <returns></returns>
        public async Task<IDictionary<string, List<LookupVM>>> GetScheduleOptions()
        {
            string _path = _apiUrl + "scheduleoptions";
            return await _apiService.GetAsync<IDictionary<string, List<LookupVM>>>(_path);
        }

        /// <summary>
        /// Get List of VideoQuestions
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetVideoQuestionnaires()
        {
            string _path = _apiUrl + "videoquestionnaires";
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }
    }
}
