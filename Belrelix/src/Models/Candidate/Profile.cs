/*
 * Combines in one flat shape the fields of several kinds of profile item: education, work
 * experience, reference, attachment, custom field and language entries, plus a list of questions.
 * Fields that a given item does not use stay null or false. The constructor sets viewType to 2 and
 * isChecked to false.
 */
using System.Collections.Generic;
using Belrelix.Models.Common;
using System;
namespace Belrelix.Models.Candidate
{
    public class Profile
    {
        public Profile()
        {
            this.viewType = 2;
            isChecked = false;
        }

        /// <summary>
        /// The enum's single member takes its value from Constants.TYPE_LANG, so it follows any
        /// change to that constant and can be compared with an int by casting.
        /// </summary>
        public enum ProfileItemTypeEnum { CandidateLanguage = Constants.TYPE_LANG }

        public int viewType { get; set; }

        public int? Id { get; set; }

        public string Name { get; set; }

        public int itemType { get; set; }

        public string InstituteName { get; set; }

        public DateTime? Edu_StartYear { get; set; }

        public DateTime? Edu_EndYear { get; set; }

        public string EmployerName { get; set; }

        public string Designation { get; set; }

        public DateTime? Exp_StartYear { get; set; }

        public DateTime? Exp_EndYear { get; set; }

        public string Role { get; set; }

        public string Organization { get; set; }

        public DateTime? Ref_StartDate { get; set; }

        public DateTime? Ref_EndDate { get; set; }

        public string ContentType { get; set; }

        public bool IsResume { get; set; }

        public string ContentTypeSource { get; set; }

        public string FieldName { get; set; }

        public string Value { get; set; }

        public FileAttribute FileAttribute { get; set; }

        public string Language { get; set; }

        public string Speaking { get; set; }

        public string Reading { get; set; }

        public string Writing { get; set; }

        public bool isChecked { get; set; }

        public string Summary { get; set; }

        public string Status { get; set; }
        public DateTime? TimeStamp { get; set; }
        public string IVuePersonId { get; set; }
        public List<CandidateQuestion> QuestionList {get; set;}
    }
}
