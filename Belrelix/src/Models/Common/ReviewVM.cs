/*
 * Carries one review between layers: category, score, comment, per-star click flags, five ck flags
 * and a decision code. Each constructor fills a different subset of properties, and anything it
 * skips keeps its C# default. ToString yields Name.
 */
namespace Belrelix.Models.Common
{
    public class ReviewVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public int? ReviewCategoryId { get; set; }
        public string ReviewCategory { get; set; }
        public float Score { get; set; }
        public string Comment { get; set; }
        public int? SortOrder { get; set; }
        public int type { get; set; }
        public bool Star1Clicked { get; set; }
        public bool Star2Clicked { get; set; }
        public bool Star3Clicked { get; set; }
        public bool Star4Clicked { get; set; }
        public bool Star5Clicked { get; set; }
        public bool ckAdmin { get; set; }
        public bool ckManager { get; set; }
        public bool ckUser { get; set; }
        public bool ckExternal { get; set; }
        public bool ckPublic { get; set; }
        public string comment { get; set; }
        public int decision { get; set; }

        /// <summary>
        /// Only this constructor gives type a non-zero default, 2; the id/name/category and
        /// name-only constructors leave it at 0.
        /// </summary>
        public ReviewVM() {
            type = 2;
        }

        /// <summary>
        /// Fills the lowercase comment property, not Comment, and leaves Name null, so ToString
        /// returns null for objects built here.
        /// </summary>
        public ReviewVM(int _type, string comment, bool ckadmin, bool ckmanager, bool ckuser, bool ckexternal, bool ckpublic)
        {
            type = _type;
            this.comment = comment;
            ckAdmin = ckadmin;
            ckManager = ckmanager;
            ckUser = ckuser;
            ckExternal = ckexternal;
            ckPublic = ckpublic;

        }

        public ReviewVM(int _type) {
            type = _type;
        }


        /// <summary>
        /// The comment argument goes to Comment with a capital C; lowercase comment stays null.
        /// </summary>
        public ReviewVM(int id, string name, int? reviewCategoryId, string reviewCategory, float score, string comment)
        {
            Id = id;
            Name = name;
            ReviewCategoryId = reviewCategoryId;
            ReviewCategory = reviewCategory;
            Score = score;
            Comment = comment;
        }

		public ReviewVM(string name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
