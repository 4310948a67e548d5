/*
 * Parameters for sending an SMS to the listed ids, with message, original body, template type and
 * entity. The parameterless constructor leaves Ids null, while the five-argument one stores the
 * given list reference itself.
 */
using System.Collections.Generic;

namespace Belrelix.DTO
{
    public class SendSMSParams
    {
        public SendSMSParams() { }
        public System.Collections.Generic.List<int> Ids { get; set; }
        public string Message { get; set; }
        public string OriginalBody { get; set; }
        public string TemplateType { get; set; }
        public string Entity { get; set; }
        public SendSMSParams(List<int> ids, string message, string originalBody, string templateType, string entity)
        {
            Ids = ids;
            Message = message;
            OriginalBody = originalBody;
            TemplateType = templateType;
            Entity = entity;
        }
    }
}
