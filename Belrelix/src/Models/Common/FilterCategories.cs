/*
 * Pairs a category name with a count and an id.
 */
namespace Belrelix.Models.Common
{
    public class FilterCategories
    {
        public int id { get; set; }
        public string categoryName { get; set; }
        public int count { get; set; }

        public FilterCategories()
        {

        }

        public FilterCategories(int id, string categoryName, int count)
        {
            this.id = id;
            this.categoryName = categoryName;
            this.count = count;
        }

        /// <summary>
        /// The id stays 0 here, the same value an actual id of 0 would have.
        /// </summary>
        public FilterCategories(string categoryName, int count)
        {
            this.categoryName = categoryName;
            this.count = count;
        }
    }
}
