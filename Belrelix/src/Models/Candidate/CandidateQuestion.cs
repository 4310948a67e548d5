/*
 * Holds one question with its answer, options, optional file and display flags. The constructor
 * sets viewType to 2, and callers may change it afterwards.
 */
using System.Collections.Generic;
using Belrelix.Models.Common;
using System;


namespace Belrelix.Models.Candidate
{
    public class CandidateQuestion
    {
        public CandidateQuestion()
        {
			this.viewType = 2;
        }
        public string Answer { get; set; }
		public int Id { get; set; }
		public FileAttribute FileAttribute { get; set; }
		/// <summary>
		/// Options are untyped objects, so any option shape passes through unchecked.
		/// </summary>
		public List<object> Options { get; set; }
		public string Question { get; set; }
		public int QuestionnaireId { get; set; }
		public bool Required { get; set; }
		public bool ShowMoreAnswer { get; set; }
		public bool ShowMoreQuestion { get; set; }
		public int Sort { get; set; }
		public string Type { get; set; }
		public int viewType { get; set; }
        public string Status {get;set;}
        public DateTime? TimeStamp {get;set;}
        public string Title {get;set;}
    }
}
