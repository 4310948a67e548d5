/*
 * Fetches dashboard statistics and chart data through the shared ApiService under "statistics/".
 * Only the pipeline and general statistics calls take arguments, placed in the path or the query;
 * the three chart calls use fixed paths and differ only in the view model GetAsync deserializes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Belrelix.Models.Jobs;
using Belrelix.Models.Statistics;

namespace Belrelix.Services
{
    public class StatisticsService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static StatisticsService _Instance;
        public static StatisticsService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new StatisticsService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "statistics/";

        private StatisticsService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<List<CandidatePipelineStages>> GetCandidateByStatus(int jobId, bool showAll, bool showTotal)
        {
            // Booleans interpolate as .NET's "True" or "False", so job 5 with showAll true and
            // showTotal false gives "statistics/candidatebystatus/5/True/False".
            string url = _apiUrl + $"candidatebystatus/{jobId}/{showAll}/{showTotal}";
            return await _apiService.GetAsync<List<CandidatePipelineStages>>(url);
        }

        public async Task<StatisticsVM> GetStatisticsInfo(int deptId)
        {
            // The path repeats "statistics", giving "statistics/statistics?deptId=3" for
            // department 3.
            string url = _apiUrl + $"statistics?deptId={deptId}";
            return await _apiService.GetAsync<StatisticsVM>(url);
        }

        public async Task<CandidateStatusChartVM> GetCandidateStatusChartDetails()
        {
            string url = _apiUrl + $"candidatestatuschart";
            return await _apiService.GetAsync<CandidateStatusChartVM>(url);
        }

        public async Task<CandidateSourceChartVM> GetCandidateSourceChartDetails()
        {
            string url = _apiUrl + $"candidatesourcechart";
            return await _apiService.GetAsync<CandidateSourceChartVM>(url);
        }

        public async Task<SourcePerformanceVM> GetSourcePerformanceChartDetails()
        {
            // Source performance comes from the fixed "pageviews/conversions/mobile" path rather
            // than a path named after the chart.
            string url = _apiUrl + $"pageviews/conversions/mobile";
            return await _apiService.GetAsync<SourcePerformanceVM>(url);
        }
    }
}
