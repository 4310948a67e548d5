/*
 * Reports whether an operation succeeded, with an optional message.
 */
namespace Belrelix.Models.Common
{
    public class StatusUpdate
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
