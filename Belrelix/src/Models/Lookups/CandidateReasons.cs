/*
 * A reason entry tied to an optional stage type and to email and SMS template ids. ToString
 * returns Reason, so rendering the object as text shows the reason itself.
 */
namespace Belrelix.Models.Lookups
{
    public class CandidateReasons
    {
        public int? Id { get; set; }
        public string Reason { get; set; }
        public int? StageType { get; set; }
        public string StageTypeName { get; set; }
        public int? EmailTemplateId { get; set; }
        public int? SmsTemplateId { get; set; }

        public override string ToString()
        {
            return Reason;
        }
    }
}
