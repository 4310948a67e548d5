/*
 * Carries the data needed to create a candidate. It is either filled through the long constructor,
 * or built empty with the parameterless one and set property by property, as deserializers do. The
 * long constructor takes non-nullable ints for id, source, picture and job, so those nullable
 * properties always hold a value after it runs, for example 0 rather than null. Country is the
 * only argument it checks.
 */
using System;
using System.Collections.Generic;
using Belrelix.Models.Common;
namespace Belrelix.Models.Candidate
{
    public class CreateCandidate
    {
        /// <summary>
        /// Assigns each argument in order. A null country throws ArgumentNullException after the
        /// earlier fields are set, but the object is then never returned to the caller. Lists are
        /// stored by reference, so later changes to the caller's lists show up here.
        /// </summary>
        public CreateCandidate(int id, string firstName, string lastName, string address, string phone, string email, string city, string state, string country, int candidateSourceId, int profilePictureId, DateTime profilePictureDate, int jobId, string phoneCountryCode, string countryAlphaCode, string fbProfileLink, string linkedInProfileLink, string twitterProfileLink, int? userId, string linkedInProfilePictureUrl, List<CandidateWorkExperience> workExperiences, List<object> attachments, List<Qualification> qualifications, List<CustomAttribute> attributes, List<Languages> languages, List<Reference> references, List<object> tags, bool isLead)
        {
            this.Id = id;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.Address = address;
            this.Phone = phone;
            this.Email = email;
            this.City = city;
            this.State = state;
            this.Country = country ?? throw new ArgumentNullException(nameof(country));
            this.CandidateSourceId = candidateSourceId;
            this.ProfilePictureId = profilePictureId;
            this.ProfilePictureDate = profilePictureDate;
            this.JobId = jobId;
            this.PhoneCountryCode = phoneCountryCode;
            this.CountryAlphaCode = countryAlphaCode;
            this.FbProfileLink = fbProfileLink;
            this.LinkedInProfileLink = linkedInProfileLink;
            this.TwitterProfileLink = twitterProfileLink;
            this.UserId = userId;
            this.LinkedInProfilePictureUrl = linkedInProfilePictureUrl;
            this.WorkExperiences = workExperiences;
            this.Attachments = attachments;
            this.Qualifications = qualifications;
            this.Attributes = attributes;
            this.Languages = languages;
            this.References = references;
            this.Tags = tags;
            this.IsLead = isLead;
        }

        /// <summary>
        /// Leaves every property at its default: nullable ints and the DateTime are null, strings
        /// and lists are null, and IsLead is false.
        /// </summary>
        public CreateCandidate()
        {
        }

        public int? Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public int? CandidateSourceId { get; set; }
        public int? ProfilePictureId { get; set; }
        public DateTime? ProfilePictureDate { get; set; }
        public int? JobId { get; set; }
        public string PhoneCountryCode { get; set; }
        public string CountryAlphaCode { get; set; }
        public string FbProfileLink { get; set; }
        public string LinkedInProfileLink { get; set; }
        public string TwitterProfileLink { get; set; }
        public int? UserId { get; set; }
        public string LinkedInProfilePictureUrl { get; set; }
        public List<CandidateWorkExperience> WorkExperiences { get; set; }
        /// <summary>
        /// Attachments and Tags are lists of object, so their items pass through without any type
        /// checking.
        /// </summary>
        public List<object> Attachments { get; set; }
        public List<Qualification> Qualifications { get; set; }
        public List<CustomAttribute> Attributes { get; set; }
        public List<Languages> Languages { get; set; }
        public List<Reference> References { get; set; }
        public List<object> Tags { get; set; }
        public bool IsLead { get; set; }
    }

 
}
