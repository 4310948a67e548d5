/*
 * Summarizes reviews: average score, reviewer count, per-criteria averages, the individual reviews
 * and the vote counts.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Belrelix.Common;
using Newtonsoft.Json.Serialization;
using Belrelix.Models.Common;
namespace Belrelix.Models.Candidate
{
    public class Summary
    {
        public double? AverageScore { get; set; } 
        public int? ReviewerCount { get; set; }
        public List<ReviewVM> AverageReviewScores { get; set; }
        public List<UsersReview> Reviews { get; set; }
        public int? UpVotes { get; set; }
        public int? DownVotes { get; set; }

        /// <summary>
        /// Leaves all properties null, for deserializers and for callers that fill them later.
        /// </summary>
        public Summary() { }

        /// <summary>
        /// Converts the int average to a double, so 4 becomes 4.0 and no fraction can be kept. It
        /// throws ArgumentNullException if averageReviewScores is null, which is checked before
        /// reviews. The counts are stored as given.
        /// </summary>
        public Summary(int averageScore, int reviewerCount, List<ReviewVM> averageReviewScores, List<UsersReview> reviews, int upVotes, int downVotes)
        {
            this.AverageScore = averageScore;
            this.ReviewerCount = reviewerCount;
            this.AverageReviewScores = averageReviewScores ?? throw new ArgumentNullException(nameof(averageReviewScores));
            this.Reviews = reviews ?? throw new ArgumentNullException(nameof(reviews));
            this.UpVotes = upVotes;
            this.DownVotes = downVotes;
        }
    }

}
