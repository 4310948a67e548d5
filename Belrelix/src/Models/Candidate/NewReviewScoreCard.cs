/*
 * Summarizes reviews with long counts and a double score, plus per-user reviews and per-category
 * scores. Unlike ReviewScoreCard, its numbers are not nullable and default to zero.
 */
using System.Collections.Generic;
using Belrelix.Common;
using Belrelix.Models.Common;
namespace Belrelix.Models.Candidate
{
    public class NewReviewScoreCard
    {
        public long ReviewCount { get; set; }
        public long UpVotes { get; set; }
        public long DownVotes { get; set; }
        public double ReviewScore { get; set; }
        public List<UserReview> UserReviews { get; set; }
        public List<CategorizedReviewScore> CategorizedReviewScores { get; set; } 
    }
}
