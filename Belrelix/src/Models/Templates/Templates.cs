using Belrelix.Models.Candidate;
using Belrelix.Models.Contacts;

namespace Belrelix.Models.Templates
{
    /// <summary>
    /// The settings and workflow template calls answer with the same shapes as the CRM templates
    /// and the candidate questionnaires, under these names.
    /// </summary>
    public class EmailTemplatesVM : EmailTemplate { }
    public class SMSTemplatesVM : SmsTemplate { }
    public class Questionnaires : Questinnaire { }
    public class VideoQuest : VideoQuestionnaire { }
}
