/*
 * Fetches pictures, email bodies and entity attachments from the "document/" API through the
 * shared ApiService, and deletes attachments. Binary results come back as byte arrays from
 * GetAsync_Attachment, and other results as typed objects. The service is a lazily created
 * singleton with a private constructor.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Common;

namespace Belrelix.Services
{
	public class DocumentService
	{
		private readonly ApiService _apiService;
        private static DocumentService _Instance;

        public static DocumentService Instance
		{
			get { if (_Instance == null) { _Instance = new DocumentService(); } return _Instance; }
		}

        private string _apiUrl = "document/";
        private DocumentService()
		{
			_apiService = ApiService.Instance;
		}

		/// <summary>
		/// Id, size and modified date all go into the query string. The response bytes are returned
		/// from GetAsync_Attachment.
		/// </summary>
		public async Task<byte[]> GetUserPicture(ImageRequestParams imageRequestParams)
		{
            string requestUri = _apiUrl + "userpicture?id=" + imageRequestParams.Id + "&size=" + imageRequestParams.Size + "&datemodified=" + imageRequestParams.DateModified;
            return await _apiService.GetAsync_Attachment<byte[]>(requestUri);
        }

		public async Task<byte[]> GetCandidatePicture(ImageRequestParams imageRequestParams)
		{
            string requestUri = _apiUrl + "candidatepicture?id=" + imageRequestParams.Id +"&size=" + imageRequestParams.Size + "&datemodified=" + imageRequestParams.DateModified;
			return await _apiService.GetAsync_Attachment<byte[]>(requestUri);
        }

		/// <summary>
		/// Uses the Get_Async helper to read the email body as a string.
		/// </summary>
		public async Task<string> GetEmailBody(int id)
		{
            string requestUri = _apiUrl + "emailbody/" + id;
			return await _apiService.Get_Async<string>(requestUri);
        }

		/// <summary>
		/// Lists the attachment metadata for an entity. Both the id and the numeric type are sent
		/// as query values.
		/// </summary>
		public async Task<List<FileAttribute>> GetAttachments(int id, int type)
		{
            string requestUri = _apiUrl + "entitydocs?id=" + id + "&type=" + type;
			return await _apiService.GetAsync<List<FileAttribute>>(requestUri);
        }

		public async Task<byte[]> DownloadAttachment(int docId)
		{
            string requestUri = _apiUrl + "candidatedownloadattachment/" + docId;
			return await _apiService.GetAsync_Attachment<byte[]>(requestUri);
        }
        /// <summary>
        /// Sends the document id as a query value and returns the bool that DeleteAttachmentAsync
        /// yields.
        /// </summary>
        public async Task<bool> DeleteAttachment(int docId)
        {
            string requestUri = _apiUrl + $"DeleteAttachment?docId={docId}";
            return await _apiService.DeleteAttachmentAsync<bool>(requestUri);
        }
    }
}
