/*
 * Carries a username and password pair. The two-argument constructor stores them as given; the
 * empty one leaves both null for filling through setters.
 */
using Newtonsoft.Json;
namespace Belrelix.DTO
{
    public class LoginParams
    {
        public LoginParams(string userName, string password)
        {
            Username = userName;
            Password = password;
        }

        public string Username
        {
            get;
            set;
        }
        public string Password
        {
            get;
            set;
        }

        public LoginParams()
        {
        }
    }
}
