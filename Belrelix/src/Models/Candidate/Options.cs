/*
 * Three string fields, time unit, type and value, with no parsing.
 */
namespace Belrelix.Models.Candidate
{
    public class Options
    {
        public string TimeUnit { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
