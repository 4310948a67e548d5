/*
 * Describes one candidate row in an interview's candidate list: slot and timing, slot and
 * interview status, the CandidateJob, review score, votes and counts, pipeline position, contact
 * details, and social profile ids, links and tokens. Nullable ints mark values that may be absent,
 * such as the profile picture, slot status, source and pipeline ids, while the plain int counts
 * read 0 when unset. The isImageSet and imageBytesArry pair holds picture bytes alongside
 * ProfilePictureId.
 */
using Belrelix.Models.Candidate;
using Belrelix.Models.Jobs;
using System;

namespace Belrelix.Models.Interviews
{
    public class InterviewCandidateList
    {
        public int Id { get; set; }
        public int CandidateId { get; set; }
        public bool Archived { get; set; }
        public int SlotId { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// StartTime and EndTime are plain strings, so ordering or comparing slots needs the caller
        /// to parse them first.
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public int? ProfilePictureId { get; set; }
        public string ProfilePictureDate { get; set; }
        public string SlotStatus { get; set; }
        public int? SlotStatusId { get; set; }
        public string StatusName { get; set; }
        public int InterviewStatusId { get; set; }
        public int? CandidateSourceId { get; set; }
        public CandidateJob Job { get; set; }
        public float ReviewScore { get; set; }
        public bool IsLike { get; set; }
        public int? PipelineId { get; set; }
        public int? PipelineStageId { get; set; }
        public int InterviewCount { get; set; }
        public int ReviewCount { get; set; }
        public int UpVotes { get; set; }
        public int DownVotes { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool MyCandidate { get; set; }
        public string FacebookAccessToken { get; set; }
        public string LinkedInAccessToken { get; set; }
        public string TwitterAccessToken { get; set; }
        public string TwitterTokenSecret { get; set; }
        public string FbProfileId { get; set; }
        public string LinkedInProfileId { get; set; }
        public string TwitterProfileId { get; set; }
        public string FbProfileLink { get; set; }
        public string LinkedInProfileLink { get; set; }
        public string TwitterProfileLink { get; set; }
        public string IVuePersonId { get; set; }
        public int JobCount { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public bool DisableActions { get; set; }


        /// <summary>
        /// DefaultValue is metadata only; the flag starts false from bool's default, and nothing
        /// here sets it when imageBytesArry is filled.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool isImageSet { get; set; }
        public byte[] imageBytesArry { get; set; }
    }
}
