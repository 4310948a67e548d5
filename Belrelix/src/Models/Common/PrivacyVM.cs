/*
 * Holds five visibility flags and is the base class of AttachmentVM and FileAttribute; each
 * shorter constructor sets only the leading flags and leaves the rest false.
 */
namespace Belrelix.Models.Common
{
    public class PrivacyVM
    {
        public bool ShowAdmin { get; set; }
        public bool ShowManager { get; set; }
        public bool ShowUser { get; set; }
        public bool ShowExternal { get; set; }
        public bool ShowPublic { get; set; }

        public PrivacyVM(bool showAdmin, bool showManager, bool showUser, bool showExternal, bool showPublic)
        {
            ShowAdmin = showAdmin;
            ShowManager = showManager;
            ShowUser = showUser;
            ShowExternal = showExternal;
            ShowPublic = showPublic;
        }
        /// <summary>
        /// ShowPublic stays false with this constructor.
        /// </summary>
        public PrivacyVM(bool showAdmin, bool showManager, bool showUser, bool showExternal)
        {
            ShowAdmin = showAdmin;
            ShowManager = showManager;
            ShowUser = showUser;
            ShowExternal = showExternal;
        }

        /// <summary>
        /// ShowExternal and ShowPublic both stay false with this constructor.
        /// </summary>
        public PrivacyVM(bool showAdmin, bool showManager, bool showUser)
        {
            ShowAdmin = showAdmin;
            ShowManager = showManager;
            ShowUser = showUser;
        }

        /// <summary>
        /// Leaves all five flags false; derived constructors that name no base constructor run this
        /// one.
        /// </summary>
        public PrivacyVM()
        { }
    }
}
