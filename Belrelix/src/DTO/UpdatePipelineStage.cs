/*
 * Request to move candidates to a pipeline stage and optionally send an email, SMS, questionnaire
 * or video screen, add a note and record a reason. It also carries a scheduled time and a
 * send-later flag. Candidates lists each candidate with its job and target stage. The long
 * constructor writes several of its arguments to two properties each, so those paired properties
 * start out equal.
 */
using System.Collections.Generic;

namespace Belrelix.DTO
{
	public class UpdatePipelineStage
	{
		public UpdatePipelineStage()
		{
		}
        public List<Candidates> Candidates { get; set; }
        public int CustomQuestionnaire { get; set; }
		public int CustomVideoScreen { get; set; }
		public SendMailParams Email { get; set; }
		public CommentsParams Note { get; set; }
		public int ReasonId { get; set; }
		public string ReasonText { get; set; }
		public string ScheduledTime { get; set; }
		public bool SendEmail { get; set; }
		public bool SendLater { get; set; }
		public bool SendQuestionnaire { get; set; }
		public bool SendSms { get; set; }
		public bool SendVideoScreen { get; set; }
		public Belrelix.Models.Common.LookupVM Sms { get; set; }
		public int SmsTemplateId { get; set; }
		public int EmailTemplateId { get; set; }
		public SendMailParams CustomEmail { get; set; }
		public Belrelix.Models.Common.LookupVM CustomSms { get; set; }
		public int QuestionnaireId { get; set; }
		public int VideoScreenId { get; set; }

		/// <summary>
		/// email goes to both Email and CustomEmail, and sms to both Sms and CustomSms. QuestId
		/// goes to CustomQuestionnaire and QuestionnaireId, and VSId to CustomVideoScreen and
		/// VideoScreenId. The object pairs share one reference, so a change made through Email also
		/// shows through CustomEmail.
		/// </summary>
		public UpdatePipelineStage(List<Candidates> candidates,int QuestId,int VSId, SendMailParams email, CommentsParams note, int reasonId, string reasonText, string scheduleTime, bool sendEmail, bool sendLater, bool sendQuest, bool sendSms, bool sendVS, Belrelix.Models.Common.LookupVM sms, int smsTemplateId, int emailTemplateId)
		{
            this.Candidates = candidates;
            CustomQuestionnaire = QuestId;
            CustomVideoScreen = VSId;
			Email = email;
			Note = note;
			ReasonId = reasonId;
			ReasonText = reasonText;
			ScheduledTime = scheduleTime;
			SendEmail = sendEmail;
			SendLater = sendLater;
			SendQuestionnaire = sendQuest;
			SendSms = sendSms;
			SendVideoScreen = sendVS;
			Sms = sms;
			SmsTemplateId = smsTemplateId;
			EmailTemplateId = emailTemplateId;
			CustomEmail = email;
			CustomSms = sms;
			QuestionnaireId = QuestId;
			VideoScreenId = VSId;
		}
	}

    /// <summary>
    /// One candidate in a stage update: its string id, the job it applies to and the stage id.
    /// </summary>
    public class Candidates
    {
        public Candidates()
        {
        }

        public string CandidateId { get; set; }
        public int JobId { get; set; }
        public int PipelineStageId { get; set; }
    }
}
