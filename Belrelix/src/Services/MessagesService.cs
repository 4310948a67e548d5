/*
 * Sends email, SMS and candidate-share requests through the shared ApiService under the
 * "messages/" prefix. Each method serializes its parameter object to JSON and posts it to its own
 * sub-path. The task from ApiService is returned directly without being awaited, so any failure
 * surfaces wherever the caller awaits it.
 */
using Belrelix.DTO;
using Belrelix.DTO.Candidate;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Belrelix.Services
{
    public class MessagesService
    {
        private readonly ApiService _apiService;
        private static MessagesService _Instance;

        /// <summary>
        /// Lazily created on first access and reused afterwards; the private constructor makes this
        /// the only way to obtain an instance.
        /// </summary>
        public static MessagesService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new MessagesService();
                }
                return _Instance;
            }
        }

        private string _apiUrl = "messages/";

        private MessagesService()
        {
            _apiService = ApiService.Instance;
        }

        public Task SendMail(SendMailParams mailParams)
        {
            string _path = _apiUrl + "email";
            string reqBody = JsonConvert.SerializeObject(mailParams);
            // The non-generic PostAsync is used, so no response value is passed back to the
            // caller.
            return _apiService.PostAsync(_path, reqBody);
        }

        public Task<bool> ShareCandidate(ShareCandidate shareCandidate)
        {
            string _path = _apiUrl + "share/candidate";
            string reqBody = JsonConvert.SerializeObject(shareCandidate);
            // The bool from the share endpoint is returned to the caller unchanged.
            return _apiService.PostAsync<bool>(_path, reqBody);
        }

        public Task SendSMS(SendSMSParams smsParams)
        {
            string _path = _apiUrl + "sms";
            string reqBody = JsonConvert.SerializeObject(smsParams);
            return _apiService.PostAsync(_path, reqBody);
        }

    }
}
