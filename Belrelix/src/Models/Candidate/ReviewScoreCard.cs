/*
 * Summarizes reviews with nullable counts and scores, including job and smart scores, and holds
 * per-criteria averages as ReviewVM items. Any of these values may be absent.
 */
using System.Collections.Generic;
using Belrelix.Models.Common;
namespace Belrelix.Models.Candidate
{
    public class ReviewScoreCard
    {
        public int? ReviewCount { get; set; }
        public int? UpVotes { get; set; }
        public int? DownVotes { get; set; }
        public double? ReviewScore { get; set; }
        public double? JobScore { get; set; }
        public double? SmartScore { get; set; }
        public List<ReviewVM> PerCriteriaAverages { get; set; }
    }
}
