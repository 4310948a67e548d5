using System.Text.RegularExpressions;

namespace Belrelix.Helpers
{
    public class ValidationHelper : IValidationHelpers
    {
        /// <summary>
        /// True for text of the form name@domain.tld with no spaces; null or empty is false.
        /// </summary>
        public bool isValidEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
