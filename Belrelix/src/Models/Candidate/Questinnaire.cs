/*
 * Holds one questionnaire for a candidate id, together with its questions. IsCollapsed starts
 * true. TimeStamp is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using Belrelix.Entities;
using Belrelix.Models.Common;

namespace Belrelix.Models.Candidate
{
    public class Questinnaire
    {
        public Questinnaire()
        {
            IsCollapsed = true;
        }
		public int CandidateId { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public string Title { get; set; }
		public DateTime TimeStamp { get; set; }
        public List<CandidateQuestion> CandidateQuestions { get; set; }
		public bool IsCollapsed { get; set; }
        public string Status{get;set;}
        public string IVuePersonId { get; set; }
		public object Type { get; set; }
    }

}
