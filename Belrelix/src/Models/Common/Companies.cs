/*
 * Describes one company: its identity, web and social links, plan, industry and address as
 * strings, plus integer counts of jobs, candidates, leads, interviews and contacts. CurrentUser
 * holds one of these in its companies property.
 */
namespace Belrelix.Models.Common
{
    public class Companies
    {
        public string company_id { get; set; }
        public string name { get; set; }
        public bool account_confirmed { get; set; }
        public string company_website { get; set; }
        public string linkedin_page { get; set; }
        public string facebook_page { get; set; }
        public string twitter_handle { get; set; }
        public string organization_type { get; set; }
        public string plan { get; set; }
        public string industry { get; set; }
        public string careers_portal { get; set; }
        public string address { get; set; }
        public string country { get; set; }
        /// <summary>
        /// The five counts are plain ints, so a count that was never set reads as 0 rather than
        /// null.
        /// </summary>
        public int jobs { get; set; }
        public int candidates { get; set; }
        public int leads { get; set; }
        public int interviews { get; set; }
        public int contacts { get; set; }
    }
}
