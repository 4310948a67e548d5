using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Login;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class AccountsService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static AccountsService _Instance;
        public static AccountsService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new AccountsService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "accounts/";

        private AccountsService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<LoginResult> Login(LoginParams loginParams)
        {
            // A refused sign-in still answers with a LoginResult, Success false and the reason in
            // Message.
            var url = _apiUrl + "login";
            return await _apiService.PostAsync<LoginResult>(url, JsonConvert.SerializeObject(loginParams));
        }
    }
}
