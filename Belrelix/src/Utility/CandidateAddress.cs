/*
 * Joins whichever parts of a postal address are present into one comma-separated line.
 */
namespace Belrelix.Utility
{
    public class CandidateAddress
    {
        /// <summary>
        /// A part counts as present when it is neither null nor empty. The branches cover each of
        /// the 15 combinations with at least one part present and join those parts with ", " in the
        /// fixed order address, city, state, country. Example: address "A", city null, state "",
        /// country "C" matches the address-and-country branch and gives "A, C". Whitespace-only
        /// parts count as present and are kept as they are.
        /// </summary>
        public static string GetCandidateAddress(string address, string city, string state, string country)
        {
            // No branch matches when all four parts are missing, so this empty value is what gets
            // returned then.
            string candidate_address = string.Empty;
            if (!string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                // All four present: "A", "B", "C", "D" gives "A, B, C, D".
                candidate_address = address + ", " + city + ", " + state + ", " + country;
            }
            else if (!string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && string.IsNullOrEmpty(country))
            {
                candidate_address = address + ", " + city + ", " + state;
            }
            else if (!string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                candidate_address = address + ", " + city + ", " + country;
            }
            else if (!string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) && string.IsNullOrEmpty(country))
            {
                candidate_address = address + ", " + city;
            }
            else if (!string.IsNullOrEmpty(address) && string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                candidate_address = address + ", " + state + ", " + country;
            }
            else if (!string.IsNullOrEmpty(address) && string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && string.IsNullOrEmpty(country))
            {
                candidate_address = address + ", " + state;
            }
            else if (!string.IsNullOrEmpty(address) && string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                candidate_address = address + ", " + country;
            }
            else if (!string.IsNullOrEmpty(address) && string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) && string.IsNullOrEmpty(country))
            {
                candidate_address = address;
            }
            else if (string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                candidate_address = city + ", " + state + ", " + country;
            }
            else if (string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && string.IsNullOrEmpty(country))
            {
                candidate_address = city + ", " + state;
            }
            else if (string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                candidate_address = city + ", " + country;
            }
            else if (string.IsNullOrEmpty(address) && string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                candidate_address = state + ", " + country;
            }
            else if (string.IsNullOrEmpty(address) && !string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) && string.IsNullOrEmpty(country))
            {
                candidate_address = city;
            }
            else if (string.IsNullOrEmpty(address) && string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state) && string.IsNullOrEmpty(country))
            {
                candidate_address = state;
            }
            else if (string.IsNullOrEmpty(address) && string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) && !string.IsNullOrEmpty(country))
            {
                candidate_address = country;
            }
            return candidate_address;
        }
    }
}
