/*
 * Review decisions with explicit values: NotSure is 0, then DefinitelyYes 1 through DefinitelyNo
 * 4.
 */
namespace Belrelix.Entities
{
    public class ReviewsEnum
    {
        public ReviewsEnum()
        {
        }
        #region ReviewDecisions 
        public enum ReviewDecisions
        {
            NotSure = 0,
            DefinitelyYes = 1,
            Yes = 2,
            No = 3,
            DefinitelyNo = 4
        }
        #endregion
    }
}
