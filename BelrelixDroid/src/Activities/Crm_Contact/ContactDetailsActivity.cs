/*
 * Shows one CRM record, either a person or an organisation as chosen by its IsContact flag, and
 * lets the user act on it. OnCreate binds the views, reads the Intent extras and calls
 * FetchContactDetails, which loads the record on a worker thread. GetContactDetails stores it,
 * refreshes the myContact flag through IsMyContact, then hands it to LoadContactDetails on the UI
 * thread to fill the header, rating, picture, collapsing title and tab pager. Menu items and
 * floating buttons either call CrmService (favourite, delete, connect, rating, attachment upload)
 * or open other activities with a ContactId extra, and the permission checks read myContact at
 * click time. Server failures are sorted by comparing the exception message with status-code
 * constants: 429 logs the user out, 404 shows a not-found message, and anything else shows a
 * generic error.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Clans.Fab;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models;
using Belrelix.Models.Common;
using Belrelix.Models.Contacts;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Config changes for keyboard, orientation and screen size are declared as handled, and
    /// orientation is locked to portrait. Rotation therefore does not recreate the activity or
    /// repeat the network fetch started in OnCreate.
    /// </summary>
    [Activity(Label = "Contact Details", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactDetailsActivity : AppCompatActivity, FloatingActionMenu.IOnMenuToggleListener
    {
        /// <summary>
        /// Round avatar in the header. LoadContactDetails fills it through Glide when the record
        /// has a ProfilePicId, and otherwise with the default person or organisation image.
        /// </summary>
        private Refractored.Controls.CircleImageView cvProfile;
        private TextView tvContactName;
        private TextView tvContactStatus;
        private TextView tvContactStatusMesg;
        private TextView tvAdd;
        private TextView tvCancel;
        private RatingBar ratingBar;
        /// <summary>
        /// Rating bar inside the rating dialog. It is rebound each time DialogAddRating builds a
        /// new dialog, and TvRating_Click reads its value.
        /// </summary>
        private RatingBar rating;
        private Android.Support.V7.Widget.Toolbar toolbar;
        private Android.Support.Design.Widget.CollapsingToolbarLayout collapsing_toolbar;
        private AppBarLayout app_bar_layout;
        private TabLayout tabLayout;
        private ViewPager viewPager;
        private LinearLayout linContactStatus;
        private LinearLayout linRating;
        private ImageView ivClearRating;

        private FloatingActionMenu fabMenu;
        private Clans.Fab.FloatingActionButton fabAddComment;
        private Clans.Fab.FloatingActionButton fabAddTask;
        private Clans.Fab.FloatingActionButton fabSendMail;
        private Clans.Fab.FloatingActionButton fabSendSMS;
        private RelativeLayout relProgressBar;
        /// <summary>
        /// Scratch Intent shared by the navigation handlers. Each handler builds it again before
        /// use, and UploadAttachment points it at the activity's own Intent to restart the screen.
        /// </summary>
        private Intent intent;
        private Dialog dialogRating;
        private CrmService _crmService;

        /// <summary>
        /// Partial record passed in through the "Contact" extra. It is used only to show a name and
        /// pick the default image before the full fetch finishes.
        /// </summary>
        private CrmContacts contact;
        /// <summary>
        /// Full record returned by the server. The FAB handlers, OnMenuToggle, ShowContactStatus
        /// and the Profile tab read it, so until the fetch succeeds it is an empty CrmContacts
        /// created in OnCreate.
        /// </summary>
        private CrmContacts contactDetails;
        private string contactId;

        /// <summary>
        /// First contact email taken from the loaded record. The connect request and the status
        /// lookup in ConnectContact need it.
        /// </summary>
        private string email;
        private string displayName;
        private string toolbarName;

        /// <summary>
        /// Token source whose token is passed to the detail fetch task and checked around the
        /// detail and upload server calls.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;

        private Android.Support.V7.App.AlertDialog dialog;
        private Android.Support.V7.App.AlertDialog progressDialog;

        /// <summary>
        /// Menu item references cached in OnCreateOptionsMenu. They are null until the menu is
        /// inflated, so the methods that change their visibility test for null first.
        /// </summary>
        private IMenuItem menuFav;
        private IMenuItem menuUnFav;
        private IMenuItem menuAttachment;
        private IMenuItem menuDelete;
        private IMenuItem menuOverFlow;
        private IMenuItem menuConnect;
        /// <summary>
        /// True for a person and false for an organisation. It chooses the name format, the default
        /// image and which extra tabs SetupViewPager adds.
        /// </summary>
        bool isContact;
        bool isCrmEnabled;
        bool allowSendSms;
        /// <summary>
        /// Whether the record belongs to the current user, as reported by CheckMyContact.
        /// PermissionServiceContact reads it for delete, comment, SMS and email. It stays false
        /// until IsMyContact succeeds.
        /// </summary>
        bool myContact;
        /// <summary>
        /// Last known star rating. It prefills the rating dialog and is replaced by the value the
        /// server returns from AddRating.
        /// </summary>
        int contRating;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // InitViews, SetIcons and ClickListeners have to run before anything else touches a
            // view field, because EnableDisableActions below already uses the floating buttons.
            SetContentView(Resource.Layout.layoutContactDetails);
            InitViews();                                                       
            SetIcons();                                                       
            ClickListeners();
            _crmService = CrmService.Instance;

            cts = new CancellationTokenSource();
            ct = cts.Token;
            contact = new CrmContacts();
            contactDetails = new CrmContacts();

            // CRM access for the current user. It decides whether the floating actions and the
            // attachment menu item are enabled.
            isCrmEnabled = UserData.EnabledCRM();
            EnableDisableActions();
            allowSendSms = UserData.EnabledCRMTextSMS();

            if (Intent.Extras != null)
            {
                // "Contact" holds a JSON-serialised CrmContacts and "ContactId" holds a bare id.
                // When both are present, the id inside the JSON replaces the extra.
                string _contact = Intent.GetStringExtra("Contact");
                contactId = Intent.GetStringExtra("ContactId");
                contact = _contact != null ? JsonConvert.DeserializeObject<CrmContacts>(_contact) : null;

                if (contact != null)
                {
                    contactId = contact.Id;
                    isContact = contact.IsContact;
                    if (isContact)
                        displayName = StringFormatters.FullName(contact.FirstName, contact.LastName);
                    else
                        displayName = StringFormatters.GetContactOrg(contact.Organisation);

                    // Shows a provisional name right away so the header is not blank while the
                    // full record loads. LoadContactDetails later replaces it, adding the prefix
                    // for a person.
                    tvContactName.Text = displayName;
                }
            }
            AppHelper.LoadDefaultContactImage(cvProfile, isContact);
            // Does nothing when no usable id was found, and the progress overlay that InitViews
            // made visible then stays on.
            FetchContactDetails();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Static flag that other screens set to ask for a refresh. It is cleared before the
            // fetch so one request causes exactly one reload.
            if (Constants.ReloadContactDetails)
            {
                Constants.ReloadContactDetails = false;
                FetchContactDetails();
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            string fileName;
            string contentType;
            byte[] FileBytes;
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                // REQUEST_CODE_0 is the request code that the attachment menu item uses to launch
                // the file picker, so only a successful pick from that flow is handled here.
                if (resultCode == Result.Ok && requestCode == Constants.REQUEST_CODE_0)
                {
                    FileBytes = FileHelper.ConvertImageToByteArray(this, data.Data);
                    contentType = FileHelper.GetContentType(this, data.Data);
                    // The upload file name is built from the contact id and the extension of the
                    // picked item.
                    fileName = AttachmentsHelper.GetFileName(contactId, FileHelper.GetFileExtension(this, data.Data));

                    // A null byte array means the picked content could not be read, and nothing is
                    // uploaded.
                    if (FileBytes != null)
                    {
                        progressDialog = AppHelper.CreateCustomProgressBar(this);
                        AppHelper.ShowProgressDialog(progressDialog, Constants.UploadingDocument);

                        // The upload runs on a thread-pool thread, so UploadAttachment marshals
                        // every UI change through RunOnUiThread. The catch here only closes the
                        // progress dialog that was opened above.
                        Task.Run(async () => 
                        {
                            try
                            {
                                AttachmentVM attachment = new AttachmentVM(fileName, contentType, FileBytes);
                                await UploadAttachment(attachment);
                            }
                            catch (Exception)
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                            }
                        });
                    }
                }
            }
            catch (Exception) { }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.menu_contact_details, menu);
            // Items are cached here so HideShowFavUnfavIcon, ShowContactStatus and
            // Like_UnlikeContact can change their visibility later. Those callers can run before
            // this method, which is why they test for null.
            menuOverFlow = menu.FindItem(Resource.Id.action_overflow);
            menuFav = menu.FindItem(Resource.Id.contact_fav);
            menuUnFav = menu.FindItem(Resource.Id.contact_unFav);
            menuDelete = menu.FindItem(Resource.Id.contact_delete);
            menuAttachment = menu.FindItem(Resource.Id.contact_attachment);
            menuConnect = menu.FindItem(Resource.Id.contact_connect);

            SetMenuIcons();
            // Attachment upload follows the same CRM permission as the floating actions.
            menuAttachment.SetEnabled(isCrmEnabled);
            return true;
        }

        private void SetMenuIcons()
        {
            FontIcons.SetMenuIcon(this, menuFav, Resource.String.belrelix_favoriteIcon, Resource.Color.menu_icon, IconSizes.ICON_24);
            FontIcons.SetMenuIcon(this, menuUnFav, Resource.String.belrelix_favoriteIcon, Resource.Color.menu_icon, IconSizes.ICON_24);
            FontIcons.SetMenuIcon(this, menuDelete, Resource.String.belrelix_trash, Resource.Color.menu_icon, IconSizes.ICON_24);
            FontIcons.SetMenuIcon(this, menuAttachment, Resource.String.belrelix_attachment, Resource.Color.menu_icon, IconSizes.ICON_24);
            FontIcons.SetMenuOverflowIcon(menuOverFlow);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Menu handling is async, but Android needs a synchronous bool. The task is started
            // without being awaited and the item is always reported as handled, so failures are
            // swallowed inside the async method.
            Task t = OnOptionsItemSelectedAsync(item);
            return true;
        }

        private async Task OnOptionsItemSelectedAsync(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    case Resource.Id.contact_fav:
                        await Like_UnlikeContact(contactId, true);
                        break;

                    case Resource.Id.contact_unFav:
                        await Like_UnlikeContact(contactId, false);
                        break;

                    case Resource.Id.contact_delete:
                        // Deletion needs permission derived from myContact. Without it a
                        // permission alert is shown and no request is sent.
                        if (PermissionServiceContact.CanDelete(myContact))
                            CustomDialog(GetString(Resource.String.CrmContacts_Delete_Title), GetString(Resource.String.CrmContacts_Delete_Yes), 0);
                        else
                            DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.CrmInsufficientPermission));
                        break;

                    case Resource.Id.contact_connect:
                        CustomDialog(GetString(Resource.String.CrmContacts_Connect_Title), GetString(Resource.String.CrmContacts_Connect_Yes), 1);
                        break;

                    case Resource.Id.contact_attachment:
                        // Opens the system content picker for any MIME type. The result comes back
                        // in OnActivityResult under REQUEST_CODE_0.
                        intent = new Intent(Intent.ActionGetContent);
                        intent.SetType("*/*");
                        StartActivityForResult(intent, Constants.REQUEST_CODE_0);
                        break;
                }
            }
            catch (Exception) { }
        }

        private void InitViews()
        {
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.appBar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.icon_back);
            // The toolbar back icon closes this screen directly.
            toolbar.NavigationClick += (sender, e) => Finish();

            app_bar_layout = FindViewById<AppBarLayout>(Resource.Id.app_bar_layout);
            collapsing_toolbar = FindViewById<Android.Support.Design.Widget.CollapsingToolbarLayout>(Resource.Id.collapsing_toolbar);
            cvProfile = FindViewById<Refractored.Controls.CircleImageView>(Resource.Id.cvProfile);
            viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);

            fabMenu = FindViewById<FloatingActionMenu>(Resource.Id.fabMenu);
            fabAddComment = FindViewById<Clans.Fab.FloatingActionButton>(Resource.Id.add_comment);
            fabAddTask = FindViewById<Clans.Fab.FloatingActionButton>(Resource.Id.add_task);
            fabSendMail = FindViewById<Clans.Fab.FloatingActionButton>(Resource.Id.send_email);
            fabSendSMS = FindViewById<Clans.Fab.FloatingActionButton>(Resource.Id.send_sms);

            tvContactName = FindViewById<TextView>(Resource.Id.tvContacName);
            ratingBar = FindViewById<RatingBar>(Resource.Id.ratingBarContact);

            relProgressBar = FindViewById<RelativeLayout>(Resource.Id.relProgressBar);
            // The progress overlay starts visible. It is hidden once LoadContactDetails runs or
            // when the fetch ends with an error or no connectivity.
            relProgressBar.Visibility = ViewStates.Visible;

            tvContactStatus = FindViewById<TextView>(Resource.Id.tvContactStatus);
            tvContactStatusMesg = FindViewById<TextView>(Resource.Id.tvContactStatusMesg);
            linContactStatus = FindViewById<LinearLayout>(Resource.Id.linStatus);

            linRating = FindViewById<LinearLayout>(Resource.Id.linRating);
            ivClearRating = FindViewById<ImageView>(Resource.Id.ivRatingClear);
        }

        private void SetIcons()
        {
            // Floating button icons are font glyphs drawn from string resources, in white at 24
            // units.
            FontIcons.SetFabImageDrawable(this, fabAddComment, Resource.String.belrelix_commented, Resource.Color.white, IconSizes.ICON_24);
            FontIcons.SetFabImageDrawable(this, fabAddTask, Resource.String.belrelix_dig_task, Resource.Color.white, IconSizes.ICON_24);
            FontIcons.SetFabImageDrawable(this, fabSendMail, Resource.String.belrelix_mail, Resource.Color.white, IconSizes.ICON_24);
            FontIcons.SetFabImageDrawable(this, fabSendSMS, Resource.String.belrelix_sms, Resource.Color.white, IconSizes.ICON_24);

            FontIcons.SetIconForImageView(this, ivClearRating, Resource.String.belrelix_clearTag, Resource.Color.main_color_blue, IconSizes.ICON_18);
        }

        private void ClickListeners()
        {
            fabAddComment.Click += new EventHandler(FabAddComment_Click);
            fabAddTask.Click += new EventHandler(FabAddTask_Click);
            fabSendSMS.Click += new EventHandler(FabSendSMS_Click);
            fabSendMail.Click += new EventHandler(FabSendMail_Click);
            // Tapping the rating row opens the rating dialog. The clear icon next to it sends a
            // rating of zero to remove the rating.
            linRating.Click += new EventHandler(RatingBar_Click);
            ivClearRating.Click += new EventHandler(IvClearRating_Click);
        }

        async void IvClearRating_Click(object sender, EventArgs e)
        {
            try
            {
                // Zero is the clear value: AddRating then shows the removed message and
                // DisplayRating hides this icon.
                await AddRating(0);
            }
            catch (Exception) { }
        }

        private void RatingBar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogAddRating();
            }
            catch (Exception) { }
        }

        private void DialogAddRating()
        {
            // A new dialog and new view references are created on every open, so the click
            // handlers below are attached only to this dialog's own views.
            dialogRating = new Dialog(this);
            var li = LayoutInflater.From(this);
            dialogRating.SetContentView(Resource.Layout.layoutDialogRatings);

            rating = dialogRating.FindViewById<RatingBar>(Resource.Id.ratingBar);
            tvCancel = dialogRating.FindViewById<TextView>(Resource.Id.tvCancel);
            tvAdd = dialogRating.FindViewById<TextView>(Resource.Id.tvAdd);
            // Prefills the stars with the last rating confirmed by the server.
            rating.Rating = contRating;

            tvAdd.Click += async (object sender, EventArgs EventArgs) => await TvRating_Click(sender, EventArgs);
            tvCancel.Click += (object sender, EventArgs EventArgs) => TvCancel_Click(sender, EventArgs);
            dialogRating.Show();
        }

        private async Task TvRating_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                if (dialogRating != null && dialogRating.IsShowing)
                {
                    dialogRating.Dismiss();
                }

                // The bar's float value is truncated toward zero, so 3.5 stars are sent as 3.
                int _rating = (int)(rating.Rating);
                await AddRating(_rating);
            }
            catch (Exception) { }
        }

        private void TvCancel_Click(object sender, EventArgs eventArgs)
        {
            if (dialogRating != null && dialogRating.IsShowing)
            {
                dialogRating.Dismiss();
            }
        }

        private void FabAddComment_Click(object sender, EventArgs e)
        {
            try
            {
                // Commenting is allowed or refused by PermissionServiceContact based on myContact.
                // The screen opened receives only the contact id.
                if (PermissionServiceContact.CanComment(myContact))
                {
                    intent = new Intent(this, typeof(AddCommentActivity));
                    intent.PutExtra("ContactId", contactId);
                    StartActivity(intent);
                    fabMenu.Close(false);
                }
                else
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.CrmInsufficientPermission));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unlike comment, SMS and email, opening the task screen has no permission check in this
        /// handler. The button can still be disabled by EnableDisableActions.
        /// </summary>
        private void FabAddTask_Click(object sender, EventArgs e)
        {
            try
            {
                intent = new Intent(this, typeof(AddTaskActivity));
                intent.PutExtra("ContactId", contactId);
                StartActivity(intent);
                fabMenu.Close(false);
            }
            catch (Exception) { }
        }

        private void FabSendSMS_Click(object sender, EventArgs e)
        {
            try
            {
                if (PermissionServiceContact.CanSMS(myContact))
                {
                    intent = new Intent(this, typeof(SendSmsActivity));
                    intent.PutExtra("ContactId", contactId);
                    // The phone list is sent as JSON only when the loaded record has at least one
                    // phone. With null or empty phones only ContactId is passed.
                    if (contactDetails?.Phones?.Count > 0)
                        intent.PutExtra("PhoneList", JsonConvert.SerializeObject(contactDetails.Phones));
                    StartActivity(intent);
                    // Closes the floating menu without animation, because the next screen is
                    // already starting.
                    fabMenu.Close(false);
                }
                else
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.CrmInsufficientPermission));
            }
            catch (Exception) { }
        }

        private void FabSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                if (PermissionServiceContact.CanEmail(myContact))
                {
                    intent = new Intent(this, typeof(SendEmailActivity));
                    intent.PutExtra("ContactId", contactId);
                    // Same rule as the SMS handler: the email list goes along as JSON only when at
                    // least one email exists.
                    if (contactDetails?.Emails?.Count > 0)
                        intent.PutExtra("EmailList", JsonConvert.SerializeObject(contactDetails.Emails));
                    StartActivity(intent);
                    fabMenu.Close(false);
                }
                else
                    DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.CrmInsufficientPermission));
            }
            catch (Exception) { }
        }

        private void SetupViewPager(ViewPager viewPager)
        {
            // Builds the tab adapter from scratch. Profile, Activity and Tasks always come first,
            // then one extra tab for a person or two for an organisation, so the pager has four or
            // five tabs.
            var adapter = new Adapters.Others.AdapterViewPager(SupportFragmentManager);

            Bundle ProfileBundle = new Bundle();
            ProfileBundle.PutString("ContactId", contactId);
            // Only the Profile tab receives the whole record, serialised to JSON. The other tabs
            // get only the id and load their own data.
            ProfileBundle.PutString("ContactDetails", JsonConvert.SerializeObject(contactDetails));

            Android.Support.V4.App.Fragment profileFragment = new Fragments.Crm_Contact.ProfileFragment()
            {
                Arguments = ProfileBundle
            };

            adapter.AddFragment(profileFragment, "Profile");

            Bundle activitbundle = new Bundle();
            activitbundle.PutString("ContactId", contactId);

            Android.Support.V4.App.Fragment activityFragment = new Fragments.Crm_Contact.ActivityFeedFragment()
            {
                Arguments = activitbundle
            };

            adapter.AddFragment(activityFragment, "Activity");


            Bundle _taskBundle = new Bundle();
            _taskBundle.PutString("ContactId", contactId);

            Android.Support.V4.App.Fragment taskFragment = new Fragments.Crm_Contact.TaskFragment()
            {
                Arguments = _taskBundle
            };

            adapter.AddFragment(taskFragment, "Tasks");

            // A person gets a Shared Candidates tab. An organisation instead gets Jobs Posted and
            // Contacts.
            if (isContact)
            {
                Bundle _candidatesBundle = new Bundle();
                _candidatesBundle.PutString("ContactId", contactId);

                Android.Support.V4.App.Fragment sharedCandidatesFragment = new Fragments.Crm_Contact.SharedCandidateFragment()
                {
                    Arguments = _candidatesBundle
                };

                adapter.AddFragment(sharedCandidatesFragment, "Shared Candidates");
            }
            else
            {
                Bundle _jobsBundle = new Bundle();
                _jobsBundle.PutString("ContactId", contactId);
                Android.Support.V4.App.Fragment jobPostedFragment = new Fragments.Crm_Contact.JobsPostedFragment()
                {
                    Arguments = _jobsBundle
                };

                adapter.AddFragment(jobPostedFragment, "Jobs Posted");

                Bundle _contactsBundle = new Bundle();
                _contactsBundle.PutString("ContactId", contactId);

                Android.Support.V4.App.Fragment contactsFragment = new Fragments.Crm_Contact.OrgContactsFragment()
                {
                    Arguments = _contactsBundle
                };

                adapter.AddFragment(contactsFragment, "Contacts");
            }

            viewPager.Adapter = adapter;
        }

        /// <summary>
        /// Runs on the UI thread after a successful fetch and fills every part of the header from
        /// the server record. It also stores isContact, email and contRating, which later actions
        /// read. Any exception hides the progress overlay and shows the timeout message instead of
        /// crashing the screen.
        /// </summary>
        private void LoadContactDetails(CrmContacts response)
        {
            try
            {
                isContact = response.IsContact;
                email = StringFormatters.GetContactEmail(response.Emails);
                if (isContact)
                {
                    // A person's header name includes the prefix, but the collapsed toolbar uses
                    // only first and last name. For an organisation both show the formatted
                    // organisation name.
                    displayName = StringFormatters.FullName(response.Prefix, response.FirstName, response.LastName);
                    toolbarName = StringFormatters.FullName(response.FirstName, response.LastName);
                }
                else
                {
                    displayName = StringFormatters.GetContactOrg(response.Organisation);
                    toolbarName = displayName;
                }

                tvContactName.Text = displayName;

                // A favourited record gets a filled icon drawn to the right of the name.
                if (response.Like)
                    FontIcons.SetDrawableRightIcon(this, tvContactName, Resource.String.belrelix_favoriteIconFill, Resource.Color.icon_blue, IconSizes.ICON_16);

                HideShowFavUnfavIcon(response.Like);

                contRating = response.Rating;
                DisplayRating(contRating);

                if (!string.IsNullOrWhiteSpace(response.ProfilePicId))
                {
                    // The picture URL is built from the picture id, the small size and the
                    // record's ModifiedAt text, then loaded into the avatar with the contact icon
                    // as placeholder.
                    var url = FetchUserPictures.GetContactPictureURL(response.ProfilePicId, ImageSize.SIZE_SMALL, response.ModifiedAt.ToString());
                    Glide.With(this)
                     .Load(url)
                     .Apply(new RequestOptions()
                     .FitCenter()
                     .Placeholder(Resource.Drawable.icon_contact)
                     .DontAnimate())
                     .Into(cvProfile);
                }
                else
                {
                    AppHelper.LoadDefaultContactImage(cvProfile, isContact);
                }

                // Subscribes a handler that shows the title only while the app bar is fully
                // collapsed.
                SetCollapsingToolbarTitle(toolbarName);                

                if (viewPager != null)
                {
                    SetupViewPager(viewPager);
                    // Links the tabs to the adapter just built so the tab titles match the
                    // fragments.
                    tabLayout.SetupWithViewPager(viewPager);
                }

                // The toggle listener is registered only here, so the email and SMS buttons are
                // adjusted to the loaded record only after details have arrived.
                fabMenu.SetOnMenuToggleListener(this);
                relProgressBar.Visibility = ViewStates.Gone;
            }
            catch (Exception) 
            {
                relProgressBar.Visibility = ViewStates.Gone;
                MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
        }

        private void DisplayRating(int rating)
        {
            ratingBar.Rating = rating;
            // The clear icon is shown only for a positive rating, so clearing is offered only when
            // a rating exists.
            ivClearRating.Visibility = rating > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Exactly one of the favourite and unfavourite items is made visible: unfavourite when
        /// already favourited, favourite otherwise. A null item, because the menu was not yet
        /// created, is skipped.
        /// </summary>
        private void HideShowFavUnfavIcon(bool isFav)
        {
            if (isFav)
            {
                if (menuFav != null)
                    menuFav.SetVisible(false);
                if (menuUnFav != null)
                    menuUnFav.SetVisible(true);
            }
            else
            {
                if (menuFav != null)
                    menuFav.SetVisible(true);
                if (menuUnFav != null)
                    menuUnFav.SetVisible(false);
            }
        }

        /// <summary>
        /// Runs each time the floating menu opens or closes, and adjusts only on opening. Email
        /// needs at least one email. SMS needs at least one phone and the SMS-enabled flag. A null
        /// list makes the lifted comparison false, which hides the button.
        /// </summary>
        public void OnMenuToggle(bool opened)
        {
            if (opened && contactDetails != null)
            {
                fabSendMail.Visibility = contactDetails.Emails?.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                fabSendSMS.Visibility = contactDetails.Phones?.Count > 0 && allowSendSms ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public void CustomDialog(string message, string positiveBtnText, int dialogType)
        {
            // The dialog cannot be cancelled by tapping outside or pressing back, so only the two
            // buttons close it.
            dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogStyle)
                    .SetMessage(message)
                    .SetCancelable(false)
                    .SetPositiveButton(positiveBtnText, async (senderAlert, args) => {
                        switch (dialogType)
                        {
                            case 0:
                                await DeleteContact(contactId);
                                break;
                            case 1:
                                // Connect parameters come from the contact id and the email stored
                                // by LoadContactDetails. The overlay is shown before the request,
                                // and ConnectContact hides it on every path.
                                CrmConnect crmConnect = _crmService.GetConnectContactParams(contactId, email);
                                relProgressBar.Visibility = ViewStates.Visible;
                                await ConnectContact(crmConnect);
                                break;

                        }
                    })
                    .SetNegativeButton(GetString(Resource.String.Cancel), (senderAlert, args) =>
                    {
                        if (dialog != null)
                            dialog.Dismiss();
                    })
                    .Create();
            dialog.Show();

            // Button colours are set after Show because AlertDialog creates its buttons only once
            // it is shown. A red positive button marks the destructive delete, and blue marks
            // connect.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(this, Resource.Color.grey));
            if (dialogType == 0)
            { dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(this, Resource.Color.red)); }
            else
            { dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(this, Resource.Color.main_color_blue)); }
        }

        /// <summary>
        /// The four floating buttons share one rule: disabled and light grey without CRM access,
        /// enabled and white with it.
        /// </summary>
        private void EnableDisableActions()
        {
            fabAddComment.Enabled = isCrmEnabled;
            fabAddTask.Enabled = isCrmEnabled;
            fabSendMail.Enabled = isCrmEnabled;
            fabSendSMS.Enabled = isCrmEnabled;
            if (!isCrmEnabled)
            {
                AppHelper.FabBtn(this, fabAddComment, Resource.Color.very_light_gray);
                AppHelper.FabBtn(this, fabAddTask, Resource.Color.very_light_gray);
                AppHelper.FabBtn(this, fabSendMail, Resource.Color.very_light_gray);
                AppHelper.FabBtn(this, fabSendSMS, Resource.Color.very_light_gray);
            }
            else
            {
                AppHelper.FabBtn(this, fabAddComment, Resource.Color.white);
                AppHelper.FabBtn(this, fabAddTask, Resource.Color.white);
                AppHelper.FabBtn(this, fabSendMail, Resource.Color.white);
                AppHelper.FabBtn(this, fabSendSMS, Resource.Color.white);
            }
        }

        private void FetchContactDetails()
        {
            // An empty or whitespace id skips the fetch entirely. The token is passed to Task.Run,
            // and GetContactDetails checks it before and after the server call.
            if (!string.IsNullOrWhiteSpace(contactId))
                Task.Run(async () =>
                {
                    try
                    {
                        await GetContactDetails(contactId);
                    }
                    catch (OperationCanceledException) { }
                    catch (Exception) { }
                }, ct);
        }

        /// <summary>
        /// Runs on the UI thread after a connect request. The connect item is hidden first and
        /// shown again only when the status value equals Connect. When both text and value are
        /// blank the whole status row is hidden.
        /// </summary>
        private void ShowContactStatus(LookupVM response)
        {
            if (menuConnect != null)
                menuConnect.SetVisible(false);

            if (string.IsNullOrWhiteSpace(response.Text) && string.IsNullOrWhiteSpace(response.Value))
            {
                linContactStatus.Visibility = ViewStates.Gone;
            }
            else
            {
                linContactStatus.Visibility = ViewStates.Visible;

                // Any value other than Connect is shown in yellow with an explanation line.
                // PendingApproval and Connected choose their own icon and message. Another value
                // shows only its text, and the message line keeps its previous text.
                if (response.Value != CrmContactStatus.Connect)
                {
                    tvContactStatusMesg.Visibility = ViewStates.Visible;
                    tvContactStatus.SetTextColor(CustomColor.GetColor(this, Resource.Color.yellow));
                    tvContactStatus.Text = response.Text;
                    if (response.Value == CrmContactStatus.PendingApproval)
                    {
                        FontIcons.SetDrawableLeftIcon(this, tvContactStatus, Resource.String.belrelix_warning, Resource.Color.icon_blue, IconSizes.ICON_18);
                        tvContactStatusMesg.Text = GetString(Resource.String.CrmContactStatus_ApprovalSent);
                    }
                    else if (response.Value == CrmContactStatus.Connected)
                    {
                        FontIcons.SetDrawableLeftIcon(this, tvContactStatus, Resource.String.belrelix_star, Resource.Color.orange, IconSizes.ICON_18);
                        string text1 = GetString(Resource.String.CrmContactStatus_YouCurrently);
                        string text2 = GetString(Resource.String.CrmContactStatus_InYourCRM);
                        string text = string.Empty;

                        // For a person the message is the first text, a space, the full name, then
                        // the second text. For an organisation it is the first text, the
                        // organisation and the second text with nothing between them. If
                        // contactDetails is null, the organisation case leaves the message empty.
                        if (isContact)
                        {
                            string name = StringFormatters.FullName(contactDetails.FirstName, contactDetails.LastName);
                            text = text1 + " " + name + text2;
                        }
                        else
                        {
                            if (contactDetails != null)
                            {
                                string org = StringFormatters.GetContactOrg(contactDetails.Organisation);
                                text = text1 + org + text2;
                            }
                        }

                        tvContactStatusMesg.Text = text;
                    }
                }
                else
                {
                    tvContactStatusMesg.Visibility = ViewStates.Gone;
                    linContactStatus.Visibility = ViewStates.Gone;
                    // The Connect status means no connection exists yet, so the status row is
                    // hidden and the connect action is offered in the menu.
                    if (menuConnect != null)
                        menuConnect.SetVisible(true);
                }
            }
        }

        /// <summary>
        /// Shows the collapsing toolbar title only while the app bar is fully collapsed. isShow
        /// makes the title clear only on the event that leaves the collapsed state, not on every
        /// scroll event.
        /// </summary>
        private void SetCollapsingToolbarTitle(string name)
        {
            bool isShow = false;
            int scrollRange = -1;
            app_bar_layout.OffsetChanged += new EventHandler<AppBarLayout.OffsetChangedEventArgs>((sender, args) =>
            {
                if (scrollRange == -1)
                    scrollRange = app_bar_layout.TotalScrollRange;

                // The vertical offset is zero or negative, so with a range of 300 an offset of
                // -300 sums to 0, which means fully collapsed.
                if (scrollRange + args.VerticalOffset == 0)
                {
                    collapsing_toolbar.Title = name;
                    isShow = true;
                }
                else if (isShow)
                {
                    collapsing_toolbar.Title = string.Empty;
                    isShow = false;
                }
            });
        }

        /// <summary>
        /// Runs on a worker thread from FetchContactDetails, so UI changes go through
        /// RunOnUiThread. IsMyContact is awaited before the UI update so permission checks use the
        /// new ownership flag. A null response changes nothing.
        /// </summary>
        private async Task GetContactDetails(string id)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CrmContacts response = await _crmService.GetContactDetails(id);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        contactDetails = response;
                        isContact = response.IsContact;
                        await IsMyContact(contactId);
                        RunOnUiThread(() =>
                        {
                            LoadContactDetails(response);
                        });
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        relProgressBar.Visibility = ViewStates.Gone;
                        // Status codes are carried as the exception message. 429 logs the user
                        // out. 404 reports the record as missing and closes the screen. Anything
                        // else shows the timeout message.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        { UserLogout.Logout(this); }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        { MyToast.CustomToastShort(this, GetString(Resource.String.CrmNotFound), Resource.Mipmap.icon_alert); Finish(); }
                        else
                        { MyToast.ToastShort(this, Constants.TIMEOUT_ERROR); }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    relProgressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// Called from the delete dialog's positive button. On success it sets the static
        /// list-reload flag so the contact list refreshes, then closes this screen.
        /// </summary>
        private async Task DeleteContact(string id)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    await _crmService.DeleteContact(id);
                    Constants.ReloadContactList = true;
                    MyToast.CustomToastShort(this, "Success - Contact Deleted", Resource.Mipmap.icon);
                    Finish();
                }
                catch (Exception ex)
                {
                    // Same message-based sorting as elsewhere, except that a 404 only shows the
                    // not-found toast and leaves the screen open.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    { UserLogout.Logout(this); }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    { MyToast.CustomToastShort(this, GetString(Resource.String.CrmNotFound), Resource.Mipmap.icon_alert); }
                    else
                    { MyToast.ToastShort(this, Constants.TIMEOUT_ERROR); }
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Sends the favourite state to the server. Only a non-null response changes the UI: it
        /// swaps the visible menu item and, when adding, logs an analytics event and draws the
        /// filled icon next to the name.
        /// </summary>
        private async Task Like_UnlikeContact(string id, bool isFav)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    CrmContacts response = await _crmService.SetFav_Unfavourite(id, isFav);
                    if (response != null)
                    {
                        // Marks the contact list for reload because its favourite state has
                        // changed.
                        Constants.ReloadContactList = true;
                        if (isFav)
                        {
                            IntercomHelpers.LogEvent("added-favorite");
                            MyToast.CustomToastShort(this, "Success - Contact added to favorites", Resource.Mipmap.icon);
                            menuUnFav.SetVisible(true);
                            menuFav.SetVisible(false);
                            FontIcons.SetDrawableRightIcon(this, tvContactName, Resource.String.belrelix_favoriteIconFill, Resource.Color.icon_blue, IconSizes.ICON_16);
                        }
                        else
                        {
                            MyToast.CustomToastShort(this, "Success - Contact removed from favorites", Resource.Mipmap.icon);
                            menuUnFav.SetVisible(false);
                            menuFav.SetVisible(true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    { UserLogout.Logout(this); }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    { MyToast.CustomToastShort(this, GetString(Resource.String.CrmNotFound), Resource.Mipmap.icon_alert); }
                    else
                    { MyToast.ToastShort(this, Constants.TIMEOUT_ERROR); }
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Called from the thread-pool task started in OnActivityResult. Every branch closes the
        /// upload progress dialog on the UI thread.
        /// </summary>
        private async Task UploadAttachment(AttachmentVM attachment)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    FileUploadAttribute response = await _crmService.UploadDocument(contactId, attachment);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        RunOnUiThread(() =>
                        {
                            AppHelper.DismissProgressDialog(progressDialog);
                            MyToast.CustomToastShort(this, "Success - File uploaded", Resource.Mipmap.icon);
                            // A successful upload restarts this screen from its own Intent with
                            // animations suppressed on both sides of Finish. ContactId is added so
                            // the new instance can fetch even if the original Intent carried only
                            // the JSON contact.
                            intent = Intent;
                            OverridePendingTransition(0, 0);
                            intent.AddFlags(ActivityFlags.NoAnimation);
                            Finish();
                            OverridePendingTransition(0, 0);
                            intent.PutExtra("ContactId", contactId);
                            StartActivity(intent);
                        });
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            AppHelper.DismissProgressDialog(progressDialog);
                        });
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        { UserLogout.Logout(this); }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        { MyToast.CustomToastShort(this, GetString(Resource.String.CrmErrorCouldntUpload), Resource.Mipmap.icon_alert); }
                        else
                        { MyToast.CustomToastShort(this, GetString(Resource.String.CrmDocumentUploadLimit), Resource.Mipmap.icon_alert); }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    AppHelper.DismissProgressDialog(progressDialog);
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// Looks up the connection status by email. IsMyContact runs again before the UI update so
        /// ownership reflects the connect that just happened, then ShowContactStatus redraws the
        /// status row.
        /// </summary>
        private async Task GetContactStatus(string email)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    LookupVM response = await _crmService.GetContactStatus(email);
                    if (response != null)
                    {
                        await IsMyContact(contactId);
                        RunOnUiThread(() =>
                        {
                            ShowContactStatus(response);
                        });

                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        { UserLogout.Logout(this); }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        { MyToast.CustomToastShort(this, GetString(Resource.String.CrmNotFound), Resource.Mipmap.icon_alert); }
                        else
                        { MyToast.ToastShort(this, Constants.TIMEOUT_ERROR); }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// Stores the ownership answer in myContact for the permission checks. On failure or
        /// without connectivity the previous value stays and a toast is shown.
        /// </summary>
        private async Task IsMyContact(string contactId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    bool response = await _crmService.CheckMyContact(contactId);
                    myContact = response;
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        { UserLogout.Logout(this); }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        { MyToast.CustomToastShort(this, GetString(Resource.String.CrmNotFound), Resource.Mipmap.icon_alert); }
                        else
                        { MyToast.ToastShort(this, Constants.TIMEOUT_ERROR); }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// Sends the connect request built in CustomDialog. The status is refreshed only when the
        /// server returns an agency and an email is known. The overlay shown before the call is
        /// hidden on every path.
        /// </summary>
        private async Task ConnectContact(CrmConnect crmConnect)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    AgencyVM response = await _crmService.ConnectContact(crmConnect);
                    if (response != null && !string.IsNullOrWhiteSpace(email))
                        await GetContactStatus(email);
                    relProgressBar.Visibility = ViewStates.Gone;
                }
                catch (Exception e)
                {
                    relProgressBar.Visibility = ViewStates.Gone;

                    if (e.Message.Equals(Constants.STATUS_CODE_429))
                    { UserLogout.Logout(this); }
                    else if (e.Message.Equals(Constants.STATUS_CODE_404))
                    { MyToast.CustomToastShort(this, GetString(Resource.String.CrmNotFound), Resource.Mipmap.icon_alert); }
                    else
                    { MyToast.ToastShort(this, Constants.TIMEOUT_ERROR); }
                }
            }
            else
            {
                relProgressBar.Visibility = ViewStates.Gone;
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Sends the chosen rating, where 0 means clear, and trusts the value the server returns.
        /// That value updates the bar and the clear icon and becomes the dialog's next prefill. The
        /// toast follows the requested value, so a request of 0 reports removal.
        /// </summary>
        private async Task AddRating(int _rating)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    int rating = await _crmService.AddRating(contactId, _rating);
                    DisplayRating(rating);
                    contRating = rating;
                    if(_rating > 0)
                        MyToast.CustomToastShort(this, "Ratings Added", Resource.Mipmap.icon);
                    else
                        MyToast.CustomToastShort(this, "Ratings Removed", Resource.Mipmap.icon);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    { UserLogout.Logout(this); }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    { MyToast.CustomToastShort(this, GetString(Resource.String.CrmNotFound), Resource.Mipmap.icon_alert); }
                    else
                    { MyToast.ToastShort(this, Constants.TIMEOUT_ERROR); }
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }
    }
}
