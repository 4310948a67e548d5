/*
 * Contract for validation helpers, at present only a check whether a string is a valid email
 * address.
 */
namespace Belrelix.Helpers
{
    public interface IValidationHelpers
    {
        bool isValidEmail(string email);
    }
}
