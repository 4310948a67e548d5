/*
 * Holds review scores for one category: a name, an optional score and two ReviewVM lists,
 * PerCriteriaScore and ReviewScores. Nothing in this class links the two lists, so each is filled
 * on its own.
 */
using System.Collections.Generic;
using Belrelix.Common;
using Belrelix.Models.Common;
namespace Belrelix.Models.Candidate
{
    public class CategorizedReviewScore
    {
        public string CategoryName { get; set; }
        public double? CategoryScore { get; set; }
        public List<ReviewVM> PerCriteriaScore { get; set; }
        public string Category { get; set; }
        public List<ReviewVM> ReviewScores { get; set; }
    }
}
