namespace Belrelix.Models.Login
{
    /// <summary>
    /// Answer to a sign-in. On success Token is the bearer token; otherwise Message says why, and
    /// may hold HTML.
    /// </summary>
    public class LoginResult
    {
        public bool Success { get; set; }
        public string Token { get; set; }
        public string Message { get; set; }
    }
}
