/*
 * Describes a mail to send: recipient ids, a body and subject, an original body kept alongside the
 * body, a template type, attachments and the entity that the ids refer to.
 */
using System.Collections.Generic;
using Belrelix.DTO.Candidate;

namespace Belrelix.DTO
{
    public class SendMailParams
    {
        public SendMailParams()
        {
        }

        /// <summary>
        /// Stores each list reference as given, so later changes the caller makes to the ids or
        /// attachments show here.
        /// </summary>
        public SendMailParams(List<int> ids, string body, string originalBody, string subject, string templateType, List<Attachment> attachments, string entity)
        {
            Ids = ids;
            Body = body;
            OriginalBody = originalBody;
            Subject = subject;
            TemplateType = templateType;
            Attachments = attachments;
            Entity = entity;
        }
        /// <summary>
        /// Fills only the body and subject, leaving Ids, Attachments and the other strings null.
        /// </summary>
        public SendMailParams(string body, string subject)
        {
            Body = body;
            Subject = subject;
        }
        public List<int> Ids { get; set; }

        public string Body { get; set; }

        public string OriginalBody { get; set; }

        public string Subject { get; set; }

        public string TemplateType { get; set; }

        public List<Attachment> Attachments { get; set; }

        public string Entity { get; set; }


    }
}
