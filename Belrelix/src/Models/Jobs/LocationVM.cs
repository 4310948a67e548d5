namespace Belrelix.Models.Jobs
{
    /// <summary>
    /// A postal address; Type is its label.
    /// </summary>
    public class LocationVM
    {
        public string Type { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// One of a job's locations; nothing in the app reads or sets its members.
    /// </summary>
    public class JobLocationVM
    {
    }
}
