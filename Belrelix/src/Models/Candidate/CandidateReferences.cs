/*
 * Holds one reference given for a candidate, with contact details, optional start and end dates
 * and verification fields. The constructor sets layoutType to 2.
 */
using System;
namespace Belrelix.Models.Candidate
{
    public class CandidateReferences
    {
        public CandidateReferences()
        {
			layoutType = 2;
        }
		/// <summary>
		/// Typed object, so any candidate shape can be attached here, or it can be left null.
		/// </summary>
		public object Candidate { get; set; }
	    public bool Current { get; set; }
	    public string Email { get; set; }
	    public int Id { get; set; }
	    public int layoutType { get; set; }
	    public string Name { get; set; }
	    public string Organization { get; set; }
	    public string Phone { get; set; }
	    public string PhoneCountryCode { get; set; }
	    public DateTime? Ref_EndDate { get; set; }
	    public DateTime? Ref_StartDate { get; set; }
	    public string Relationship { get; set; }
	    public int VerificationStatus { get; set; }
	    public bool VerifyMyReference { get; set; }
	    public string Status { get; set; }
    }
}
