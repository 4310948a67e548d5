namespace Belrelix.Models.Lookups
{
    /// <summary>
    /// A saved interview venue; coordinates are null when the venue has none.
    /// </summary>
    public class VenueList
    {
        public string Venue { get; set; }
        public string Address { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }

        /// <summary>
        /// The venue dropdown shows the venue name.
        /// </summary>
        public override string ToString()
        {
            return Venue;
        }
    }
}
