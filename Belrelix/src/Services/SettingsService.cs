/*
 * Reaches the settings endpoints of the shared ApiService: task search, email and SMS template
 * lists and details, department and location creation, SMS credit, and workflow options and
 * templates. Reads build a path or query under "settings/" and call GetAsync; the two create
 * methods serialize their view model with Newtonsoft and post it, receiving the stored model back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Jobs;
using Belrelix.Models.Templates;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class SettingsService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static SettingsService _Instance;
        public static SettingsService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new SettingsService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "settings/";

        private SettingsService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<DataRequest<SearchTask>> GetSearchedTask(string sort, string group, string filter, string taskFilterData)
        {
            // taskFilterData is appended raw after the last "&", so it must already be formatted
            // as query pairs; sort "due", empty group, filter "open" and "owner=3" give
            // "settings/mtodoes?sort=due&group=&filter=open&owner=3", and an empty taskFilterData
            // leaves a trailing "&".
            var url = _apiUrl + $"mtodoes?sort={sort}&group={group}&filter={filter}&{taskFilterData}";
            return await _apiService.GetAsync<DataRequest<SearchTask>>(url);
        }

        public async Task<List<LookupVM>> GetEmailtemplates(int type)
        {
            // The trailing "/type" marks this as the list call for a template type;
            // GetEmailtemplateDetails uses the same prefix with a template id and no suffix, so
            // type 2 here gives "settings/emailtemplates/2/type".
            var url = _apiUrl + $"emailtemplates/{type}/type";
            return await _apiService.GetAsync<List<LookupVM>>(url);
        }

        public async Task<EmailTemplatesVM> GetEmailtemplateDetails(int templateId)
        {
            var url = _apiUrl + $"emailtemplates/{templateId}";
            return await _apiService.GetAsync<EmailTemplatesVM>(url);
        }

        public async Task<List<LookupVM>> GetSMSTemplates(int type)
        {
            // Same list-versus-detail split as the email templates, under "smstemplates/".
            var url = _apiUrl + $"smstemplates/{type}/type";
            return await _apiService.GetAsync<List<LookupVM>>(url);
        }

        public async Task<SMSTemplatesVM> GetSMSTemplateDetails(int templateId)
        {
            var url = _apiUrl + $"smstemplates/{templateId}";
            return await _apiService.GetAsync<SMSTemplatesVM>(url);
        }

        public async Task<BasicVM> CreateDepartment(BasicVM _params)
        {
            var url = _apiUrl + $"departments";
            string e = JsonConvert.SerializeObject(_params);
            return await _apiService.PostAsync<BasicVM>(url, e);
        }

        public async Task<LocationVM> CraeteLocation(LocationVM _params)
        {
            var url = _apiUrl + $"locations";
            string e = JsonConvert.SerializeObject(_params);
            return await _apiService.PostAsync<LocationVM>(url, e);
        }

        public async Task<SmsCredit> CheckSMSCredit()
        {
            var url = _apiUrl + $"checksmscredit";
            return await _apiService.GetAsync<SmsCredit>(url);
        }

        public async Task<WorkFlowOptions> WorkFlowOptions(int stageTypeId)
        {
            // The stageTypeId argument is sent under the query key stageId, so 4 gives
            // "settings/workflow/options?stageId=4".
            var url = _apiUrl + $"workflow/options?stageId={stageTypeId}";
            return await _apiService.GetAsync<WorkFlowOptions>(url);
        }

        public async Task<EmailTemplatesVM> WFEmailTemplate(int emailId)
        {
            // Workflow templates pass the id as a templateId query value, unlike the template
            // detail calls above, which put it in the path.
            var url = _apiUrl + $"workflow/email?templateId={emailId}";
            return await _apiService.GetAsync<EmailTemplatesVM>(url);
        }

        public async Task<SMSTemplatesVM> WFSMSTemplate(int smsId)
        {
            var url = _apiUrl + $"workflow/sms?templateId={smsId}";
            return await _apiService.GetAsync<SMSTemplatesVM>(url);
        }
    }
}
