using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Belrelix.DTO.Candidate;
using Belrelix.Exceptions;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    /// <summary>
    /// Sends every service call to Config.BaseUrl + the relative url, read at each call, with the
    /// stored bearer token. Bodies are JSON both ways (Json.NET), key/value lists go as url-encoded
    /// forms and uploads as multipart. A failed status is thrown as the matching exception, whose
    /// Message is the status code that callers compare ("404", "429"); a status with no exception
    /// of its own, such as 401, as a plain Exception with the code as Message.
    /// </summary>
    public class ApiService
    {
        #region Singleton helper
        private static ApiService _Instance;
        public static ApiService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ApiService();
                }
                return _Instance;
            }
        }
        #endregion

        private static readonly HttpClient _client = new HttpClient();

        private ApiService()
        {
        }

        #region GET
        public async Task<T> GetAsync<T>(string url) => Json<T>(await Text(HttpMethod.Get, url));
        public Task GetAsync(string url) => Text(HttpMethod.Get, url);
        public Task<T> _GetAsync<T>(string url) => GetAsync<T>(url);
        /// <summary>
        /// The string variants return the body text as it came (T is string).
        /// </summary>
        public async Task<T> Get_Async<T>(string url) => (T)(object)await Text(HttpMethod.Get, url);
        public Task<T> GetStringAsync<T>(string url) => Get_Async<T>(url);
        /// <summary>
        /// The attachment variants return the body bytes (T is byte[]).
        /// </summary>
        public async Task<T> GetAsync_Attachment<T>(string url) => (T)(object)await DownloadViaUrl(url);
        public async Task<byte[]> DownloadViaUrl(string url) => await (await Send(HttpMethod.Get, url)).Content.ReadAsByteArrayAsync();
        #endregion

        #region POST
        public async Task<T> PostAsync<T>(string url, string body) => Json<T>(await Text(HttpMethod.Post, url, JsonBody(body)));
        public async Task<T> PostAsync<T>(string url, IEnumerable<KeyValuePair<string, string>> form) => Json<T>(await Text(HttpMethod.Post, url, new FormUrlEncodedContent(form)));
        public Task PostAsync(string url, string body) => Text(HttpMethod.Post, url, JsonBody(body));
        public Task<T> PostFormData<T>(string url, IEnumerable<KeyValuePair<string, string>> form) => PostAsync<T>(url, form);
        public Task<string> PostAsyn(string url, string body) => Text(HttpMethod.Post, url, JsonBody(body));
        #endregion

        #region PUT
        public async Task<T> PutAsync<T>(string url, string body) => Json<T>(await Text(HttpMethod.Put, url, JsonBody(body)));
        public Task PutAsync(string url, string body) => Text(HttpMethod.Put, url, JsonBody(body));
        public Task<string> PutAsy(string url, string body) => Text(HttpMethod.Put, url, JsonBody(body));
        #endregion

        #region DELETE
        public async Task<T> DeleteAsync<T>(string url) => Json<T>(await Text(HttpMethod.Delete, url));
        public Task DeleteAsync(string url) => Text(HttpMethod.Delete, url);
        public Task<T> DeleteAttachmentAsync<T>(string url) => DeleteAsync<T>(url);
        #endregion

        #region Uploads
        /// <summary>
        /// Multipart form: the file as "file" (named doc.Name, typed doc.ContentType) and the
        /// entity id as "id".
        /// </summary>
        public async Task<T> UploadPostAsync<T>(string url, AttachmentVM doc, string id)
        {
            var form = new MultipartFormDataContent { { FilePart(doc.file, doc.ContentType), "file", doc.Name }, { new StringContent(id ?? string.Empty), "id" } };
            return Json<T>(await Text(HttpMethod.Post, url, form));
        }

        /// <summary>
        /// Multipart form: "jobId", "candidateSourceId" and the file as "files".
        /// </summary>
        public async Task<T> UploadByteAsync<T>(string url, CandImportData data)
        {
            var form = new MultipartFormDataContent
            {
                { new StringContent(data.jobId.ToString()), "jobId" },
                { new StringContent(data.candidateSourceId.ToString()), "candidateSourceId" },
                { FilePart(data.files, data.contentType), "files", data.fileName }
            };
            return Json<T>(await Text(HttpMethod.Post, url, form));
        }
        #endregion

        private static HttpContent JsonBody(string body) => new StringContent(body, Encoding.UTF8, "application/json");

        private static HttpContent FilePart(byte[] bytes, string contentType)
        {
            var part = new ByteArrayContent(bytes ?? new byte[0]);
            if (!string.IsNullOrEmpty(contentType))
            {
                part.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
            }
            return part;
        }

        /// <summary>
        /// An empty body (the API answers some calls with none) reads as default(T).
        /// </summary>
        private static T Json<T>(string body) => string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);

        private async Task<string> Text(HttpMethod method, string url, HttpContent content = null) => await (await Send(method, url, content)).Content.ReadAsStringAsync();

        private async Task<HttpResponseMessage> Send(HttpMethod method, string url, HttpContent content = null)
        {
            var request = new HttpRequestMessage(method, Config.BaseUrl + url) { Content = content };
            var token = XamEssentialsPreference.BearerToken;
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }

            var response = await _client.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return response;
            }

            throw (int)response.StatusCode switch
            {
                400 => new BadRequestException(),
                403 => new ForbiddenException(),
                404 => new NotFoundException(),
                409 => new ConflictException(),
                429 => new ConcurrentLoginException(),
                500 => new InternalServerException(),
                int code => new Exception(code.ToString())
            };
        }
    }
}
