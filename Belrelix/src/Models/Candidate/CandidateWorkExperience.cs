/*
 * Holds one work history entry. The constructor sets layoutType to 2, and both dates are nullable
 * DateTime values, so either one may be left null.
 */
using System;
namespace Belrelix.Models.Candidate
{
    public class CandidateWorkExperience
    {
        public CandidateWorkExperience()
        {
			layoutType = 2;
        }
        public bool Current { get; set; }

		public string Designation { get; set; }

        public string EmployerName { get; set; }
        public DateTime? Exp_EndYear { get; set; }
        public DateTime? Exp_StartYear { get; set; }
        public int? Id { get; set; }

        public int layoutType { get; set; }

		public string Role { get; set; }

	}
}
