/*
 * Links a device's player id and token to a user id. The only constructor is empty, so every field
 * is filled through its setter.
 */
using Newtonsoft.Json;
namespace Belrelix.DTO
{
    public class RegisterDeviceParams
    {
        public string PlayerId
        {
            get;
            set;
        }
        public string Token
        {
            get;
            set;
        }
        public int UserId
        {
            get;
            set;
        }
        public RegisterDeviceParams()
        {
        }
    }
}
