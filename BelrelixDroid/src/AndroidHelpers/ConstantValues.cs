namespace Belrelix.Droid.AndroidHelpers
{
    public static class ConstantValues
    {
        /// <summary>
        /// Kinds of candidate timeline entries; the numbers are the server's activity types and
        /// double as the timeline's view types.
        /// </summary>
        public enum CandidateActivityType
        {
            StageChange = 1,
            Comment = 2,
            EmailStatusChange = 3,
            Email = 4,
            Review = 5,
            Task = 6,
            Approval = 7,
            Interview = 8,
            Profile = 9,
            ProfileDeleted = 10,
            Sms = 11,
            CandidateSurvey = 12,
            LeadInteraction = 13,
            InterviewRequest = 14,
            Withdraw = 15,
            QuestionnaireSent = 16,
            ConsentRecord = 17,
            QuestionnaireResponse = 18,
            RTW = 21,
            CandidateOnwer = 22
        }
    }
}
