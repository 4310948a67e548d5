/*
 * Fixed texts for user notifications. Most success results start with the "Success - " prefix that
 * Success itself holds, while prompts for missing input start with "Please".
 */
namespace Belrelix.Helpers
{
    /// <summary>
    /// Because these are const, their values are copied into referencing code at compile time.
    /// Changing one therefore requires rebuilding every assembly that uses it.
    /// </summary>
    public static class ToastMessage
    {
        public const string Success = "Success - ";
        public const string Failed = "Failed";
        public const string AddComment = "Please add comment";
        public const string CommentAdded = "Success - Comment Added";
        public const string CommentEdited = "Success - Comment Edited";
        public const string TaskAdded = "Success - Task Added";
        public const string TaskEdited = "Success - Task Edited";
        public const string FileDeleted = "Success - File Deleted";
        public const string ContactDeleted = "Success - Contact Deleted";
        public const string FileUploaded = "Success - File uploaded";
        public const string ContactFav = "Success - Contact added to favorites";
        public const string ContactUnFav = "Success - Contact removed from favorites";
        public const string EnterTitle = "Please add title";
        public const string EnterMesg = "Please enter message to send";
        public const string SmsSent = "Success - SMS sent";
        public const string EnterSubject = "Please enter subject";
        public const string EnterContent = "Please enter content to send mail";
        public const string EmailSent = "Success - Email sent";
        public const string EmailNotSent = "Failed - Email sent";
        public const string TaskCompleted = "Success - Task Completed";
        /// <summary>
        /// RatingAdded and RatingRemoved carry no "Success - " prefix, unlike the other results.
        /// </summary>
        public const string RatingAdded = "Ratings Added";
        public const string RatingRemoved = "Ratings Removed";
        
    }
}
