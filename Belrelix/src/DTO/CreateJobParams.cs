/*
 * Gathers the values of a job form into one object. The long constructor copies each argument into
 * the property of the same name, except that locList is stored as JobLocations. The empty
 * constructor leaves everything at its default, for setter-based filling. Ids for industry,
 * department, function, job type, location and company are kept as strings, as are both dates.
 * Experience and salary are whole-number ranges. The lists hold managers, divisions, attributes,
 * attachments, review criteria, skills, locations and descriptions.
 */
using System.Collections.Generic;
using Belrelix.Models;
using Belrelix.Models.Candidate;
using Belrelix.Models.Jobs;
using Belrelix.Models.Common;
using Belrelix.DTO.Candidate;

namespace Belrelix.DTO
{
    public class CreateJobParams
    {

        public CreateJobParams()
        {
        }
        /// <summary>
        /// Assigns the arguments one by one with no checks. Each list property holds the same list
        /// instance the caller passed, so later changes to that list show here, and a null argument
        /// stays null.
        /// </summary>
        public CreateJobParams(int id, string name,
            string description, string jobCode, int positions,
            string industryId, string departmentId, string functionId,
            string designation, string jobTypeId,
            string jobLocationId, int minExperience,
            int maxExperience, int minSalary, int maxSalary, string postedDate,
            string closingDate, bool published, string requiredCriteria,
            string optionalCriteria, string eliminationCriteria, List<JobManager> jobManagers,
            bool copyJob, bool calculateScore, bool managerToggle, bool redirectAfterApply,
            string redirectUrl, string externalApply, List<string> divisions,
            List<AttributesVM> attributes, List<Attachment> attachments,
            List<ReviewVM> jobReviewCriterias, List<SkillsVM> skills,
            object questionnaireId, string companyId, bool enableApplicantQuestionnaire, List<JobLocationVM> locList, List<JobDescription> jobDescriptions)
        {
            this.Id = id;
            this.Name = name;
            this.Description = description;
            this.JobCode = jobCode;
            this.Positions = positions;
            this.IndustryId = industryId;
            this.DepartmentId = departmentId;
            this.FunctionId = functionId;
            this.Designation = designation;
            this.JobTypeId = jobTypeId;
            this.JobLocationId = jobLocationId;
            this.MinExperience = minExperience;
            this.MaxExperience = maxExperience;
            this.MinSalary = minSalary;
            this.MaxSalary = maxSalary;
            // Both dates are stored as text; nothing here parses them or fixes a format.
            this.PostedDate = postedDate;
            this.ClosingDate = closingDate;
            this.Published = published;
            this.RequiredCriteria = requiredCriteria;
            this.OptionalCriteria = optionalCriteria;
            this.EliminationCriteria = eliminationCriteria;
            this.JobManagers = jobManagers;
            this.CopyJob = copyJob;
            this.CalculateScore = calculateScore;
            this.ManagerToggle = managerToggle;
            this.RedirectAfterApply = redirectAfterApply;
            this.RedirectUrl = redirectUrl;
            this.ExternalApply = externalApply;
            this.Divisions = divisions;
            this.Attributes = attributes;
            this.Attachments = attachments;
            this.JobReviewCriterias = jobReviewCriterias;
            this.Skills = skills;
            // QuestionnaireId is typed object, so whatever the caller supplies, whether a number,
            // a string or null, is stored as it is.
            this.QuestionnaireId = questionnaireId;
            this.CompanyId = companyId;
            this.EnableApplicantQuestionnaire = enableApplicantQuestionnaire;
            // The argument name differs from the property: locList lands in JobLocations.
            this.JobLocations = locList;
            this.JobDescriptions = jobDescriptions;
        }
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string JobCode { get; set; }

        public int Positions { get; set; }

        public string IndustryId { get; set; }

        public string DepartmentId { get; set; }

        public string FunctionId { get; set; }

        public string Designation { get; set; }

        public string JobTypeId { get; set; }

        public string JobLocationId { get; set; }

        /// <summary>
        /// Minimum and maximum experience form a range. Nothing in this class keeps the minimum at
        /// or below the maximum.
        /// </summary>
        public int MinExperience { get; set; }

        public int MaxExperience { get; set; }

        /// <summary>
        /// The salary range has the same shape: two ints, with no ordering between them enforced
        /// here.
        /// </summary>
        public int MinSalary { get; set; }

        public int MaxSalary { get; set; }

        public string PostedDate { get; set; }

        public string ClosingDate { get; set; }

        public bool Published { get; set; }

        public string RequiredCriteria { get; set; }

        public string OptionalCriteria { get; set; }

        public string EliminationCriteria { get; set; }

        public List<JobManager> JobManagers { get; set; }
        public bool CopyJob { get; set; }
        public bool CalculateScore { get; set; }
        public bool ManagerToggle { get; set; }
        public bool RedirectAfterApply { get; set; }
        public string RedirectUrl { get; set; }
        public string ExternalApply { get; set; }
        public List<string> Divisions { get; set; }
        //attributes
        public List<AttributesVM> Attributes { get; set; }
        //addAttachment
        public List<Attachment> Attachments { get; set; }
        //ReviewCriteria
        public List<ReviewVM> JobReviewCriterias { get; set; }
        //AdditionalSkills
        public List<SkillsVM> Skills { get; set; }
        //questionnaire
        public object QuestionnaireId { get; set; }
        public string CompanyId { get; set; }
        /// <summary>
        /// This flag is separate from QuestionnaireId; setting one does not change the other.
        /// </summary>
        public bool EnableApplicantQuestionnaire { get; set; }

        public List<JobLocationVM> JobLocations { get; set; }
        public List<JobDescription> JobDescriptions { get; set; }
    }
}
