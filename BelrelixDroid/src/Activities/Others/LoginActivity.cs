/*
 * Signs a user in with an email-format username and a password, then loads the data the rest of
 * the app reads before it opens BelrelixMainActivity. OnCreate skips the form when a bearer token
 * is already saved. A login tap validates input on the UI thread, then runs Login on a thread-pool
 * task. Login calls the accounts service, saves the token and awaits five loaders, each of which
 * writes its result into a static holder. Every UI change from that background path goes through
 * RunOnUiThread. One cancellation token, created in the constructor, is checked before and after
 * each service call.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Belrelix.Models.Login;
using Belrelix.Models.Permissions;
using Belrelix.Services;
using Belrelix.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Models.Lookups;

namespace Belrelix.Droid.Activities.Others
{
    /// <summary>
    /// MainLauncher makes this the app's entry screen. Because screen size and orientation changes
    /// are declared as handled, those changes do not recreate the activity, so fields such as
    /// progressDialog and a running login task stay attached to it.
    /// </summary>
    [Activity(Label = "", MainLauncher = true, Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
    ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustResize)]

    public class LoginActivity : AppCompatActivity
    {
        EditText etUsername, etPassword;
        TextView tvForgotPassword, tvRegister;
        Button btnLogin;
        /// <summary>
        /// Created once in OnCreate and shared by the click handler and Login's UI callbacks; it is
        /// shown before the task starts and dismissed on every outcome of Login.
        /// </summary>
        Android.Support.V7.App.AlertDialog progressDialog;
        LoginParams loginParams;
        AccountsService _accountsService;
        LookupService _lookupService;
        PermissionService _permissionService;
        IntercomService _intercomService;
        CrmService _crmService;
        SaveMasterlookups saveMasterlookups;
        /// <summary>
        /// One source per activity instance; its token is passed to Task.Run and checked around
        /// every awaited service call, and a check that sees cancellation throws into Login's
        /// catch-all.
        /// </summary>
        System.Threading.CancellationTokenSource cts;
        System.Threading.CancellationToken ct;
        ValidationHelper validationHelper;
        /// <summary>
        /// Reused by every navigation in this class, so each handler overwrites the previous
        /// intent.
        /// </summary>
        Intent intent;

        /// <summary>
        /// The services come from shared Instance properties, so only the lookup saver and
        /// validation helper are created for each activity.
        /// </summary>
        public LoginActivity()
        {
            cts = new System.Threading.CancellationTokenSource();
            ct = cts.Token;
            _accountsService = AccountsService.Instance;
            _lookupService = LookupService.Instance;
            _permissionService = PermissionService.Instance;
            _intercomService = IntercomService.Instance;
            _crmService = CrmService.Instance;
            saveMasterlookups = new SaveMasterlookups();
            validationHelper = new ValidationHelper();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // The layout must be set before InitViews looks up views, and InitViews must run
                // before the icon, shape and listener steps, which use the fields it fills.
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.activity_login);
                InitViews();
                SetIcons();
                SetShapeToViews();
                ClickListners();
                progressDialog = AppHelper.CreateCustomProgressBar(this);
                // A non-empty saved token is taken as a signed-in session, so the form is
                // bypassed. Finish removes this screen from the back stack.
                if (!string.IsNullOrEmpty(XamEssentialsPreference.BearerToken))
                {
                    intent = new Intent(this, typeof(BelrelixMainActivity));
                    StartActivity(intent);
                    Finish();
                }
            }
            catch (Exception) { }
        }

        void InitViews()
        {
            etUsername = FindViewById<EditText>(Resource.Id.etUsername);
            etPassword = FindViewById<EditText>(Resource.Id.etPassword);
            tvForgotPassword = FindViewById<TextView>(Resource.Id.tvForgotPassword);
            tvRegister = FindViewById<TextView>(Resource.Id.tvRegister);
            btnLogin = FindViewById<Button>(Resource.Id.btnLogin);
            btnLogin.Elevation = 0;
        }

        void SetIcons()
        {
            FontIcons.SetDrawableLeftIcon(this, etUsername, Resource.String.fa_user, Resource.Color.colorDarkerGrey, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetDrawableLeftIcon(this, etPassword, Resource.String.fa_lock, Resource.Color.colorDarkerGrey, BelrelixEntity.IconSizes.ICON_24);
        }

        void SetShapeToViews()
        {
            // The text fields get a transparent fill with the input border colour, and the button
            // gets the primary fill with the darker border.
            ShapeFormatter.SetViewBgColorWithBorder(this, etUsername, Resource.Color.colorTransparent, Resource.Color.colorInputBorder);
            ShapeFormatter.SetViewBgColorWithBorder(this, etPassword, Resource.Color.colorTransparent, Resource.Color.colorInputBorder);
            ShapeFormatter.SetViewBgColorWithBorder(this, btnLogin, Resource.Color.colorPrimary, Resource.Color.colorPrimaryDark);
        }

        void ClickListners()
        {
            btnLogin.Click += BtnLoginClick;
            tvRegister.Click += RegisterOnClick;
            tvForgotPassword.Click += ForgotPasswordOnClick;
        }

        void ForgotPasswordOnClick(object sender, EventArgs e)
        {
            intent = new Intent(this, typeof(Register_ForgotPasswordActivity));
            // The "type" extra selects which flow Register_ForgotPasswordActivity shows;
            // registration passes "RegisterToBelrelix" below.
            intent.PutExtra("type", "ForgotPasswordBelrelix");
            StartActivity(intent);
        }

        void RegisterOnClick(object sender, EventArgs e)
        {
            intent = new Intent(this, typeof(Register_ForgotPasswordActivity));
            intent.PutExtra("type", "RegisterToBelrelix");
            StartActivity(intent);
        }

        void BtnLoginClick(object sender, EventArgs e)
        {
            // Trimming means surrounding spaces are ignored, so "  abc123  " counts as 6
            // characters, and a password of only spaces becomes empty.
            string userName = etUsername.Text.Trim(), password = etPassword.Text.Trim();
            // The two length tests reduce to at least 6 characters. For example, "abc12" (5
            // characters) falls to the else branch and gets the minimum-length toast.
            if (validationHelper.isValidEmail(userName) && password.Length > 0 && password.Length >= 6)
            {
                // The button is disabled before the background work so a second tap cannot start a
                // parallel login. Only Login's failure callbacks enable it again, because on
                // success the activity finishes.
                btnLogin.Clickable = false;
                AppHelper.ShowProgressDialog(progressDialog, Constants.AUTH_LOADING);
                // The network work leaves the UI thread here. Passing ct means a token that is
                // already cancelled stops the task from starting. Anything that escapes Login is
                // discarded by these catches.
                Task.Run(async () =>
               {
                   try
                   {
                       loginParams = new LoginParams(userName, password);
                       await Login(loginParams);

                   }
                   catch (OperationCanceledException) { }
                   catch (Exception) { }
               }, ct);
            }
            else
            {
                // Only the first problem is reported, in this order: empty username, invalid
                // username, empty password, short password. An empty username with a short
                // password shows only "Please enter username".
                if (string.IsNullOrEmpty(userName))
                {
                    MyToast.CustomToastShort(this, "Please enter username", Resource.Drawable.colorError);
                    return;
                }
                else if (!validationHelper.isValidEmail(userName))
                {
                    MyToast.CustomToastShort(this, "Please enter valid username", Resource.Drawable.colorError);
                    return;
                }
                if (string.IsNullOrEmpty(password))
                {
                    MyToast.CustomToastShort(this, "Please enter password", Resource.Drawable.colorError);
                    return;
                }
                else if (!string.IsNullOrEmpty(password) && password.Length < 6)
                {
                    MyToast.CustomToastShort(this, "Please enter password minimum 6 characters long", Resource.Drawable.colorError);
                }
            }
        }

        private async Task Login(LoginParams result)
        {
            // This reachability check runs before the sign-in call. When it fails, the connection
            // message is shown and the button is enabled again, with no request made.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    LoginResult response = await _accountsService.Login(result);
                    ct.ThrowIfCancellationRequested();
                    // A null response is handled like a timeout: the button is enabled again and
                    // TIMEOUT_ERROR is shown.
                    if (response != null)
                    {
                        if (response.Success)
                        {
                            // The token is stored before the follow-up loads because those service
                            // calls run after sign-in and need the session; a failed load clears
                            // it again so OnCreate does not treat the next launch as signed in.
                            XamEssentialsPreference.BearerToken = response.Token;
                            // The five loads run concurrently and are awaited together; if any one
                            // throws, the saved token is cleared and the catch below shows the
                            // timeout toast and stays on this screen.
                            try
                            {
                                await Task.WhenAll(GetMasterlookups(), GetPermissions(), GetUserEntities(), GetCurrentUserDetails(), GetContactFilter());
                            }
                            catch (Exception)
                            {
                                XamEssentialsPreference.BearerToken = string.Empty;
                                throw;
                            }
                            // These Intercom calls run on the background thread, and only after
                            // all five loads have finished without throwing.
                            IntercomHelpers.RegisterUser();
                            IntercomHelpers.UpdateUserDetails();
                            IntercomHelpers.LogEvent("logged-in-mobile");
                            // The success path dismisses the dialog, shows the logged-in toast,
                            // opens the main activity and finishes this one.
                            RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                MyToast.CustomToastShort(this, Constants.LOGGED_IN, Resource.Drawable.colorSuccess);
                                intent = new Intent(this, typeof(BelrelixMainActivity));
                                StartActivity(intent);
                                Finish();
                            });
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                btnLogin.Clickable = true;
                                AppHelper.DismissProgressDialog(progressDialog);
                                // The server's failure message has its HTML tags removed before it
                                // is shown in the error toast.
                                MyToast.CustomToastShort(this, TextColorFormatter.RemoveHtmlTagFromString(response.Message), Resource.Drawable.colorError);
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            btnLogin.Clickable = true;
                            AppHelper.DismissProgressDialog(progressDialog);
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        });
                    }
                }
                catch (Exception)
                {
                    // Every exception in Login ends up here and gets the same timeout toast. This
                    // includes cancellation checks and loader failures rethrown after the token is
                    // cleared.
                    RunOnUiThread(() =>
                    {
                        btnLogin.Clickable = true;
                        AppHelper.DismissProgressDialog(progressDialog);
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    btnLogin.Clickable = true;
                    AppHelper.DismissProgressDialog(progressDialog);
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// All five loaders follow the same pattern: a reachability check, cancellation checks
        /// around one service call, then storing the result in a shared static. When the host is
        /// unreachable they show a toast and return without throwing, so Task.WhenAll still
        /// completes and Login carries on to the success path without that data.
        /// </summary>
        public async Task GetMasterlookups()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    Masterlookups _masterLookups = await _lookupService.GetMasterlookups();
                    ct.ThrowIfCancellationRequested();
                    // The fetched master lookups are handed to the saver created in the
                    // constructor.
                    saveMasterlookups.SaveMasterLookupResponse(_masterLookups);

                }
                catch (Exception ex)
                {
                    // Failures are rethrown so that the Task.WhenAll in Login faults, which clears
                    // the saved token.
                    throw ex;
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

        private async Task GetPermissions()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    Dictionary<int, Dictionary<int, bool>> permissions = await _permissionService.GetPermissions();
                    ct.ThrowIfCancellationRequested();
                    // A null result leaves the existing FeaturePermission.Permissions value
                    // unchanged instead of overwriting it.
                    if (permissions != null)
                    {
                        FeaturePermission.Permissions = permissions;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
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

        private async Task GetUserEntities()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    UserEntities userEntities = await _permissionService.GetUserEntities();
                    ct.ThrowIfCancellationRequested();
                    // As with permissions, a null result keeps the existing
                    // FeaturePermission.UserEntities value.
                    if (userEntities != null)
                    {
                        FeaturePermission.UserEntities = userEntities;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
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

        private async Task GetCurrentUserDetails()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CurrentUser currentUser = await _intercomService.GetCurrentUser();
                    ct.ThrowIfCancellationRequested();
                    // Unlike the permission loaders, this assigns the result without a null check,
                    // so a null user replaces any earlier value.
                    CurrentUserData.currentUser = currentUser;
                }
                catch (Exception ex)
                {
                    throw ex;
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

        private async Task GetContactFilter()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CustomTypes contactFilter = await _crmService.GetContactFilterAggregates();
                    ct.ThrowIfCancellationRequested();
                    // The contact filter aggregates are also assigned without a null check,
                    // replacing the previous LookupsData.ContactFilter.
                    LookupsData.ContactFilter = contactFilter;
                }
                catch (Exception ex)
                {
                    throw ex;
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
    }
}
