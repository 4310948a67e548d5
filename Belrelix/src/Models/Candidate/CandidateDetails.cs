 /*
  * Gathers what is shown for one candidate into a single view model: contact data, social profile
  * ids and links, vote and review totals, GDPR state, and lists of experience, qualifications,
  * languages, references, jobs and skills. It has no logic, so the lists and the attribute
  * dictionary stay null unless the builder sets them.
  */
 using System;
using System.Collections.Generic;

using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Mapping;

namespace Belrelix.Models.Candidate {
    public class CandidateDetails {

        public int Id {get;set;}
        public string FullName {get;set;}
        public DateTime? ApplicationDate {get;set;}
        public string Address {get;set;}
        public int? ProfilePictureId {get;set;}
        public bool Archived {get;set;}
        /// <summary>
        /// Kept as text rather than DateTime, so this model does no date parsing or formatting of
        /// its own.
        /// </summary>
        public string ProfilePictureDate {get;set;}
        public string Phone {get;set;}
        public string PhoneCountryCode {get;set;}
        public string Email {get;set;}
        public string City {get;set;}
        public string State {get;set;}
        public string Country {get;set;}
        public string CandidateSource {get;set;}
        public bool IsLike {get;set;}
        public string FbProfileId {get;set;}
        public string LinkedInProfileId {get;set;}
        public string TwitterProfileId {get;set;}
        public string FbProfileLink {get;set;}
        public string LinkedInProfileLink {get;set;}
        public string TwitterProfileLink {get;set;}
        public bool MyCandidate {get;set;}
        public int? TenantId {get;set;}
        public int? OwnerId {get;set;}
        public int? UpVotes {get;set;}
        public int? DownVotes {get;set;}
        public double? AverageReviewScore {get;set;}
        public List<CandidateWorkExperience> WorkExperiences {get;set;}
        public List<Qualification> Qualifications {get;set;}
        public List<Languages> Languages {get;set;}
        public List<CandidateReferences> References {get;set;}
        public List<Candidate_Job> Jobs {get;set;}
        /// <summary>
        /// Custom attribute display items are grouped by a string key, and each key holds its own
        /// list.
        /// </summary>
        public Dictionary<string,List<CustomAttributeDisplayVM>> Attributes {get;set;}
        public List<SkillVM> Skills {get;set;}
        public string ExpiringIn {get;set;}
        public bool Expired {get;set;}
        public bool ShowWarning {get;set;}
        /// <summary>
        /// The GDPR fields are text values plus flags. GDPRExpiryDate is a string, like
        /// ProfilePictureDate, and GDPRConsentStatusValue is held separately from
        /// GDPRConsentStatus.
        /// </summary>
        public string GDPRConsentStatus {get;set;}
        public string GDPRExpiryDate {get;set;}
        public bool GDPRWiped {get;set;}
        public bool DeleteRequested {get;set;}
        public bool ShowStatus {get;set;}
        public string GDPRConsentStatusValue {get;set;}
        public string ReferralFullName {get;set;}
        public string Summary {get;set;}
        public int? ReferralProfilePictureId {get;set;}   
    }
}
