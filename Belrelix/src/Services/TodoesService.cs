using System;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class TodoesService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static TodoesService _Instance;
        public static TodoesService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new TodoesService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "todoes/";

        private TodoesService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<DataRequest<DataResponseVM>> GetTodoes(DatasourceParams datasourceParams)
        {
            var url = _apiUrl + $"?sort={datasourceParams.sort}&page={datasourceParams.page}&pageSize={datasourceParams.pageSize}&group={datasourceParams.group}&filter={datasourceParams.filter}&entityType={datasourceParams.entityType}&entityId={datasourceParams.entityId}&filterBy={datasourceParams.filterBy}";
            return await _apiService.GetAsync<DataRequest<DataResponseVM>>(url);
        }

        public async Task<string> CreateTask(TaskVM taskParams)
        {
            var url = _apiUrl + $"web/";
            string _params = JsonConvert.SerializeObject(taskParams);
            return await _apiService.PostAsyn(url, _params);
        }

        public async Task<string> CreateTask_iOS(TaskVM taskParams)
        {
            var url = _apiUrl;
            string _params = JsonConvert.SerializeObject(taskParams);
            return await _apiService.PostAsyn(url, _params);
        }

        public async Task<DataResponseVM> CompleteTask(int taskId)
        {
            var url = _apiUrl + $"{taskId}/complete";
            return await _apiService.PutAsync<DataResponseVM>(url, string.Empty);
        }

        public async Task<string> UpdateTask(TaskVM taskParams)
        {
            var url = _apiUrl + "web/";
            string _params = JsonConvert.SerializeObject(taskParams);
            return await _apiService.PutAsy(url, _params);
        }

        public async Task DeleteTask(int taskId)
        {
            var url = _apiUrl + $"{taskId}";
            // The non-generic DeleteAsync is awaited for completion only; no value is returned to
            // the caller.
            await _apiService.DeleteAsync(url);
        }

        public async Task<TaskVM> GetTaskDetails(int taskId)
        {
            var url = _apiUrl + $"{taskId}";
            return await _apiService.GetAsync<TaskVM>(url);
        }
        
        public async Task<DataRequest<DataResponseVM>> GetPendndingTasks(DatasourceParams datasourceParams)
        {
            // Builds exactly the same URL as GetTodoes from the same fields, so which tasks come
            // back depends only on the DatasourceParams the caller fills in.
            var url = _apiUrl + $"?sort={datasourceParams.sort}&page={datasourceParams.page}&pageSize={datasourceParams.pageSize}&group={datasourceParams.group}&filter={datasourceParams.filter}&entityType={datasourceParams.entityType}&entityId={datasourceParams.entityId}&filterBy={datasourceParams.filterBy}";
            return await _apiService.GetAsync<DataRequest<DataResponseVM>>(url);
        }
    }
}
