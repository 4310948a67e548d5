namespace Belrelix.Models.Common
{
    /// <summary>
    /// A job's title and description in one language; UserData.GetJobDescription builds the
    /// primary one.
    /// </summary>
    public class JobDescription
    {
        public int Id { get; set; }
        public int LanguageId { get; set; }
        public bool IsPrimary { get; set; }
        public string LanguageName { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
