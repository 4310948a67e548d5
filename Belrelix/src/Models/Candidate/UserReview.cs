/*
 * Holds review data. UserReview gives one reviewer's details, an optional overall score, category
 * scores and a nested list of UsersReview entries. Each UsersReview stores a comment, an optional
 * decision and date, and per-category scores.
 */
using System;
using System.Collections.Generic;
using Belrelix.DTO.Candidate;
using Belrelix.Models.Common;

namespace Belrelix.Models.Candidate
{
    public class UserReview
    {
        public int ReviewerId { get; set; }
        public string ReviewerName { get; set; }
        public string ReviewerModifiedDate { get; set; }
        public Boolean HasProfilePic { get; set; }
        public int? OverallReviewerScore { get; set; }
        public List<CategorizedReviewScore> CategorizedReviewScores { get; set; }
        public List<UsersReview> UsersReviews { get; set; }

        /// <summary>
        /// Leaves both lists null until they are assigned.
        /// </summary>
        public UserReview()
        {

        }
    }

    public class UsersReview
    {
        public int? Id { get; set; }
        public string FullName { get; set; }
        public string Comment { get; set; }
        public int? Decision { get; set; }
        public DateTime? ReviewDate { get; set; }
        /// <summary>
        /// Fully qualified because both Belrelix.DTO.Candidate and Belrelix.Models.Common are
        /// imported here.
        /// </summary>
        public List<Belrelix.Models.Common.ReviewVM> ReviewScores { get; set; }

        /// <summary>
        /// ReviewScores and every nullable field stay null until assigned.
        /// </summary>
        public UsersReview()
        {

        }
    }
}
