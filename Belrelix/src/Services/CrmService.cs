/*
 * Wraps the CRM, contact, task, messaging and agency endpoints of the backend API in async
 * methods. Each method builds a relative request path, serializes any parameter object to JSON
 * with Newtonsoft where the call needs it, and passes the result to the shared ApiService,
 * returning its typed result. Helper methods near the end build the parameter objects and
 * form-style dictionaries those calls take, reading list settings and the current user from
 * XamEssentialsPreference and UserData. ApplyFilter stores the active aggregate filter as JSON in
 * ContactsAggregateJson. GetContactFilter and ShowHideResetBtn read back whatever JSON that
 * preference last held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.DTO.Aggregates;
using Belrelix.DTO.Candidate;
using static Belrelix.Entities.ActivityFeedEnum;
using Belrelix.Helpers;
using Belrelix.Models;
using Belrelix.Models.Aggregates;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Contacts;
using Belrelix.Utility;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class CrmService
    {
        private readonly ApiService _apiService;
        /// <summary>
        /// Lazily created single instance. The private constructor means callers can reach the
        /// service only through Instance, which creates it on first access.
        /// </summary>
        private static CrmService _Instance;

        public static CrmService Instance
        {
            get { if (_Instance == null) { _Instance = new CrmService(); } return _Instance; }
        }

        /// <summary>
        /// Relative prefix for the CRM endpoints. ConnectContact and GetContactStatus build
        /// "agency/" paths instead and do not use it.
        /// </summary>
        private string _apiUrl = "crm/";

		private CrmService()
        {
            _apiService = ApiService.Instance;
        }


		/// <summary>
		/// The size value travels only in the query string; the POST body is an empty string.
		/// </summary>
		public async Task<List<LookupVM>> GetOrganizations(int size)
		{
            string requestUri = _apiUrl + "contacts/organisation/list?size=" + size;
			return await _apiService.PostAsync<List<LookupVM>>(requestUri, string.Empty);
		}

        /// <summary>
        /// Unlike the JSON posts below, the dictionary is handed to PostFormData as form fields.
        /// </summary>
        public async Task<DataRequest<ContactsVM>> GetContacts(Dictionary<string, string> shareData)
        {
			string requestUri = _apiUrl + "contacts/share";
			return await _apiService.PostFormData<DataRequest<ContactsVM>>(requestUri, shareData);
        }

		public async Task<ContactsVM> AddContact(AddContactParams addContactParams)
		{
			string requestUri = _apiUrl + "contacts";
            var jSonData = JsonConvert.SerializeObject(addContactParams);
			return await _apiService.PostAsync<ContactsVM>(requestUri, jSonData);
        }

		public async Task<string> GetOrganisationName(string companyId)
		{
			string requestUri = _apiUrl + "contacts/organisation/" + companyId + "/name";
            return await _apiService.GetStringAsync<string>(requestUri);
        }

        /// <summary>
        /// Expects a dictionary such as the one GetContactFilter builds. It is converted to a list
        /// of key/value pairs, so the PostAsync overload that takes pairs is used rather than the
        /// JSON-string one.
        /// </summary>
        public async Task<DataRequest<CrmContacts>> GetContactsByFilter(Dictionary<string, string> contactData)
        {
            string requestUri = _apiUrl + "contacts/search";
            var keyValues = contactData.ToList();
			return await _apiService.PostAsync<DataRequest<CrmContacts>>(requestUri, keyValues);
		}

		/// <summary>
		/// Overload that takes an AggregateFilter, such as the one ApplyFilter returns, and posts
		/// it to "contacts/aggregates". The AggregateParams overload below posts to "aggregates"
		/// instead.
		/// </summary>
		public async Task<Dictionary<string, BucketData>> GetAggregates(AggregateFilter aggregateParams)
		{
			string requestUri = _apiUrl + "contacts/aggregates";
            var jSonData = JsonConvert.SerializeObject(aggregateParams);
            return await _apiService.PostAsync<Dictionary<string, BucketData>>(requestUri, jSonData);
		}

		public async Task<CustomTypes> GetContactFilterAggregates()
		{
            string requestUri = _apiUrl + "customtypes";
            return await _apiService.GetAsync<CustomTypes>(requestUri);
        }

        public async Task<CrmContacts> GetContactDetails(string id)
		{
			string requestUri = _apiUrl + "contacts/detail/" + id ;
            return await _apiService.GetAsync<CrmContacts>(requestUri);
        }

        public async Task<Dictionary<string, BucketData>> GetAggregates(AggregateParams aggregateParams)
        {
            string requestUri = _apiUrl + "aggregates";
            var jSonData = JsonConvert.SerializeObject(aggregateParams);
			return await _apiService.PostAsync<Dictionary<string, BucketData>>(requestUri, jSonData);
        }

		public async Task<DataRequest<ActFeed>> GetActivityFeed(ContactActivityParams activityParams)
		{
            // Every field of activityParams is concatenated into the query as is. With
            // GetContactActFeedFilter(2, "15"), for example, the query carries page=2, dir=desc,
            // entityId=15 and entityType=Contacts.
            string requestUri = _apiUrl + "activityfeed?sort=" + activityParams.sort + "&dir=" + activityParams.sortOrder + "&sort=&page=" + activityParams.page
		        + "&pageSize=" + activityParams.pageSize + "&group=" + activityParams.group + "&filter=" + activityParams.filter + "&entityId=" + activityParams.entityId + "&entityType=" + activityParams.entityType;

            return await _apiService.GetAsync<DataRequest<ActFeed>>(requestUri);
        }

		/// <summary>
		/// isFav only picks the path suffix: true gives ".../like" and false gives ".../unlike".
		/// Both send a PUT with an empty JSON object as the body.
		/// </summary>
		public async Task<CrmContacts> SetFav_Unfavourite(string contactId, bool isFav)
		{
			string requestUri = _apiUrl + "contacts/" + contactId;
			if (isFav)
			{
				requestUri += "/like";
			}
			else
			{
				requestUri += "/unlike";
			}

            return await _apiService.PutAsync<CrmContacts>(requestUri, "{}");
		}

        /// <summary>
        /// Awaits the delete and returns nothing, so any result the server sends is not surfaced to
        /// the caller.
        /// </summary>
        public async Task DeleteContact(string contactId)
        {
            var requestUri = _apiUrl + $"contacts/{contactId}";
            await this._apiService.DeleteAsync(requestUri);
        }

		public async Task<AgencyVM> ConnectContact(CrmConnect connectDetails)
		{
			string requestUri = "agency/connectto";
            var jSonData = JsonConvert.SerializeObject(connectDetails);
            return await _apiService.PutAsync<AgencyVM>(requestUri, jSonData);
        }

		/// <summary>
		/// The email is run through StringFormatters.UpdateEmail before it is placed in the query
		/// string.
		/// </summary>
		public async Task<LookupVM> GetContactStatus(string email)
		{
            var oEmail = StringFormatters.UpdateEmail(email);
			string requestUri = "agency/contactstatus?email=" + oEmail;
            return await _apiService.GetAsync<LookupVM>(requestUri);
        }

        /// <summary>
        /// The contact id is sent as the entityId query parameter. The attachment and an empty
        /// string go to UploadPostAsync.
        /// </summary>
        public async Task<FileUploadAttribute> UploadDocument(string contactId, AttachmentVM documents)
        {
            string pageUrl = _apiUrl + "contacts/attachment?entityId=" + contactId;
			return await _apiService.UploadPostAsync<FileUploadAttribute>(pageUrl, documents, string.Empty);
        }


		public async Task<byte[]> DownloadAttachmentViaUrl(string id)
		{
			var url = _apiUrl + "contacts/attachment/download/" + id;
            return await _apiService.DownloadViaUrl(url);
		}


        public async Task<CrmNote> CreateNote(CrmNote crmNote)
        {
            string pageUrl = _apiUrl + "contacts/note";
			return await _apiService.PostAsync<CrmNote>(pageUrl, JsonConvert.SerializeObject(crmNote));
        }


        public async Task<CrmTodo> CreateTodo(CrmTodo crmTodo)
        {
            string pageUrl = _apiUrl + "contacts/todo";
			return await _apiService.PostAsync<CrmTodo>(pageUrl, JsonConvert.SerializeObject(crmTodo));
        }

		/// <summary>
		/// Same query-building pattern as GetActivityFeed. GetSubmissionParams supplies crmKeys,
		/// with the sort, direction, contact and paging values.
		/// </summary>
		public async Task<DataRequest<CrmSubmission>> GetSubmissionList(CrmKeys crmKeys)
		{
			string requestUri = _apiUrl + "share/submissions?sort=" + crmKeys.sort + "&dir=" + crmKeys.dir + "&orgId=" + crmKeys.orgId + "&contactId=" + crmKeys.contactId + "&sort=&page=" + crmKeys.page +
                "&pageSize=" + crmKeys.pageSize + "&group=" + crmKeys.group + "&filter=" + crmKeys.filter;
			
            return await _apiService.GetAsync<DataRequest<CrmSubmission>>(requestUri);
		}


		/// <summary>
		/// Both ids go in the query string of a DELETE, and the response is read as a
		/// FileUploadAttribute.
		/// </summary>
		public async Task<FileUploadAttribute> DeleteAttachment(string contactId, string docId)
		{
            string pageUrl = _apiUrl + "contacts/attachment/delete?entityId=" + contactId + "&docId=" + docId;
            return await _apiService.DeleteAsync<FileUploadAttribute>(pageUrl);
        }


		/// <summary>
		/// The dictionary built by GetOrgContactListParams is passed straight to PostAsync, without
		/// the pair-list conversion used by GetContactsByFilter.
		/// </summary>
		public async Task<DataRequest<CrmContacts>> GetOrgContactList(Dictionary<string, string> listParams)
		{
			string requestUri = _apiUrl + "contacts/organisation";
            return await _apiService.PostAsync<DataRequest<CrmContacts>>(requestUri, listParams);
		}

		/// <summary>
		/// The serialized parameters are posted, and the bool the server returns is passed back to
		/// the caller.
		/// </summary>
		public async Task<bool> SendSms(SendSmsParams sendSmsParams)
		{
            string pageUrl = _apiUrl + "message/sms";
            var smsRequestData = JsonConvert.SerializeObject(sendSmsParams);
            return await _apiService.PostAsync<bool>(pageUrl, smsRequestData);
		}


		public async Task<List<LookupVM>> GetSmsTemplates()
		{
            string requestUri = _apiUrl + "smstemplates";
			return await _apiService.GetAsync<List<LookupVM>>(requestUri);
        }


		/// <summary>
		/// Fetches one SMS template by id. GetSmsTemplates supplies the lookup list the id comes
		/// from.
		/// </summary>
		public async Task<EmailSmsTemplate> GetSmsTemplateDetails(string templateId)
		{
            string requestUri = _apiUrl + "smstemplates/" + templateId;
			return await _apiService.GetAsync<EmailSmsTemplate>(requestUri);
        }

		public async Task<List<LookupVM>> GetEmailTemplates()
		{
            string requestUri = _apiUrl + "emailtemplates";
			return await _apiService.GetAsync<List<LookupVM>>(requestUri);
		}


		public async Task<EmailSmsTemplate> GetEmailTemplateDetails(string templateId)
		{
			string requestUri = _apiUrl + "emailtemplates/" + templateId ;
			return await _apiService.GetAsync<EmailSmsTemplate>(requestUri);
		}


		public async Task<bool> SendEmail(SendEmailParams sendEmailParams)
		{
            string pageUrl = _apiUrl + "message/email";
            var emailRequestData = JsonConvert.SerializeObject(sendEmailParams);
            return await _apiService.PostAsync<bool>(pageUrl, emailRequestData);
        }


        /// <summary>
        /// Both the contact id and the rating value are path segments. For example, contact "15"
        /// with rating 4 is sent to "crm/contacts/15/rating/4" with an empty body, and the int in
        /// the response is returned.
        /// </summary>
        public async Task<int> AddRating(string contactId, int rating)
        {
            string pageUrl = _apiUrl + "contacts/" + contactId + "/rating/" + rating;
			return await _apiService.PutAsync<int>(pageUrl, string.Empty);
        }

        public async Task<bool> CheckMyContact(string contactId)
		{
            string requestUri = _apiUrl + "contacts/mycontact/" + contactId;
            return  await _apiService.GetAsync<bool>(requestUri);
        }

		/// <summary>
		/// Converted to a list of pairs for the same reason as in GetContactsByFilter.
		/// GetTaskListParams builds the expected dictionary.
		/// </summary>
		public async Task<DataRequest<CrmTodo>> GetTodoes(Dictionary<string, string> todoesParams)
		{
			string requestUri = _apiUrl + "contacts/todoes";
            var keyValues = todoesParams.ToList();
			return await _apiService.PostAsync<DataRequest<CrmTodo>>(requestUri, keyValues);
        }

		public async Task<CrmTodo> CompleteTask(string taskId)
		{
            string requestUri = _apiUrl + "contacts/complete/?toDoId=" + taskId;
            return await _apiService.PutAsync<CrmTodo>(requestUri, "{}");
        }

        /// <summary>
        /// Shares its path with GetTaskDetails. Only the HTTP verb differs: DELETE here, GET there.
        /// </summary>
        public async Task DeleteTask(string taskId)
		{
            string requestUri = _apiUrl + "contacts/todo/" + taskId;
            await _apiService.DeleteAsync(requestUri);
        }

		public async Task<CrmTodo> GetTaskDetails(string taskId)
		{
            string requestUri = _apiUrl + "contacts/todo/" + taskId;
			return await _apiService.GetAsync<CrmTodo>(requestUri);
        }

		public async Task<CrmTodo> UpdateTodo(CrmTodo crmTodo)
		{
            string requestUri = _apiUrl + "contacts/todo";
			return await _apiService.PutAsync<CrmTodo>(requestUri, JsonConvert.SerializeObject(crmTodo));
        }

        public async Task<int> GetAggregatedOrgCount()
        {
            string requestUri = _apiUrl + "contacts/organisation/count";
            return await _apiService.GetAsync<int>(requestUri);
        }

		/// <summary>
		/// Builds the form keys for GetContactsByFilter. Sort is "&lt;field&gt;-&lt;direction&gt;"
		/// taken from the two sort preferences, and the page size comes from
		/// Constants.PAZE_SIZE_20. Filter groups then follow in "f[i][L]" and "f[i][F][j][P|O|V]"
		/// form: L holds a group's logic, and P, O and V hold the property, operator and value of
		/// condition j.
		/// </summary>
		public Dictionary<string, string> GetContactFilter(int pageStart, string searchTerm)
		{
			Dictionary<string, string> searchKeys = new Dictionary<string, string>
			{
				{ ListFilterKeys.Sort, XamEssentialsPreference.SortByContactList + "-" + XamEssentialsPreference.SortByAlphaContactList },
				{ ListFilterKeys.Page, Convert.ToString(pageStart) },
                { ListFilterKeys.PageSize, Constants.PAZE_SIZE_20.ToString() },
				{ ListFilterKeys.Group, string.Empty },
                { ListFilterKeys.Filter, JsonConvert.SerializeObject(new DataSourceRequest()) },
                { ListFilterKeys.Query, searchTerm },
			};

            // The stored filter groups are copied first, and group i keeps its index. Missing,
            // blank or null-deserializing JSON adds no groups.
            var dataJosn = XamEssentialsPreference.ContactsAggregateJson;
			// filterIndex is the next free group index. After the loop it equals the stored group
			// count. For example, two stored groups fill f[0] and f[1], and the tab group below
			// becomes f[2]. Every group key is therefore unique, which Dictionary.Add requires.
			int filterIndex = 0;
			if (!string.IsNullOrWhiteSpace(dataJosn))
			{
                var data = JsonConvert.DeserializeObject<AggregateFilter>(dataJosn);
                if (data != null)
                {
                    var filters = data.Filters;
                    if (filters?.Count > 0)
                    {
                        for (int i = 0; i < filters.Count; ++i)
                        {
                            var filterVm = filters[i];
                            searchKeys.Add("f[" + i + "][L]", filterVm.Logic);

                            int filtersCount = filterVm.Filters.Count;
                            for (int j = 0; j < filtersCount; ++j)
                            {
                                var filterPOVVM = filterVm.Filters[j];
                                searchKeys.Add("f[" + i + "][F][" + j + "][P]", filterPOVVM.Property);
                                searchKeys.Add("f[" + i + "][F][" + j + "][O]", filterPOVVM.Operator);
                                searchKeys.Add("f[" + i + "][F][" + j + "][V]", filterPOVVM.Value);
                            }

                            filterIndex = i + 1;
                        }
                    }
                }
			}

            // "fav" adds a group matching Likes.UserId to the current user, and "my" adds one
            // matching CreatedBy. "all" or any other tab value adds nothing and leaves filterIndex
            // unchanged.
            switch (XamEssentialsPreference.SelectedContactTab)
			{
				case "fav":
					searchKeys.Add("f[" + filterIndex + "][L]", "or");
					searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][P]", "Likes.UserId");
					searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][O]", "equals");
					searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
					filterIndex++;
					break;
                case "my":
                    searchKeys.Add("f[" + filterIndex + "][L]", "or");
                    searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][P]", "CreatedBy");
                    searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][O]", "equals");
                    searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
					filterIndex++;
					break;
				case "all":
					break;
			}

			// Any value other than "All" adds an IsContact group at the next free index.
			// "Organization" maps to "false", and every other value maps to "true". This is the
			// last group added, so filterIndex is not advanced.
			var contactType = XamEssentialsPreference.ContactListFilterRadioBtn;
            if (contactType != "All")
            {
                searchKeys.Add("f[" + filterIndex + "][L]", "or");
                searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][P]", "IsContact");
                searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][O]", "equals");
                if (contactType.Equals("Organization")) { searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][V]", "false"); }
                else { searchKeys.Add("f[" + filterIndex + "][F][" + 0 + "][V]", "true"); }
            }

            return searchKeys;
		}

		/// <summary>
		/// Builds the aggregate filter from the current preferences and persists it to
		/// ContactsAggregateJson before returning it. Later calls to GetContactFilter and
		/// ShowHideResetBtn work from that stored copy.
		/// </summary>
		public AggregateFilter ApplyFilter()
		{
            var filterData = new AggregateFilter
            {
                Aggregates = AggregateFilter.GetAggregateContactList(),
                Query = string.Empty,
                Filters = GetFilterList(),
                Nested = AggregateFilter.GetNestedFilter()
            };

            XamEssentialsPreference.ContactsAggregateJson = JsonConvert.SerializeObject(filterData);

            return filterData;
		}

		/// <summary>
		/// Builds groups in the opposite order to GetContactFilter: contact type first, then tab.
		/// Here "Person" maps to "true" and any other non-"All" value maps to "false". For example,
		/// type "Person" with tab "fav" gives two "or" groups: IsContact equals true, then
		/// Likes.UserId equals the current user id.
		/// </summary>
		private List<FilterVM> GetFilterList()
		{
            List<FilterVM> filters = new List<FilterVM>();

			var contactType = XamEssentialsPreference.ContactListFilterRadioBtn;
            if (contactType != "All")
            {
                FilterVM parentFilter = new FilterVM();
                List<FilterPOV_VM> filterPOVVMS = new List<FilterPOV_VM>();

                parentFilter.Logic = "or";
                var exp = new FilterPOV_VM()
                {
                    Property = "IsContact",
                    Operator = "equals",
                    Value = contactType.Equals("Person") ? "true" : "false"
                };

                filterPOVVMS.Add(exp);
                parentFilter.Filters = filterPOVVMS;
                filters.Add(parentFilter);
            }

			switch (XamEssentialsPreference.SelectedContactTab)
			{
				case "fav":
                    FilterVM parentFilter1 = new FilterVM();
                    FilterPOV_VM filterPOVVM1 = new FilterPOV_VM();
                    List<FilterPOV_VM> filterPOVVMList1 = new List<FilterPOV_VM>();

                    parentFilter1.Logic = "or";
                    filterPOVVM1.Property = "Likes.UserId";
                    filterPOVVM1.Operator = "equals";
                    filterPOVVM1.Value = UserData.GetCurrentUserId().ToString();

                    filterPOVVMList1.Add(filterPOVVM1);
                    parentFilter1.Filters = filterPOVVMList1;
                    filters.Add(parentFilter1);
					break;
                case "my":
					FilterVM parentFilter = new FilterVM();
					FilterPOV_VM filterPOVVM = new FilterPOV_VM();
					List<FilterPOV_VM> filterPOVVMList = new List<FilterPOV_VM>();

					parentFilter.Logic = "or";
					filterPOVVM.Property = "CreatedBy";
					filterPOVVM.Operator = "equals";
                    filterPOVVM.Value = UserData.GetCurrentUserId().ToString();

					filterPOVVMList.Add(filterPOVVM);
					parentFilter.Filters = filterPOVVMList;
					filters.Add(parentFilter);
					break;
			}

            return filters;
		}

		/// <summary>
		/// Returns true only when the stored filter JSON deserializes and contains at least one
		/// condition on "Attributes.Value" or "Tags.Name". The IsContact, Likes.UserId and
		/// CreatedBy groups from GetFilterList alone leave it false.
		/// </summary>
		public bool ShowHideResetBtn()
		{
			bool isResetBtnVisible = false;
			var dataJosn = XamEssentialsPreference.ContactsAggregateJson;
			if (!string.IsNullOrWhiteSpace(dataJosn))
			{
				var aggregateFilter = JsonConvert.DeserializeObject<AggregateFilter>(dataJosn);
                if (aggregateFilter != null)
				{
                    // Keeps the condition lists of groups that have a matching condition and
                    // flattens them. Any resulting element means a reset is available.
                    var res = aggregateFilter.Filters.Select(r => r.Filters).Where(p => p.Any(s => s.Property == "Attributes.Value" || s.Property == "Tags.Name"))
                                                 .SelectMany(p => p);
					if (res.ToList().Count > 0)
                    {
                        isResetBtnVisible = true;
                    }
					else
					{
                        isResetBtnVisible = false;
					}
				}
                else
                {
                    isResetBtnVisible = false;
                }
			}
			else
			{
                isResetBtnVisible = false;
			}

			return isResetBtnVisible;
		}

		/// <summary>
		/// Activity feed request for one contact, newest first by CreatedAt. entityType is the enum
		/// member name, "Contacts".
		/// </summary>
		public ContactActivityParams GetContactActFeedFilter(int page, string contactId)
		{
            ContactActivityParams activityParams = new ContactActivityParams()
            {
                sort = "CreatedAt",
                page = page,
                pageSize = Constants.PAZE_SIZE,
                filter = string.Empty,
                group = string.Empty,
                entityId = contactId,
                entityType = BelrelixEntityType.Contacts.ToString(),
                sortOrder = "desc"
            };

			return activityParams;
		}

		/// <summary>
		/// Adds the current user id to the contact id and email. The result is meant for
		/// ConnectContact.
		/// </summary>
		public CrmConnect GetConnectContactParams(string contactId, string email)
		{
			CrmConnect connectContact = new CrmConnect
			{
				ContactId = contactId,
				Email = email,
				CurrentUserIs = UserData.GetCurrentUserId(),
			};

			return connectContact;
		}

		/// <summary>
		/// Submission list for one contact, newest first by CreatedAt, with no organisation
		/// restriction.
		/// </summary>
		public CrmKeys GetSubmissionParams(int page, string contactId)
		{
			CrmKeys crmKeys = new CrmKeys
			{
				sort = "CreatedAt",
				dir = "desc",
				orgId = string.Empty,
                contactId = contactId,
				page = page,
                pageSize = Constants.PAZE_SIZE,
				filter = string.Empty,
				group = string.Empty

			};

			return crmKeys;
		}

		/// <summary>
		/// Lists an organisation's contacts through a single "or" group requiring Organisation.Id
		/// eq the given id. The same id is also sent as the query text, and the list key comes from
		/// the selected jobs filter preference.
		/// </summary>
		public Dictionary<string, string> GetOrgContactListParams(int pageStart, string contactId)
		{
			Dictionary<string, string> aggregateParams = new Dictionary<string, string>();
			aggregateParams.Add(ListFilterKeys.Sort, string.Empty);
			aggregateParams.Add(ListFilterKeys.Page, Convert.ToString(pageStart));
            aggregateParams.Add(ListFilterKeys.PageSize, Constants.PAZE_SIZE);
			aggregateParams.Add(ListFilterKeys.Group, string.Empty);
			aggregateParams.Add(ListFilterKeys.Filter, JsonConvert.SerializeObject(new DataSourceRequest()));
            aggregateParams.Add(ListFilterKeys.List, XamEssentialsPreference.SelectedJobsFilterRadioBtn);
			aggregateParams.Add(ListFilterKeys.Query, contactId);
			aggregateParams.Add("f[0][L]", "or");
			aggregateParams.Add("f[0][F][0][P]", "Organisation.Id");
			aggregateParams.Add("f[0][F][0][O]", "eq");
			aggregateParams.Add("f[0][F][0][V]", contactId);

			return aggregateParams;
		}

		/// <summary>
		/// Unlike the contact filters, this uses one "and" group with three conditions: the tenant
		/// time zone, the entity id, and filterBy. bool.ToString yields "True" or "False" for
		/// filterBy. Results sort by Id descending.
		/// </summary>
		public Dictionary<string, string> GetTaskListParams(int page, string contactId, bool filterBy)
		{
			Dictionary<string, string> todoesParams = new Dictionary<string, string>();
			todoesParams.Add(ListFilterKeys.Sort, "Id-desc");
			todoesParams.Add(ListFilterKeys.Page, Convert.ToString(page));
            todoesParams.Add(ListFilterKeys.PageSize, Constants.PAZE_SIZE);
			todoesParams.Add(ListFilterKeys.Group, string.Empty);
			todoesParams.Add(ListFilterKeys.Filter, JsonConvert.SerializeObject(new DataSourceRequest()));

            todoesParams.Add("f[0][L]", "and");

			todoesParams.Add("f[0][F][0][P]", "TenantTimeZone");
			todoesParams.Add("f[0][F][0][O]", "equals");
			todoesParams.Add("f[0][F][0][V]", UserData.TenantTimeZone());

			todoesParams.Add("f[0][F][1][P]", "entityId");
			todoesParams.Add("f[0][F][1][O]", "equals");
			todoesParams.Add("f[0][F][1][V]", contactId);

            todoesParams.Add("f[0][F][2][P]", "filterBy");
            todoesParams.Add("f[0][F][2][O]", "equals");
            todoesParams.Add("f[0][F][2][V]", filterBy.ToString());

			return todoesParams;
		}
    }
}
