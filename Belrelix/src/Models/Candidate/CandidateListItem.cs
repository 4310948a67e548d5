/*
 * Holds one row of a candidate list: names, location, counts, scores and votes, plus a
 * CandidateJob and a single CandidateWorkExperience as nested objects. It carries no logic. The
 * counts are nullable, so a missing count stays distinct from zero.
 */
using System;
using System.ComponentModel;

namespace Belrelix.Models.Candidate
{
    public class CandidateListItem
    {
        public bool Archived { get; set; }
        public double? CandidateScore { get; set; }
        public int? CandidateSourceId { get; set; }
        public string City { get; set; }
        public string CreatedDate { get; set; }
        public int? DownVotes { get; set; }
        public string Email { get; set; }
        public bool EmailBounced { get; set; }
        public string FirstName { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// DefaultValue does not set the property, and the bool already starts false. The attribute
        /// only tells serializers or designers that honour it that false is the default, so such a
        /// serializer may leave the value out when it is false.
        /// </summary>
        [DefaultValue(false)]
        public bool isImageSet { get; set; }

        public byte[] imageBytesArry { get; set; }
        public int Id { get; set; }
        public int? InterviewCount { get; set; }
        public bool IsLead { get; set; }
        public bool IsLike { get; set; }
        public CandidateJob Job { get; set; }
        public int? JobCount { get; set; }
        public string LastName { get; set; }
        public int? PipelineId { get; set; }
        public int? PipelineStageId { get; set; }
        public int? PreviousApplicationExists { get; set; }
        public string ProfilePictureCreatedDate { get; set; }
        public string ProfilePictureDate { get; set; }
        public int? ProfilePictureId { get; set; }
        public int? QualificationCount { get; set; }
        public int? ReviewCount { get; set; }

        /// <summary>
        /// ReviewScore is a long, while Score and CandidateScore are nullable doubles.
        /// </summary>
        public long ReviewScore { get; set; }

        public double? Score { get; set; }
        public bool Selected { get; set; }
        public string State { get; set; }
        public int? UpVotes { get; set; }
        public CandidateWorkExperience WorkExperience { get; set; }
        public int? WorkExperienceCount { get; set; }
        public bool IsGdprErased { get; set; }
        public DateTime? LastApplied { get; set; }
        public string PrimaryJob { get; set; }
    }
}
