/*
 * Carries a comment's content together with the four visibility flags of the PrivacyVM base, which
 * both constructors pass straight through. One constructor fills the id, the owning entity and the
 * body and HTML pair. The other fills only Text, so a caller gets one set of fields or the other,
 * and the rest keep their defaults.
 */
using Belrelix.Models.Common;

namespace Belrelix.DTO
{
    public class CommentsParams : PrivacyVM
    {
        public int Id { get; set; }
        public int EntityId { get; set; }
        public string EntityType { get; set; }
        public string Body { get; set; }
        public string Html { get; set; }


        public CommentsParams(int id, int entityId, string entityType, string body, string html, bool showAdmin, bool showManager, bool showUser, bool showExternal) : base(showAdmin, showManager, showUser, showExternal)
        {
            Id = id;
            EntityId = entityId;
            EntityType = entityType;
            Body = body;
            Html = html;
        }
        /// <summary>
        /// Leaves Id and EntityId at zero and EntityType, Body and Html null.
        /// </summary>
        public CommentsParams(bool showAdmin, bool showManager, bool showUser, bool showExternal, string text) : base(showAdmin, showManager, showUser, showExternal)
        {
            Text = text;
        }
        public string Text { get; set; }
    }
}
