/*
 * Holds a video questionnaire sent to a candidate and the details of each recorded answer,
 * including its URL, question, timings and display type.
 */
using System;
using System.Collections.Generic;
using Belrelix.DTO.Candidate;

namespace Belrelix.Models.Candidate
{
    public class VideoQuestionnaire
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public int CandidateId { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Questions and Type are untyped objects, so their shape is set by whatever fills them.
        /// </summary>
        public List<object> CandidateQuestions { get; set; }
        public string Status { get; set; }
        public string IVuePersonId { get; set; }
        public object Type { get; set; }
    }

    public class VideoQuestionnaireAnswers
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string QuestionText { get; set; }
        public double PrepTime { get; set; }
        public double AnswerTime { get; set; }
        public string QsTitle { get; set; }
        public string StatusTimeStamp { get; set; }
        public int Duration { get; set; }
        public int viewType { get; set; }

        /// <summary>
        /// Each new answer starts with viewType 2 unless a caller or deserializer overwrites it.
        /// </summary>
        public VideoQuestionnaireAnswers()
        {
            viewType = 2;
        }
    }
}
