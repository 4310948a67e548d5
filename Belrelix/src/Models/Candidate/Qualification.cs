/*
 * Holds one education entry with an institute, optional start and end dates and a result. The
 * constructor sets layoutType to 2, and either date may be null.
 */
using System;

namespace Belrelix.Models.Candidate
{


    public class Qualification
    {
        public Qualification()
        {
            layoutType = 2;
        }

        public int? Id { get; set; }
        public string Name { get; set; }
        public string InstituteName { get; set; }
        public DateTime? Edu_StartYear { get; set; }
        public DateTime? Edu_EndYear { get; set; }
        public string Result { get; set; }
        public int layoutType { get; set; }
    }
}
