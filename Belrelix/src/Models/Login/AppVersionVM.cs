/*
 * Carries a force flag and a url string, both named in lowercase.
 */
namespace Belrelix.Models.Login
{
    public class AppVersionVM
    {
        public bool force { get; set; }
        public string url { get; set; }
    }
}
