/*
 * Creates, reads, updates and deletes candidate reviews through the shared ApiService, with every
 * call typed on ReviewCandidateVM except the bool-returning delete. Create and update share the
 * "reviews/web" path and the same JSON serialization of the review, differing only in POST versus
 * PUT; reads address a review or a candidate by id in the path.
 */
using System;
using System.Threading.Tasks;
using Belrelix.Models.Candidate;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class ReviewsService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static ReviewsService _Instance;
        public static ReviewsService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReviewsService();
                }
                return _Instance;
            }
        }
        #endregion

        /// <summary>
        /// Static, unlike the other services' bases, so it is set once for the type rather than per
        /// instance.
        /// </summary>
        private static string _apiUrl = "reviews/";

        private ReviewsService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<ReviewCandidateVM> ReviewCandidate(ReviewCandidateVM review)
        {
            string url = _apiUrl + "web";
            string _params = JsonConvert.SerializeObject(review);
            return await _apiService.PostAsync<ReviewCandidateVM>(url, _params);
        }

        public async Task<bool> DeleteReview(int reviewId)
        {
            var url = _apiUrl + $"{reviewId}";
            return await _apiService.DeleteAsync<bool>(url);
        }

        public async Task<ReviewCandidateVM> GetReviewDetails(int reviewId)
        {
            string url = _apiUrl + $"{reviewId}/review/";
            return await _apiService.GetAsync<ReviewCandidateVM>(url);
        }

        public async Task<ReviewCandidateVM> UpdateReviewDetails(ReviewCandidateVM review)
        {
            string url = _apiUrl + "web";
            string _params = JsonConvert.SerializeObject(review);
            return await _apiService.PutAsync<ReviewCandidateVM>(url, _params);
        }

        public async Task<ReviewCandidateVM> GetReviewCriteria(int candidateId)
        {
            // The final segment is always the literal "false", so candidate 12 gives
            // "reviews/12/criteria/false"; callers cannot change it through this method.
            string url = _apiUrl + $"{candidateId}/criteria/false";
            return await _apiService.GetAsync<ReviewCandidateVM>(url);
        }
    }
}
