/*
 * Holds a typed info item that is built either with a title or with a coordinate pair, each
 * alongside a description.
 */
using System;

namespace Belrelix.Models.Common
{
	public class InfoVM
    {
        public int Type { get; set; }
        public string Title { get; set; }
        public string Description{ get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public InfoVM() { }

        /// <summary>
        /// Latitude and Longitude stay 0.0 here, which is itself a valid coordinate, so those
        /// values alone do not show that no position was given.
        /// </summary>
        public InfoVM(int type, string title, string description)
        {
            Type = type;
            Title = title;
            Description = description;
        }

        public InfoVM(int type, double lat, double lon, string description)
        {
            Type = type;
            Latitude = lat;
            Longitude = lon;
            Description = description;
        }
    }
}
