/*
 * Sets visibility for one note, review, document or contact. The constructor passes five flags,
 * showPublic among them, to the PrivacyVM base and keeps the four ids here. The empty constructor
 * leaves every id at zero.
 */
using Belrelix.Models.Common;

namespace Belrelix.DTO
{
    public class NotePrivacyParams : PrivacyVM
    {
        public NotePrivacyParams(int noteId, int reviewId, int documentId, int contactId, bool showAdmin, bool showManager, bool showUser, bool showExternal, bool showPublic) : base(showAdmin, showManager, showUser, showExternal, showPublic)
        {
            NoteId = noteId;
            ReviewId = reviewId;
            DocumentId = documentId;
            ContactId = contactId;
            ShowAdmin = showAdmin;
        }

        public NotePrivacyParams()
        {
        }

        public int NoteId { get; set; }
        public int ReviewId { get; set; }
        public int DocumentId { get; set; }
        public int ContactId { get; set; }
    }
}
