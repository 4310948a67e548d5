/*
 * Holds four integer settings, one each for email, questionnaire, SMS and video screening.
 */
namespace Belrelix.Models.Candidate
{
    public class WorkFlowOptions
    {
        public int EmailEnabled { get; set; }
        public int QuestionnaireEnabled { get; set; }
        public int SmsEnabled { get; set; }
        public int VideoScreenEnabled { get; set; }
    }
}
