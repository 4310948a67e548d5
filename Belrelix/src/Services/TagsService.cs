/*
 * Holds only the lazily created singleton and its reference to ApiService.Instance; no endpoints
 * or base path are defined, so nothing here sends a request.
 */
namespace Belrelix.Services
{
    public class TagsService
    {
        private readonly ApiService _apiService;

        #region Singleton helper
        private static TagsService _Instance;
        public static TagsService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new TagsService();
                }
                return _Instance;
            }
        }
        #endregion      

        private TagsService()
        {
            _apiService = ApiService.Instance;
        }      
    }
}
