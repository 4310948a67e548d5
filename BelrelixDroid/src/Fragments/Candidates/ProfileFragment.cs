/*
 * Shows one candidate's profile in an Android support fragment. It fills contact rows, social
 * icons, owner, referral, GDPR status, tag and skill chips, and a RecyclerView whose sections live
 * in one flat list of Profile rows, each a header row followed by item rows. OnCreateView reads
 * the candidate JSON from Arguments and builds the summary, education and work sections at once.
 * Unless the candidate is GDPR-wiped, a background task then fetches tags, questionnaires, video
 * screening and attachments in that order. The last step appends the remaining sections and
 * rebinds the adapter, and attachment rows open a bottom sheet of file actions.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using System;
using System.Collections.Generic;
using System.Linq;
using Belrelix.Models.Candidate;
using Belrelix.Droid.Adapters.Candidates;
using Apmem;
using Belrelix.Services;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Models.Common;
using Java.IO;
using Android.Content;
using Belrelix.Droid.Activities.Others;
using Belrelix.Droid.Utility;
using Belrelix.Utility;
using Android.Graphics;
using Belrelix.Helpers;
using System.Threading;
using System.Threading.Tasks;
using Belrelix.Droid.Activities.Candidates;
using Newtonsoft.Json;
using Belrelix.Entities;

namespace Belrelix.Droid.Fragments.Candidates
{
    /// <summary>
    /// Implementing AdapterProfile.OnItemClickListener routes row taps back to OnItemClick. Each
    /// time an AdapterProfile is created, this fragment is registered on it again through
    /// SetItemClickListner.
    /// </summary>
    public class ProfileFragment : Android.Support.V4.App.Fragment,AdapterProfile.OnItemClickListener
    {
        /// <summary>
        /// Read from the "CandiadteId" argument. The background loads in OnCreateView run only when
        /// it is above zero, and SetAsResume sends it together with the chosen document id.
        /// </summary>
        private int candidateId;
        /// <summary>
        /// Starts at 0 and is only overwritten when CandidateDetails.OwnerId is not null. Only a
        /// value above 0 can make the owner row visible.
        /// </summary>
        private int OwnerId;
        /// <summary>
        /// Raw JSON from the "CandidateDetails" argument. An empty or missing value skips both the
        /// profile fill and the background loads, leaving the inflated layout as it is.
        /// </summary>
        private String strCandidateDetails;
        private string candidateAddress;
        /// <summary>
        /// Deserialized candidate. It feeds LoadCandidateProfile, the section loaders run from
        /// GetAttachments, and the CanEdit permission checks before delete and set-as-resume.
        /// </summary>
        private CandidateDetails _candidateDetails;
        private LinearLayout linMobile, linAddress, linEmail, linSocialLinks, linSource, linCandidateOwner, linCandidateTags, linSkills, linGDPRStatus,linReferredBy;
        private TextView tvMobile, tvTitleMobile, tvAddress, tvTitleAddress, tvEmail,tvTitleEmail, tvSource, tvTitleSource, tvOwner, tvGdpr ,tvReferralName,tvRefer;
        private ImageView ivPhone, ivEmail, ivAddress, ivSocial, ivFacebook, ivTwitter, ivLinkedIn, ivSource, ivCandOwner, ivTag,ivGdpr,ivReferredBy;
        private RecyclerView rvProfile;
        private RecyclerView.LayoutManager mLayoutManager;
        /// <summary>
        /// Set from the GetTags response and handed to LoadTags on the UI thread.
        /// </summary>
        private List<Tags> lstTags;
        private List<CandidateReferences> lstReferences;
        private List<CandidateWorkExperience> lstWorkExperience;
        private List<Qualification> lstQualification;
        private List<FileAttribute> lstAttachments;
        /// <summary>
        /// Custom attributes grouped by a string key. Each key becomes one header row in
        /// LoadCustomAttributes, followed by that group's attributes.
        /// </summary>
        private Dictionary<string, List<CustomAttributeDisplayVM>> lstAttributes;
        private List<CustomAttributeDisplayVM> lstRequiredAttributes;
        private List<Languages> lstLanguages;
        private List<SkillVM> lstSkills;
        private AdapterProfile adapterProfile;
        /// <summary>
        /// Rows behind the RecyclerView. Header rows carry viewType TYPE_HEADER and item rows are
        /// told apart by itemType. The list is recreated empty in every OnCreateView and only
        /// appended to afterwards, so the order of appends is the order on screen: summary,
        /// education, work, attachments, references, custom attributes, questionnaires, video
        /// screening, languages.
        /// </summary>
        private List<Profile> lstProfile;
        /// <summary>
        /// A new source is made on each view creation. Its token is passed to every Task.Run here
        /// and checked before and after every service await.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;
        private DocumentService _documentService;
        /// <summary>
        /// Bytes of the most recent download. It is reset to null on each view creation and
        /// overwritten by each successful download.
        /// </summary>
        private Byte[] arrAttachment;
        private Apmem.FlowLayout flowLayoutTags,flowSkills;
        /// <summary>
        /// Bottom-sheet views, reassigned each time DialogAttachmentActions inflates a new sheet.
        /// </summary>
        private LinearLayout lin_bottom_sheet_ViewAttachment, lin_bottom_sheet_DownloadAttachment, lin_bottom_sheet_SetAsResume, lin_bottom_sheet_Delete;
        private ImageView ivView, ivDownload, ivResume, ivDelete;
        /// <summary>
        /// dialog holds the latest confirmation built by CustomDialog, which its negative button
        /// dismisses. progressDialog is the spinner ViewAttachmentONClick shows and
        /// DownloadAttachmentInternalStorage dismisses on every path it takes.
        /// </summary>
        private AlertDialog dialog, progressDialog;
        private CandidateService _candidateService;
        /// <summary>
        /// Filled by GetCandidateVideoScreeningList and GetCandidateQuestionnaire before
        /// GetAttachments reads them. OnCreateView sets both to empty lists first, so a failed
        /// fetch leaves an empty list and adds no section.
        /// </summary>
        private List<Questinnaire> videoQuestionnaireList, QuestionnareList;
        /// <summary>
        /// Shared by every click that starts another activity; each click builds a new Intent into
        /// it before StartActivity.
        /// </summary>
        Android.Content.Intent intent;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Both services are taken from their Instance properties once, before any view exists.
            // Every network method below goes through these fields.
            _documentService = DocumentService.Instance;
            _candidateService = CandidateService.Instance;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_candidate_profile, container, false);

            // InitViews must come first because SetIcons, ClickListeners and
            // SetRecyclerviewLayoutManager all use the view fields it binds.
            InitViews(view);
            SetIcons();
            ClickListeners();
            SetRecyclerviewLayoutManager();
            // A fresh token source per view creation means a detach and attach from
            // RefreshFragment starts its loads with a new token.
            cts = new CancellationTokenSource();
            ct = cts.Token;
            arrAttachment = null;
            // Resetting these lists makes a refresh rebuild every section from scratch instead of
            // appending duplicates to the old rows.
            lstProfile = new List<Profile>();
            videoQuestionnaireList = new List<Questinnaire>();
            QuestionnareList = new List<Questinnaire>();

            if (Arguments != null)
            {
                // The key must match the caller's spelling exactly. Bundle.GetInt returns 0 for a
                // missing key, which then skips the background loads.
                candidateId = Arguments.GetInt("CandiadteId");
                strCandidateDetails = Arguments.GetString("CandidateDetails");
                if (!string.IsNullOrEmpty(strCandidateDetails))
                {
                    _candidateDetails = JsonConvert.DeserializeObject<CandidateDetails>(strCandidateDetails);
                    // This runs on the UI thread before any background work. The summary,
                    // education and work rows are therefore already in lstProfile when
                    // GetAttachments appends its rows after them.
                    LoadCandidateProfile(_candidateDetails);

                    // For a wiped candidate, only the synchronous fill runs. No tags,
                    // questionnaires, video screening, attachments, references, custom attributes
                    // or languages are fetched or shown.
                    if (!_candidateDetails.GDPRWiped)
                    {
                        // The awaits run one after another on a pool thread. The order matters:
                        // GetAttachments reads QuestionnareList and videoQuestionnaireList, which
                        // the two calls before it fill.
                        Task.Run(async () =>
                        {
                            try
                            {
                                if (candidateId > 0)
                                {
                                    await GetTags(candidateId);
                                    await GetCandidateQuestionnaire(candidateId);
                                    await GetCandidateVideoScreeningList(candidateId);
                                    // Kept last because its UI-thread step is the one that adds
                                    // the later sections and rebinds the adapter. If it returns
                                    // early (host unreachable) or throws, those sections are not
                                    // shown.
                                    await GetAttachments(candidateId);
                                }
                            }
                            catch (OperationCanceledException e)
                            {
                                // Each called method catches all exceptions inside its own try.
                                // These handlers therefore only see what escapes those blocks,
                                // such as a failure in the reachability check.
                                MyLog.LogError("Candidate attachments and tags Load cancelled " + e.Message);
                            }
                            catch (System.Exception e)
                            {
                                MyLog.LogError(e.Message);
                            }
                        }, ct);
                    }
                }
            }
            return view;
        }
        /// <summary>
        /// Binds every view field from the inflated fragment_candidate_profile layout. Lookups by
        /// id return null when the layout has no such id, and a later step that uses the field
        /// would then fail.
        /// </summary>
        private void InitViews(View view)
        {
            linMobile = view.FindViewById<LinearLayout>(Resource.Id.lin_call);
            linAddress = view.FindViewById<LinearLayout>(Resource.Id.lin_address);
            linEmail = view.FindViewById<LinearLayout>(Resource.Id.lin_email);
            linSocialLinks = view.FindViewById<LinearLayout>(Resource.Id.lin_socialLinks);
            linSource = view.FindViewById<LinearLayout>(Resource.Id.lin_source);
            linCandidateOwner = view.FindViewById<LinearLayout>(Resource.Id.lin_candidateOwner);
            linCandidateTags = view.FindViewById<LinearLayout>(Resource.Id.lin_tags);
            linSkills = view.FindViewById<LinearLayout>(Resource.Id.lin_skills);
            linGDPRStatus = view.FindViewById<LinearLayout>(Resource.Id.lin_gdprStatus);
            linReferredBy = view.FindViewById<LinearLayout>(Resource.Id.lin_referredBy);

            tvMobile = view.FindViewById<TextView>(Resource.Id.tv_phone);
            tvTitleMobile = view.FindViewById<TextView>(Resource.Id.tv_titlePhn);
            tvAddress = view.FindViewById<TextView>(Resource.Id.tv_address);
            tvTitleAddress = view.FindViewById<TextView>(Resource.Id.tv_titleAddress);
            tvEmail = view.FindViewById<TextView>(Resource.Id.tv_email);
            tvSource = view.FindViewById<TextView>(Resource.Id.tv_source);
            tvOwner = view.FindViewById<TextView>(Resource.Id.tv_owner);
            tvGdpr= view.FindViewById<TextView>(Resource.Id.tv_gdpr);
            tvReferralName = view.FindViewById<TextView>(Resource.Id.tv_referralName);
            tvRefer = view.FindViewById<TextView>(Resource.Id.tv_refer);
            tvTitleEmail = view.FindViewById<TextView>(Resource.Id.tv_titleEmail);
            tvTitleSource = view.FindViewById<TextView>(Resource.Id.tv_titleSource);
            rvProfile = view.FindViewById<RecyclerView>(Resource.Id.rvProfile);
            ivPhone = view.FindViewById<ImageView>(Resource.Id.iv_phone);
            ivEmail = view.FindViewById<ImageView>(Resource.Id.iv_mail);
            ivAddress = view.FindViewById<ImageView>(Resource.Id.iv_address);
            ivSocial = view.FindViewById<ImageView>(Resource.Id.iv_social);
            ivCandOwner = view.FindViewById<ImageView>(Resource.Id.iv_candidateOwner);
            ivTag = view.FindViewById<ImageView>(Resource.Id.iv_tags);
            ivGdpr = view.FindViewById<ImageView>(Resource.Id.iv_gdpr);
            ivReferredBy= view.FindViewById<ImageView>(Resource.Id.iv_referredBy);
            ivFacebook = view.FindViewById<ImageView>(Resource.Id.iv_facebook);
            ivTwitter = view.FindViewById<ImageView>(Resource.Id.iv_twitter);
            ivLinkedIn = view.FindViewById<ImageView>(Resource.Id.iv_linkedIn);
            ivSource = view.FindViewById<ImageView>(Resource.Id.iv_source);
            flowLayoutTags = view.FindViewById<Apmem.FlowLayout>(Resource.Id.flowTags);
            flowSkills = view.FindViewById<Apmem.FlowLayout>(Resource.Id.flowSkill);
        }
        /// <summary>
        /// Draws font glyphs into the image views. Contact, source, owner, tag and referral icons
        /// use IconColor at size 24, while the three social icons use their brand colours at size
        /// 32. The GDPR icon is drawn later in LoadCandidateProfile because its colour depends on
        /// the candidate.
        /// </summary>
        private void SetIcons()
        {
            FontIcons.SetIconForImageView(this.Activity, ivPhone, Resource.String.fa_phone, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivEmail, Resource.String.fa_envelope, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivAddress, Resource.String.fa_map_marker_alt, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivSocial, Resource.String.fa_map_marker_alt, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivSource, Resource.String.search_icon, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivCandOwner, Resource.String.fa_user, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivTag, Resource.String.fa_tag, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivReferredBy, Resource.String.fa_referral, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this.Activity, ivFacebook, Resource.String.fa_facebook, Resource.Color.FBBlue, BelrelixEntity.IconSizes.ICON_32);
            FontIcons.SetIconForImageView(this.Activity, ivLinkedIn, Resource.String.fa_linkedin, Resource.Color.LinkedInBlue, BelrelixEntity.IconSizes.ICON_32);
            FontIcons.SetIconForImageView(this.Activity, ivTwitter, Resource.String.fa_twitter, Resource.Color.TwitterBlue, BelrelixEntity.IconSizes.ICON_32);
        }
        private void ClickListeners()
        {
            // Only the phone row gets a tap handler. Email and address rows are display-only here.
            linMobile.Click += PhnNoOnClick;
        }
        private void SetRecyclerviewLayoutManager()
        {
            // A vertical LinearLayoutManager, so the flat lstProfile rows stack top to bottom in
            // list order.
            mLayoutManager = new LinearLayoutManager(this.Activity);
            rvProfile.SetLayoutManager(mLayoutManager);
        }
        private void PhnNoOnClick(object sender, EventArgs e)
        {
            // Dials whatever text tvMobile currently shows. The row is hidden when the phone is
            // empty or the candidate is wiped, so a visible row normally holds a number.
            string number = tvMobile.Text;
            Utility.MakePhnCall.CandidatePhoneDialer(this.Activity, number);
        }
        /// <summary>
        /// Fills the fixed views from the candidate and appends the summary, education and work
        /// rows to lstProfile. It then binds the adapter if any rows exist, and draws the skills. A
        /// null candidate changes nothing.
        /// </summary>
        private void LoadCandidateProfile(CandidateDetails candidateDetails)
        {
            if (candidateDetails != null)
            {
                var mobile = candidateDetails.Phone;
                var address = candidateDetails.Address;
                var candCity = candidateDetails.City;
                var state = candidateDetails.State;
                var country = candidateDetails.Country;
                var email = candidateDetails.Email;
                var source = candidateDetails.CandidateSource;
                if (candidateDetails.OwnerId != null)
                {
                    // OwnerId is nullable on the model, hence the null check before the cast.
                    OwnerId = (int)candidateDetails.OwnerId;
                }
                // CandidateAddress joins address, city, state and country into one string. An
                // empty result hides the address row below.
                candidateAddress = CandidateAddress.GetCandidateAddress(address,candCity, state, country);

                // Source is shown regardless of the wiped flag, unlike phone, address and email.
                if (string.IsNullOrEmpty(source))
                {
                    linSource.Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    linSource.Visibility = Android.Views.ViewStates.Visible;
                    tvSource.Text = source;
                }
                // Reads the wiped flag from the _candidateDetails field rather than the parameter.
                // The only caller passes that same object.
                if (!_candidateDetails.GDPRWiped)
                {
                    if (string.IsNullOrEmpty(mobile))
                    {
                        linMobile.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        linMobile.Visibility = Android.Views.ViewStates.Visible;
                        tvMobile.Text = mobile;
                    }
                    if (string.IsNullOrEmpty(candidateAddress))
                    {
                        linAddress.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        linAddress.Visibility = Android.Views.ViewStates.Visible;
                        tvAddress.Text = candidateAddress;
                    }
                    // Email is tested with IsNullOrWhiteSpace, so an address of only spaces also
                    // hides the row.
                    if (string.IsNullOrWhiteSpace(email))
                    {
                        linEmail.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        linEmail.Visibility = Android.Views.ViewStates.Visible;
                        tvEmail.Text = email;
                    }
                }
                else
                {
                    // A wiped candidate hides all three contact rows, whatever the fields still
                    // hold.
                    linMobile.Visibility = Android.Views.ViewStates.Gone;
                    linAddress.Visibility = Android.Views.ViewStates.Gone;
                    linEmail.Visibility = Android.Views.ViewStates.Gone;
                }
                // UserData resolves the owner's display name from the id. The row is shown only
                // when the id is above 0 and the name is non-blank.
                if (OwnerId > 0 && !string.IsNullOrWhiteSpace(UserData.CandidateOwner(OwnerId)))
                {
                    var owner = UserData.CandidateOwner(OwnerId);
                    if (!string.IsNullOrEmpty(owner))
                    {
                        linCandidateOwner.Visibility = Android.Views.ViewStates.Visible;
                        tvOwner.Text = owner;
                    }
                    else
                        linCandidateOwner.Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    linCandidateOwner.Visibility = Android.Views.ViewStates.Gone;
                }

                // The referral row needs both the referral portal setting enabled and a non-blank
                // ReferralFullName.
                if (UserData.EnableReferalPortal() && !string.IsNullOrWhiteSpace(candidateDetails.ReferralFullName))
                {
                    linReferredBy.Visibility = ViewStates.Visible;
                    tvReferralName.Text = candidateDetails.ReferralFullName;
                }
                else
                {
                    linReferredBy.Visibility = ViewStates.Gone;
                }
                // GDPR row. It is hidden when GDPR is disabled, the consent status is blank, or
                // the candidate is wiped. Otherwise ShowStatus chooses between showing the consent
                // status and showing the expiry.
                if (UserData.EnabledGDPR())
                {
                    if (!string.IsNullOrWhiteSpace(candidateDetails.GDPRConsentStatus))
                    {
                        if (!candidateDetails.GDPRWiped)
                        {
                            linGDPRStatus.Visibility = ViewStates.Visible;
                            if (candidateDetails.ShowStatus)
                            {
                                // ShowWarning only changes the shield colour: aqua with the
                                // warning, IconColor without.
                                if (candidateDetails.ShowWarning)
                                {
                                    FontIcons.SetIconForImageView(Activity, ivGdpr, Resource.String.fa_gdprShield, Resource.Color.aqua, BelrelixEntity.IconSizes.ICON_24);
                                }
                                else
                                {
                                    FontIcons.SetIconForImageView(Activity, ivGdpr, Resource.String.fa_gdprShield, Resource.Color.IconColor, BelrelixEntity.IconSizes.ICON_24);
                                }
                                // Example: a GDPRConsentStatusValue of "3" shows the localized
                                // withdrawn text in burgundy. Any other value shows
                                // GDPRConsentStatus itself in green.
                                if (candidateDetails.GDPRConsentStatusValue.Equals("3"))
                                {
                                    tvGdpr.Text = GetString(Resource.String.withdrawn);
                                    tvGdpr.SetTextColor(CustomColor.GetColor(Activity, Resource.Color.burgundyRed));
                                }
                                else
                                {
                                    tvGdpr.Text = candidateDetails.GDPRConsentStatus;
                                    tvGdpr.SetTextColor(CustomColor.GetColor(Activity, Resource.Color.green));
                                }
                            }
                            else
                            {
                                // Example: with a non-blank expiry date, Expired false and
                                // ExpiringIn 12, the text becomes the expiresIn string, a space,
                                // then "12 days". The shield is aqua with ShowWarning and dark
                                // blue without.
                                if (!string.IsNullOrWhiteSpace(candidateDetails.GDPRExpiryDate) && !candidateDetails.Expired && !candidateDetails.ShowStatus)
                                {
                                    tvGdpr.Text = GetString(Resource.String.expiresIn) + " " + candidateDetails.ExpiringIn + " days";
                                    tvGdpr.SetTextColor(CustomColor.GetColor(Activity, Resource.Color.green));
                                    if (candidateDetails.ShowWarning)
                                    {
                                        FontIcons.SetIconForImageView(Activity, ivGdpr, Resource.String.fa_gdprShield, Resource.Color.aqua, BelrelixEntity.IconSizes.ICON_24);
                                    }
                                    else
                                    {
                                        FontIcons.SetIconForImageView(Activity, ivGdpr, Resource.String.fa_gdprShield, Resource.Color.darkBlue, BelrelixEntity.IconSizes.ICON_24);
                                    }
                                }
                                else if (!string.IsNullOrWhiteSpace(candidateDetails.GDPRExpiryDate) && candidateDetails.Expired && !candidateDetails.ShowStatus)
                                {
                                    // An expired consent shows "Expired on " plus the raw expiry
                                    // string, with an orange shield.
                                    tvGdpr.Text = "Expired on " + candidateDetails.GDPRExpiryDate;
                                    tvGdpr.SetTextColor(CustomColor.GetColor(Activity, Resource.Color.green));
                                    FontIcons.SetIconForImageView(Activity, ivGdpr, Resource.String.fa_gdprShield, Resource.Color.orange, BelrelixEntity.IconSizes.ICON_24);
                                }
                                else
                                {
                                    // Without ShowStatus and without an expiry date, there is
                                    // nothing to show, so the row is hidden.
                                    linGDPRStatus.Visibility = ViewStates.Gone;
                                }
                            }
                        }
                        else
                        {
                            linGDPRStatus.Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        linGDPRStatus.Visibility = ViewStates.Gone;
                    }
                   
                }
                else
                {
                    linGDPRStatus.Visibility = ViewStates.Gone;
                }
                var linkedInProfileLink = candidateDetails.LinkedInProfileLink;
                var fbProfileLink = candidateDetails.FbProfileLink;
                var twitterProfileLink = candidateDetails.TwitterProfileLink;
                if (!_candidateDetails.GDPRWiped)
                {
                    // The social row is shown when any one of the three links is present. Each
                    // icon's own visibility is set separately by the Load*Profile calls below.
                    if (!string.IsNullOrWhiteSpace(linkedInProfileLink) || !string.IsNullOrEmpty(fbProfileLink) || !string.IsNullOrWhiteSpace(twitterProfileLink))
                    {
                        linSocialLinks.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        linSocialLinks.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    linSocialLinks.Visibility = ViewStates.Gone;
                }
                
                // These run regardless of the wiped flag. For a wiped candidate the surrounding
                // social row is already hidden.
                LoadLinkedInProfile(linkedInProfileLink);
                LoadFacebookProfile(fbProfileLink);
                LoadTwitterProfile(twitterProfileLink);
                // Summary goes in before education and work, so it is the first section in the
                // list.
                LoadSummary(_candidateDetails);

                if (!_candidateDetails.GDPRWiped)
                {
                    //Educations
                    lstQualification = new List<Qualification>();
                    var qualifications = candidateDetails.Qualifications;
                    // For a null or empty list the `?.Count > 0` test is false, so neither a
                    // header nor any rows are added.
                    if (qualifications?.Count > 0)
                    {
                        // A header row carries only viewType and the section title. Item rows
                        // below set itemType instead.
                        Profile p = new Profile();
                        p.viewType = Constants.TYPE_HEADER;
                        p.Name = GetString(Resource.String.educations);
                        lstProfile.Add(p);
                        for (int i = 0; i < qualifications.Count; i++)
                        {
                            var qualification = qualifications[i];
                            var listItems = new Profile
                            {
                                Id = qualification.Id,
                                Name = qualification.Name,
                                InstituteName = qualification.InstituteName,
                                Edu_StartYear = qualification.Edu_StartYear,
                                Edu_EndYear = qualification.Edu_EndYear,
                                itemType = Constants.TYPE_EDU
                            };
                            lstProfile.Add(listItems);
                        }
                    }

                    //Work Experience
                    lstWorkExperience = new List<CandidateWorkExperience>();
                    var workExperience = candidateDetails.WorkExperiences;
                    if (workExperience?.Count > 0)
                    {
                        // Same header-then-items shape as education; each experience also carries
                        // its Role.
                        Profile p = new Profile();
                        p.viewType = Constants.TYPE_HEADER;
                        p.Name = GetString(Resource.String.employmentHistory);
                        lstProfile.Add(p);
                        for (int i = 0; i < workExperience.Count; i++)
                        {
                            var experience = workExperience[i];
                            var listItems = new Profile
                            {
                                Id = experience.Id,
                                Designation = experience.Designation,
                                EmployerName = experience.EmployerName,
                                Exp_StartYear = experience.Exp_StartYear,
                                Exp_EndYear = experience.Exp_EndYear,
                                Role = experience.Role,
                                itemType = Constants.TYPE_WK_EXP
                            };
                            lstProfile.Add(listItems);
                        }
                    }
                }
                // With no rows at all, no adapter is created here. For a non-wiped candidate,
                // GetAttachments later creates one anyway.
                if (lstProfile?.Count > 0)
                {
                    // A new adapter is built over lstProfile. Later appends need a
                    // NotifyDataSetChanged on this adapter, or a new adapter, before they appear.
                    adapterProfile = new AdapterProfile(this.Activity, lstProfile);
                    rvProfile.SetAdapter(adapterProfile);
                    adapterProfile.SetItemClickListner(this);
                }

                if (!_candidateDetails.GDPRWiped)
                {

                    //Skills
                    lstSkills = candidateDetails.Skills;
                    // Skills are only drawn for non-wiped candidates. For wiped ones the skills
                    // row keeps whatever visibility the layout gives it.
                    LoadSkills(lstSkills);
                }
            }
        }

        /// <summary>
        /// Adds one label per tag to the flow layout, or hides the tags row when the list is null
        /// or empty. Existing children are not removed, so the method is meant to run once per
        /// created view.
        /// </summary>
        private void LoadTags(List<Tags> lstTags)
        {
            if (lstTags?.Count > 0)
            {
                linCandidateTags.Visibility = ViewStates.Visible;
                foreach (var p in lstTags)
                {
                    FlowLayout.LayoutParams layoutParams = new FlowLayout.LayoutParams(FlowLayout.LayoutParams.WrapContent, FlowLayout.LayoutParams.WrapContent);
                    // These margins are raw pixels: FlowLayout.LayoutParams.SetMargins is not
                    // passed through dpToPx.
                    layoutParams.SetMargins(16, 16, 16, 0);
                    var textLabel = AppHelper.BuildLabel(Activity, p.Name);
                    flowLayoutTags.AddView(textLabel, layoutParams);
                }
            }
            else
            {
                linCandidateTags.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Builds one chip per skill: a bordered horizontal LinearLayout holding the skill name and
        /// its value inside a coloured circle. The row is hidden when nothing remains after
        /// filtering.
        /// </summary>
        private void LoadSkills(List<SkillVM> lstSkills)
        {
            if (lstSkills?.Count > 0)
            {
                // Skills with Value 0 are dropped before anything is drawn. Example: values 0, 2
                // and 5 give two chips.
                lstSkills = lstSkills.Where(p => p.Value != 0).ToList();
                if (lstSkills?.Count > 0)
                {
                    linSkills.Visibility = ViewStates.Visible;
                    foreach (var p in lstSkills)
                    {
                        LinearLayout llParent = new LinearLayout(Activity);
                        llParent.Orientation = Orientation.Horizontal;
                        llParent.SetBackgroundResource(Resource.Drawable.tag_border);
                        LinearLayout.LayoutParams llpParent =
                              new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent,
                                                        LinearLayout.LayoutParams.WrapContent);
                        // Chip margins are given in dp and converted, leaving 15 dp above and 20
                        // dp to the right of each chip.
                        llpParent.SetMargins((int)AppHelper.dpToPx(Activity, 0f),
                            (int)AppHelper.dpToPx(Activity, 15f),
                            (int)AppHelper.dpToPx(Activity, 20f), (int)AppHelper.dpToPx(Activity, 0f));
                        llParent.LayoutParameters = llpParent;


                        TextView tvSkill = new TextView(Activity);
                        tvSkill.Text = p.Skill;
                        tvSkill.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                        tvSkill.Gravity = GravityFlags.CenterVertical;
                        LinearLayout.LayoutParams lp =
                              new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent,
                                                        LinearLayout.LayoutParams.WrapContent);
                        lp.SetMargins((int)AppHelper.dpToPx(Activity, 0f), (int)AppHelper.dpToPx(Activity, 0f),
                            (int)AppHelper.dpToPx(Activity, 10f), (int)AppHelper.dpToPx(Activity, 0f));
                        tvSkill.LayoutParameters = lp;

                        TextView tvValue = new TextView(Activity);
                        tvValue.Text = p.Value.ToString();
                        tvValue.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
                        tvValue.SetBackgroundResource(Resource.Drawable.circle);
                        tvValue.Gravity = GravityFlags.Center;
                        tvValue.SetTextColor(CustomColor.GetColor(Activity, Resource.Color.White));
                        // Values 1 to 5 each pick their own colour. Any other value keeps the
                        // circle drawable's own colour. Example: Value 3 tints the circle with
                        // thirdSkillColor.
                        switch (p.Value)
                        {
                            case 1:
                                ShapeFormatter.SetBackgroundShapeColor(tvValue, (int)CustomColor.GetColor(Activity, Resource.Color.firstSkillColor));
                                break;
                            case 2:
                                ShapeFormatter.SetBackgroundShapeColor(tvValue, (int)CustomColor.GetColor(Activity, Resource.Color.secondSkillColor));
                                break;
                            case 3:
                                ShapeFormatter.SetBackgroundShapeColor(tvValue, (int)CustomColor.GetColor(Activity, Resource.Color.thirdSkillColor));
                                break;
                            case 4:
                                ShapeFormatter.SetBackgroundShapeColor(tvValue, (int)CustomColor.GetColor(Activity, Resource.Color.fourthSkillColor));
                                break;
                            case 5:
                                ShapeFormatter.SetBackgroundShapeColor(tvValue, (int)CustomColor.GetColor(Activity, Resource.Color.fifthSkillColor));
                                break;
                        }
                        llParent.AddView(tvSkill);
                        llParent.AddView(tvValue);

                        FlowLayout.LayoutParams layoutParams = new FlowLayout.LayoutParams(FlowLayout.LayoutParams.WrapContent, FlowLayout.LayoutParams.WrapContent);
                        layoutParams.SetMargins(16, 16, 16, 0);
                        // The chip is added to the flow layout with the same 16 px margins as
                        // tags, on top of its own dp margins.
                        flowSkills.AddView(llParent, layoutParams);
                    }
                }
                else
                {
                    linSkills.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                linSkills.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Shows the Twitter icon only for a non-blank link. The tap handler captures that link and
        /// opens WebviewActivity with it in the "SocialProfileLink" extra.
        /// </summary>
        private void LoadTwitterProfile(string twitterProfileLink)
        {
            if (!string.IsNullOrWhiteSpace(twitterProfileLink))
            {
                ivTwitter.Visibility = ViewStates.Visible;
                ivTwitter.Click += (a, b) =>
                {
                    intent = new Android.Content.Intent(this.Context, typeof(WebviewActivity));
                    intent.PutExtra("SocialProfileLink", twitterProfileLink);
                    StartActivity(intent);
                };
            }
            else
            {
                ivTwitter.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Same pattern as LoadTwitterProfile, but for the Facebook link and icon.
        /// </summary>
        private void LoadFacebookProfile(string fbProfileLink)
        {
            if (!string.IsNullOrWhiteSpace(fbProfileLink))
            {
                ivFacebook.Visibility = ViewStates.Visible;
                ivFacebook.Click += (a, b) =>
                {
                    intent = new Android.Content.Intent(this.Context, typeof(WebviewActivity));
                    intent.PutExtra("SocialProfileLink", fbProfileLink);
                    StartActivity(intent);
                };
            }
            else
            {
                ivFacebook.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Same pattern as LoadTwitterProfile, but for the LinkedIn link and icon.
        /// </summary>
        private void LoadLinkedInProfile(string linkedInProfileLink)
        {
            if(!string.IsNullOrWhiteSpace(linkedInProfileLink)) 
            {
                ivLinkedIn.Visibility = ViewStates.Visible;
                    ivLinkedIn.Click += (a, b) =>
                    {
                        intent = new Android.Content.Intent(this.Context, typeof(WebviewActivity));
                        intent.PutExtra("SocialProfileLink", linkedInProfileLink);
                        StartActivity(intent);
                    };
                }
            else
            {
                ivLinkedIn.Visibility = ViewStates.Gone;
            }
        }

        private void LoadLanguages(CandidateDetails candidateDetails)
        {
            //Languages
            // A null list adds no section.
            lstLanguages = candidateDetails.Languages;
            if (lstLanguages?.Count > 0)
            {
                Profile p = new Profile();
                p.viewType = Constants.TYPE_HEADER;
                p.Name = GetString(Resource.String.languages);
                lstProfile.Add(p);

                // Column-heading row built from localized labels. It shares viewType
                // TYPE_ITEM_LANG with the language rows and differs only by itemType
                // TYPE_LANG_HEADER.
                var listHeaders = new Profile
                {
                    Language = GetString(Resource.String.language),
                    Reading = GetString(Resource.String.reading),
                    Writing = GetString(Resource.String.writing),
                    Speaking = GetString(Resource.String.speaking),
                    itemType = Constants.TYPE_LANG_HEADER,
                    viewType = Constants.TYPE_ITEM_LANG
                };
                lstProfile.Add(listHeaders);
                for (int i = 0; i < lstLanguages.Count; i++)
                {
                    var language = lstLanguages[i];
                    var listItems = new Profile
                    {
                        Id=language.Id,
                        Language = language.Language,
                        Reading = language.Reading,
                        Writing = language.Writing,
                        Speaking = language.Speaking,
                        itemType = Constants.TYPE_LANG,
                        viewType = Constants.TYPE_ITEM_LANG
                    };
                    lstProfile.Add(listItems);
                }
            }
        }

        /// <summary>
        /// Appends a References header and one row per reference with its dates. A null or empty
        /// list adds nothing.
        /// </summary>
        private void LoadReferences(CandidateDetails candidateDetails)
        {
            lstReferences = new List<CandidateReferences>();
            var references = candidateDetails.References;
            if (references?.Count > 0)
            {
                Profile p = new Profile();
                p.viewType = Constants.TYPE_HEADER;
                p.Name = GetString(Resource.String.references);
                lstProfile.Add(p);
                for (int i = 0; i < references.Count; i++)
                {
                    var reference = references[i];
                    var listItems = new Profile
                    {
                        Id = reference.Id,
                        Name = reference.Name,
                        Organization = reference.Organization,
                        Ref_StartDate = reference.Ref_StartDate,
                        Ref_EndDate = reference.Ref_EndDate,
                        itemType = Constants.TYPE_REF
                    };
                    lstProfile.Add(listItems);
                }
            }
        }
        private void LoadCustomAttributes(CandidateDetails candidateDetails)
        {
            //Attributes
            lstAttributes = candidateDetails.Attributes;
            
            // A candidate whose Attributes is null adds no section. Because this is called from a
            // RunOnUiThread lambda, an exception here is not caught by the try in GetAttachments.
            if (lstAttributes?.Values?.Count > 0)
            {
                foreach (var p in lstAttributes)
                {
                    // Each dictionary entry becomes a section: the key is the header title and its
                    // list supplies the rows.
                    lstRequiredAttributes = p.Value;

                    Profile pf = new Profile();
                    pf.viewType = Constants.TYPE_HEADER;
                    pf.Name = p.Key;
                    lstProfile.Add(pf);

                    for (int i = 0; i < lstRequiredAttributes.Count; i++)
                    {
                        var attribute = lstRequiredAttributes[i];
                        var listItems = new Profile
                        {
                            Id = attribute.Id,
                            FieldName = attribute.FieldName
                        };
                        // An attribute that holds a file gets FileAttribute instead of Value. A
                        // tap on such a row reaches OnItemClick as clickCustomAttr and uses that
                        // FileAttribute's Id and Name.
                        if (lstRequiredAttributes[i].FileAttribute != null)
                        {
                            listItems.FileAttribute = lstRequiredAttributes[i].FileAttribute;
                        }
                        else
                        {
                            listItems.Value = attribute.Value;
                        }
                        listItems.itemType = Constants.TYPE_ATTRIBUTES;
                        lstProfile.Add(listItems);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the summary section only when the text is non-blank and the candidate is not wiped.
        /// </summary>
        private void LoadSummary(CandidateDetails candidateDetails)
        {
            if (!string.IsNullOrWhiteSpace(candidateDetails.Summary)  && !candidateDetails.GDPRWiped)
            {
                var summary = candidateDetails.Summary;
                Profile p = new Profile();
                p.viewType = Constants.TYPE_HEADER;
                p.Name = GetString(Resource.String.summary);
                lstProfile.Add(p);
                Profile sum = new Profile
                {
                    viewType = Constants.TYPE_ITEM_SUMMARY,
                    Summary =  TextColorFormatter.ConvertHtmlToString(summary)
                };
                lstProfile.Add(sum);
            }
        }

        /// <summary>
        /// Appends a video screening section from the list fetched by
        /// GetCandidateVideoScreeningList. Each row keeps IVuePersonId, Status and TimeStamp for
        /// the click handler.
        /// </summary>
        private void LoadVideoScreening(List<Questinnaire> videoQsList)
        {
            if(videoQsList?.Count > 0)
            {
                Profile p = new Profile();
                p.viewType = Constants.TYPE_HEADER;
                p.Name = GetString(Resource.String.videoScreening);
                lstProfile.Add(p);
                for (int i = 0; i < videoQsList.Count; i++)
                {
                    var videoQs = videoQsList[i];
                    var listItems = new Profile
                    {
                        Id = videoQs.Id,
                        Name = videoQs.Name,
                        Status=videoQs.Status,
                        TimeStamp=videoQs.TimeStamp,
                        IVuePersonId = videoQs.IVuePersonId,
                        itemType = Constants.TYPE_VIDEO_QS
                    };
                    lstProfile.Add(listItems);
                }
            }
        }

        /// <summary>
        /// Appends a questionnaire section. Each row carries the questionnaire's
        /// CandidateQuestions, so a tap can open them without another fetch.
        /// </summary>
        private void LoadQuestionnaires(List<Questinnaire> questionnareList)
        {
            if (questionnareList?.Count > 0)
            {
                Profile p = new Profile();
                p.viewType = Constants.TYPE_HEADER;
                p.Name = GetString(Resource.String.questionnaires);
                lstProfile.Add(p);
                for (int i = 0; i < questionnareList.Count; i++)
                {
                    var questionnaire = questionnareList[i];
                    // The row title prefers a non-blank Title and falls back to Name.
                    var listItems = new Profile
                    {
                        Id = questionnaire.Id,
                        Name = !string.IsNullOrWhiteSpace(questionnaire.Title)?questionnaire.Title: questionnaire.Name,
                        Status = questionnaire.Status,
                        TimeStamp = questionnaire.TimeStamp,
                        QuestionList = questionnaire.CandidateQuestions,
                        itemType = Constants.TYPE_QS
                    };
                    lstProfile.Add(listItems);
                }
            }
        }

        #region Attachment Event Methods
        //Listner methods
        public void OnItemClick(View v, Profile item, int position, int clickType)
        {
            // The cast runs before the switch, so every click type needs a non-null Id on the row.
            int id = (int)item.Id;
            var name = item.Name;
            var IsResume = item.IsResume;
            switch (clickType)
            {
                // Plain attachment rows open the bottom sheet in mode 0, which includes delete
                // and, unless already the resume, set-as-resume.
                case (int)BelrelixEntity.ClickType.click:
                    {
                        DialogAttachmentActions(id, name, IsResume,0);
                    }
                    break;
                case (int)BelrelixEntity.ClickType.clickCustomAttr:
                    {
                        // File rows from custom attributes use the file's own id and name and open
                        // the sheet in mode 1, limited to view and download.
                        DialogAttachmentActions(item.FileAttribute.Id.Value, item.FileAttribute.Name, IsResume,1);
                    }
                    break;
                case (int)BelrelixEntity.ClickType.clickVideoQs:
                    {
                        try
                        {
                            var status = item.Status;
                            // The cast requires a TimeStamp. If anything in this block throws, the
                            // empty catch ends the click without opening the screen.
                            var statusTimeStamp = StringFormatters.DisplayStatusAndTimeStamp(status, (DateTime)item.TimeStamp);
                            intent = new Android.Content.Intent(Activity, typeof(VideoScreeningQsAnswerActivity));
                            intent.PutExtra("IVuePersonId", item.IVuePersonId);
                            intent.PutExtra("Question", item.Name);
                            intent.PutExtra("StatusTimeStamp", statusTimeStamp);
                            StartActivity(intent);
                        }
                        catch (Exception e)
                        {

                        }
                    }
                    break;
                case (int)BelrelixEntity.ClickType.clickQs:
                    {
                        try
                        {
                            // The first entry is a header built from the row's title, status and
                            // time. The questions follow it, and the whole list travels as JSON in
                            // the "QuestionList" extra.
                            var question = new CandidateQuestion()
                            {
                                viewType = Constants.TYPE_HEADER,
                                Title = item.Name,
                                Status = item.Status,
                                TimeStamp =item.TimeStamp
                            };
                            var questionList = new List<CandidateQuestion>();
                            questionList.Add(question);
                            questionList.AddRange(item.QuestionList);

                            intent = new Android.Content.Intent(Activity, typeof(QuestionnaireListActivity));
                            intent.PutExtra("QuestionList", JsonConvert.SerializeObject(questionList));
                            StartActivity(intent);
                        }
                        catch (Exception e)
                        {

                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows the attachment action sheet for one document. Each action's handler captures
        /// docId, docName and this sheet, so each action works on the tapped document and closes
        /// its own sheet.
        /// </summary>
        private void DialogAttachmentActions(int docId, string docName,bool IsResume,int type)
        {
            BottomSheetDialog mBottomSheetDialog = new BottomSheetDialog(this.Activity);
            View sheetView = this.Activity.LayoutInflater.Inflate(Resource.Layout.custom_attachment_bottom_sheet_dialog, null);
            mBottomSheetDialog.SetContentView(sheetView);
            mBottomSheetDialog.Show();
            lin_bottom_sheet_ViewAttachment = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_view_attachment);
            lin_bottom_sheet_DownloadAttachment = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_download_attachment);
            lin_bottom_sheet_SetAsResume = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_set_as_resume);
            lin_bottom_sheet_Delete = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_delete);

            ivView=(ImageView)sheetView.FindViewById(Resource.Id.iv_view);
            ivDownload = (ImageView)sheetView.FindViewById(Resource.Id.iv_download);
            ivResume = (ImageView)sheetView.FindViewById(Resource.Id.iv_resume);
            ivDelete = (ImageView)sheetView.FindViewById(Resource.Id.iv_delete);
            FontIcons.SetIconForImageView(Activity, ivView, Resource.String.eye, Resource.Color.black, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivDownload, Resource.String.fa_download, Resource.Color.black, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivResume, Resource.String.fa_attachmentStar, Resource.Color.black, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivDelete, Resource.String.fa_trash, Resource.Color.black, BelrelixEntity.IconSizes.ICON_24);
            // Mode 1 (custom-attribute files) hides delete and set-as-resume. Mode 0 always allows
            // delete and hides set-as-resume when the file already is the resume.
            if (type == 1)
            {
                lin_bottom_sheet_Delete.Visibility = ViewStates.Gone;
                lin_bottom_sheet_SetAsResume.Visibility = ViewStates.Gone;
            }
            else
            {
                if (IsResume)
                {
                    lin_bottom_sheet_SetAsResume.Visibility = ViewStates.Gone;
                }
                else
                {
                    lin_bottom_sheet_SetAsResume.Visibility = ViewStates.Visible;
                }
                lin_bottom_sheet_Delete.Visibility = ViewStates.Visible;
            }
            lin_bottom_sheet_ViewAttachment.Click += delegate (object sender, EventArgs EventArgs)
            {
                ViewAttachmentONClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };
            lin_bottom_sheet_DownloadAttachment.Click += delegate (object sender, EventArgs EventArgs)
            {
                DownloadAttachmentOnClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };
            lin_bottom_sheet_Delete.Click += delegate (object sender, EventArgs EventArgs)
            {
                DeleteAttachmentOnClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };
            lin_bottom_sheet_SetAsResume.Click += delegate (object sender, EventArgs EventArgs)
            {
                SetAsResumeOnClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };
        }

        /// <summary>
        /// Closes the sheet and hands the name and id to FileHelper.OpenUrlInBrowser; nothing is
        /// written locally here.
        /// </summary>
        private void DownloadAttachmentOnClick(object sender, EventArgs eventArgs, int docId, string docName, BottomSheetDialog mBottomSheetDialog)
        {
            if (mBottomSheetDialog.IsShowing)
            {
                mBottomSheetDialog.Dismiss();
            }
            FileHelper.OpenUrlInBrowser(Activity, docName, docId);
        }

        /// <summary>
        /// Opens an attachment from the app's cache when present, and otherwise downloads it in the
        /// background. The spinner is shown first and each path dismisses it.
        /// </summary>
        private void ViewAttachmentONClick(object sender, EventArgs eventArgs, int docId, string docName, BottomSheetDialog mBottomSheetDialog)
        {
            if (mBottomSheetDialog.IsShowing)
            {
                mBottomSheetDialog.Dismiss();
            }

            progressDialog = AppHelper.CreateCustomProgressBar(this.Activity);
            AppHelper.ShowProgressDialog(progressDialog, Constants.LOADING);

            var extn = AttachmentsHelper.FileExtension(docName);
            // Cache location: a "download" folder under the app's external files directory.
            // DownloadAttachmentInternalStorage builds the same path, and the two must stay in
            // step or cached files are never found.
            var pdfFolderPath = Context.GetExternalFilesDir(null) + "/download/";
            File pdfFolder = new File(pdfFolderPath);
            pdfFolder.Mkdir();
            // Example: docId 42 with docName "docs/resume.pdf" gives 42_resume.pdf in that folder.
            // The id prefix keeps two attachments with the same file name apart.
            File outputFile = new File(pdfFolder + "/" + Convert.ToString(docId) + "_" + AttachmentFileName(docName));
            // A cached file opens at once with no network call.
            if (outputFile.Exists())
            {
                AppHelper.DismissProgressDialog(progressDialog);
                FileHelper.LoadAttachmentIS(Activity, outputFile, extn);
            }
            else
            {
                // Runs only for docId above 0. The download method dismisses the spinner and opens
                // the file on the UI thread.
                Task.Run(async () => {
                    try
                    {
                        if (docId > 0)
                        {
                            await DownloadAttachmentInternalStorage(docId, docName);
                        }
                    }
                    catch (OperationCanceledException e)
                    {
                        MyLog.LogError("Candidate attachments Internal storage Load cancelled " + e.Message);
                    }
                    catch (System.Exception e)
                    {
                        MyLog.LogError(e.Message);
                    }
                }, ct);
            }
           
        }

        private void SetAsResumeOnClick(object sender, EventArgs eventArgs, int docId, string docName, BottomSheetDialog mBottomSheetDialog)
        {
            // Without edit rights the sheet stays open and a permission alert is shown instead.
            if (PermissionServiceCandidate.CanEdit(_candidateDetails))
            {
                if (mBottomSheetDialog.IsShowing)
                {
                    mBottomSheetDialog.Dismiss();
                }
                // dialogType 1 makes the confirmation's positive button call SetAsResume for this
                // document.
                CustomDialog(GetString(Resource.String.dialog_confirm_title), GetString(Resource.String.sure), GetString(Resource.String.yes),1, docId);
            }
            else
            {
                DialogUserRights.DialogPermissionCustomAlert(Activity, GetString(Resource.String.noPermission));
            }
        }

        private void DeleteAttachmentOnClick(object sender, EventArgs eventArgs, int docId, string docName, BottomSheetDialog mBottomSheetDialog)
        {
            if (PermissionServiceCandidate.CanEdit(_candidateDetails))
            {
                if (mBottomSheetDialog.IsShowing)
                {
                    mBottomSheetDialog.Dismiss();
                }
                // dialogType 0 makes the confirmation's positive button call
                // DeleteCandidateAttachment for this document.
                CustomDialog(GetString(Resource.String.dialog_DeleteTitle), GetString(Resource.String.dialog_Delete), GetString(Resource.String.Remove),0, docId);
            }
            else
            {
                DialogUserRights.DialogPermissionCustomAlert(Activity, GetString(Resource.String.noPermission));
            }
        }
        /// <summary>
        /// Builds a non-cancelable confirmation, so only its buttons close it. The positive button
        /// starts the delete (type 0) or set-as-resume (type 1) task, and the dialog is kept in the
        /// dialog field for the negative button.
        /// </summary>
        private void CustomDialog(string message, string positiveBtnText, string negativeBtnText, int dialogType, int docId)
        {
            AlertDialog.Builder alertBuilder = new AlertDialog.Builder(this.Activity, Resource.Style.MyAlertDialogTheme);
            alertBuilder.SetMessage(message);
            alertBuilder.SetCancelable(false);
            alertBuilder.SetPositiveButton(positiveBtnText, (senderAlert, args) =>
            {
                switch (dialogType)
                {
                    case 0:
                        // The service call runs off the UI thread. Any id of 0 or below is skipped
                        // silently.
                        Task.Run(async () => {
                            try
                            {
                                if (docId > 0)
                                {
                                    await DeleteCandidateAttachment(docId);
                                }
                            }
                            catch (OperationCanceledException e)
                            {
                                MyLog.LogError("Delete attachment Load cancelled " + e.Message);
                            }
                            catch (System.Exception e)
                            {
                                MyLog.LogError(e.Message);
                            }
                        }, ct);
                        break;
                    case 1:
                        Task.Run(async () => {
                            try
                            {
                                if (docId > 0) {
                                    await SetAsResume(candidateId,docId);
                                }
                            }
                            catch (OperationCanceledException e)
                            {
                                MyLog.LogError("Set as resume Load cancelled " + e.Message);
                            }
                            catch (System.Exception e)
                            {
                                MyLog.LogError(e.Message);
                            }
                        }, ct);
                        break;
                }
            });
            // Dismisses through the dialog field, which holds the dialog created just below by the
            // time a button can be pressed.
            alertBuilder.SetNegativeButton(negativeBtnText, (senderAlert, args) =>
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            });
            dialog = alertBuilder.Create();
            dialog.Show();
            // AlertDialog only creates its buttons once shown, so the colours are set after Show.
            // Delete gets a red positive button, set-as-resume a dark green one, and the negative
            // is green in both.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.green));
            if (dialogType == 0)
            {
                dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.red));
            }
            else
            {
                dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.darkGreen));
            }
        }

        /// <summary>
        /// Detaching and reattaching destroys and recreates this fragment's view, which runs
        /// OnCreateView again. The new lstProfile and token are used, and everything is reloaded
        /// from the same Arguments JSON.
        /// </summary>
        private void RefreshFragment()
        {
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Detach(this).Attach(this).Commit();
        }

        /// <summary>
        /// Keeps only the last path segment of the name. Example: "docs/resume.pdf" gives
        /// "resume.pdf".
        /// </summary>
        private static string AttachmentFileName(string docName)
        {
            return System.IO.Path.GetFileName(docName);
        }
        #endregion

        #region Network calls
        /// <summary>
        /// Fetches the candidate's attachments, then posts two UI-thread steps in order. The first
        /// appends the attachment rows. The second appends references, custom attributes,
        /// questionnaires, video screening and languages, then binds a new adapter.
        /// </summary>
        private async Task GetAttachments(int candidateId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Each ThrowIfCancellationRequested lands in the catch below, which handles
                    // every exception type alike.
                    ct.ThrowIfCancellationRequested();
                    List<FileAttribute> response = await _documentService.GetAttachments(candidateId,1);
                    ct.ThrowIfCancellationRequested();
                    lstAttachments = response;
                    if (lstAttachments?.Count > 0)
                    {
                        Profile p = new Profile();
                        p.viewType = Constants.TYPE_HEADER;
                        p.Name = GetString(Resource.String.attachments);
                        // The rows are gathered here on a background thread and added to
                        // lstProfile on the UI thread, where the adapter is told about the change.
                        var attachmentRows = new List<Profile>();
                        attachmentRows.Add(p);
                        for (int i = 0; i < lstAttachments.Count; i++)
                        {
                            var attachment = lstAttachments[i];
                            var listItems = new Profile
                            {
                                Id = attachment.Id,
                                Name = attachment.Name,
                                ContentType = attachment.ContentType,
                                ContentTypeSource = attachment.ContentTypeSource,
                                IsResume = attachment.IsResume,
                                itemType = Constants.TYPE_ATTACHMENTS
                            };
                            attachmentRows.Add(listItems);
                        }
                        // Posted before the callback below, so the attachment rows land before the
                        // other late sections.
                        Activity.RunOnUiThread(() =>
                        {
                            lstProfile.AddRange(attachmentRows);
                            if (lstProfile?.Count > 0 && adapterProfile!=null)
                            {
                                adapterProfile.NotifyDataSetChanged();
                            }
                        }); 
                    }
                    // Runs even when there are no attachments, so the later sections still appear.
                    // It always replaces the adapter with a new one over the full lstProfile.
                    Activity.RunOnUiThread(() =>
                       {
                           if (_candidateDetails != null)
                           {
                               LoadReferences(_candidateDetails);
                               LoadCustomAttributes(_candidateDetails);
                               LoadQuestionnaires(QuestionnareList);
                               LoadVideoScreening(videoQuestionnaireList);
                               LoadLanguages(_candidateDetails);
                               adapterProfile = new AdapterProfile(this.Activity, lstProfile);
                               rvProfile.SetAdapter(adapterProfile);
                               adapterProfile.NotifyDataSetChanged();
                               adapterProfile.SetItemClickListner(this);
                           }
                       });   
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        // Every network method here compares the exception message with
                        // Constants.STATUS_CODE_429. A match logs the user out, and anything else
                        // shows the timeout toast.
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                // An unreachable host only shows a toast. Nothing is appended, so the late
                // sections stay missing until the view is recreated.
                Activity.RunOnUiThread(() => { MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG); });
            }
        }

        /// <summary>
        /// Fetches tags and draws them on the UI thread. A null response leaves the tags row as the
        /// layout defines it.
        /// </summary>
        private async Task GetTags(int _candidateId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<Tags> response = await _candidateService.GetTags(_candidateId);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        lstTags = response;
                        Activity.RunOnUiThread(() =>
                        {
                            LoadTags(lstTags);
                        });
                    }
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() => { MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG); });
            }
        }

        /// <summary>
        /// Asks the service to mark docId as the candidate's resume. A non-empty returned list
        /// counts as success and rebuilds the fragment; a null or empty one shows the set-resume
        /// error toast.
        /// </summary>
        private async Task SetAsResume(int _candidateId, int docId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<FileAttribute> response = await _candidateService.SetAsResume(_candidateId, docId);
                    ct.ThrowIfCancellationRequested();
                    Activity.RunOnUiThread(() =>
                    {
                        if (response?.Count > 0)
                        {
                            RefreshFragment();
                        }
                        else
                        {
                            MyToast.CustomToastShort(this.Activity, GetString(Resource.String.setResumeError), Resource.Drawable.toast_redbg);
                        }
                    });
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() => { MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG); });
            }
        }

        /// <summary>
        /// Deletes the attachment. Any completion without an exception counts as success, and a
        /// toast plus a refresh follow.
        /// </summary>
        private async Task DeleteCandidateAttachment(int docId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    await _candidateService.DeleteAttachment(docId);
                    ct.ThrowIfCancellationRequested();
                    Activity.RunOnUiThread(() =>
                       {
                           MyToast.CustomToastShort(this.Activity, "Success - Attachment removed", Resource.Drawable.toast_bg);
                           RefreshFragment();
                       });
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() => { MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG); });
            }
        }

        /// <summary>
        /// Downloads into the public Downloads directory under the bare file name, with no id
        /// prefix, then opens the file. An existing file with that name is written over.
        /// </summary>
        private async Task DownloadAttachment(int docId, string docName)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    Byte[] response = await _documentService.DownloadAttachment(docId);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        arrAttachment = response;
                        var extn = AttachmentsHelper.FileExtension(docName);
                        // When the public directory is unavailable, the path falls back to an
                        // empty string.
                        var pdfFolderPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads)?.ToString() ?? "";
                        var path = AttachmentFileName(docName);
                        File pdfFolder = new File(pdfFolderPath);
                        pdfFolder.Mkdir();
                        File outputFile = new File(pdfFolder, path);
                        FileOutputStream pdfOutputStream = new FileOutputStream(outputFile);
                        pdfOutputStream.Write(arrAttachment);
                        pdfOutputStream.Close();
                        Activity.RunOnUiThread(() =>
                        {
                            FileHelper.LoadAttachmentIS(Activity,outputFile,extn);
                        });
                    }
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
                Activity.RunOnUiThread(() => { MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG); });
        }

        /// <summary>
        /// Downloads into the same cache path ViewAttachmentONClick checks, writing only when no
        /// file is there yet, then opens it. The spinner is dismissed on every outcome, including a
        /// null response.
        /// </summary>
        private async Task DownloadAttachmentInternalStorage(int docId, string docName)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    Byte[] response = await _documentService.DownloadAttachment(docId);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        arrAttachment = response;
                        var extn = AttachmentsHelper.FileExtension(docName);
                        var fileFolderPath = Context.GetExternalFilesDir(null) + "/download/";
                        File pdfFolder = new File(fileFolderPath);
                        pdfFolder.Mkdir();
                        File outputFile = new File(pdfFolder + "/" + Convert.ToString(docId) + "_" + AttachmentFileName(docName));
                        
                        // Both branches open the same file. The check only avoids rewriting a file
                        // that appeared between the cache check and the download.
                        if (!outputFile.Exists())
                        {
                            FileOutputStream pdfOutputStream = new FileOutputStream(outputFile);
                            pdfOutputStream.Write(arrAttachment);
                            pdfOutputStream.Close();
                            Activity.RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(Activity, outputFile, extn);
                            });
                            
                        }
                        else
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(Activity, outputFile, extn);
                            });
                        }
                    }
                    else
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            AppHelper.DismissProgressDialog(progressDialog);
                        });
                    }
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                // With no connection the cache is checked again on the UI thread. The file opens
                // if it exists, otherwise the spinner closes with the connection toast.
                Activity.RunOnUiThread(() => {
                    var extn = AttachmentsHelper.FileExtension(docName);
                    var pdfFolderPath = Context.GetExternalFilesDir(null) + "/download/";
                    File pdfFolder = new File(pdfFolderPath);
                    pdfFolder.Mkdir();
                    File outputFile = new File(pdfFolder + "/" + Convert.ToString(docId) + "_" + AttachmentFileName(docName));
                    if (outputFile.Exists())
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        FileHelper.LoadAttachmentIS(Activity, outputFile, extn);
                    }
                    else
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG);
                    }
                    });
            }
           
        }
        /// <summary>
        /// Stores the candidate's video screening list for GetAttachments, which runs after this
        /// and turns it into rows.
        /// </summary>
        private async Task GetCandidateVideoScreeningList(int _candidateId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<Questinnaire> response = await _candidateService.GetVideoQuestionnaireList(_candidateId);
                    ct.ThrowIfCancellationRequested();
                    // A null response sets the list to null. The Load methods handle a
                    // null list.
                    videoQuestionnaireList = response;
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else if(exe.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(Activity, GetString(Resource.String.noDataFound), Resource.Drawable.toast_redbg);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() => { MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG); });
            }
        }
        /// <summary>
        /// Stores the candidate's questionnaires for GetAttachments. On failure, the list keeps the
        /// value it had before the call.
        /// </summary>
        private async Task GetCandidateQuestionnaire(int _candidateId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<Questinnaire> response = await _candidateService.GetQuestionnaires(_candidateId);
                    ct.ThrowIfCancellationRequested();
                    // A null response sets the list to null, which LoadQuestionnaires treats as no
                    // section.
                    QuestionnareList = response;
                }
                catch (Exception exe)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (exe.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else if (exe.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.CustomToastShort(Activity, GetString(Resource.String.noDataFound), Resource.Drawable.toast_redbg);
                        }
                        else
                        {
                            MyToast.ToastShort(this.Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() => { MyToast.ToastShort(this.Activity, Constants.CONNECTION_MESG); });
            }
        }
        #endregion
    }
}
