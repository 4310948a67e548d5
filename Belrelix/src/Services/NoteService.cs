/*
 * Sends note requests through the shared ApiService, building each path under "note/". Creating
 * and editing both serialize CommentsParams to JSON and target "note/web", told apart only by POST
 * versus PUT; deleting sends DELETE to "note/{commentId}", so id 42 gives "note/42", and yields
 * the bool the server returns.
 */
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Candidate;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class NoteService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        /// <summary>
        /// Filled on the first read of Instance; every later read returns that same object.
        /// </summary>
        private static NoteService _Instance;
        public static NoteService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new NoteService();
                }
                return _Instance;
            }
        }
        #endregion

        private string _apiUrl = "note/";

        public NoteService()
        {
            _apiService = ApiService.Instance;
        }

        public async Task<Notes> CreateNote(CommentsParams commentsParams)
        {
            var url = _apiUrl + "web";
            return await _apiService.PostAsync<Notes>(url, JsonConvert.SerializeObject(commentsParams));
        }

        public async Task<Notes> EditComment(CommentsParams commentsParams)
        {
            var url = _apiUrl + "web";
            return await _apiService.PutAsync<Notes>(url, JsonConvert.SerializeObject(commentsParams));
        }

        public async Task<bool> DeleteComment(int commentId)
        {
            var url = _apiUrl + $"{commentId}";
            return await _apiService.DeleteAsync<bool>(url);
        }
    }
}
