/*
 * Holds one questionnaire question with its answer, options and display flags. The constructor
 * sets layoutType to 2. FileAttribute here is typed object, unlike the FileAttribute-typed
 * property in CandidateQuestion.
 */
using System.Collections.Generic;
using System;
using Belrelix.Models.Common;
namespace Belrelix.Models.Candidate
{
    public class CustomQuestionnare
    {
        public CustomQuestionnare(){
			layoutType = 2;
        }
		public string Title { get; set; }
		public int Id { get; set; }
		public string Question { get; set; }
		public string Answer { get; set; }
		public string Type { get; set; }
		public List<object> Options { get; set; }
		public int Sort { get; set; }
		public bool Required { get; set; }
		public bool ShowMoreQuestion { get; set; }
		public bool ShowMoreAnswer { get; set; }
		public int QuestionnaireId { get; set; }
		public object FileAttribute { get; set; }
		public int layoutType { get; set; }
	}
}
