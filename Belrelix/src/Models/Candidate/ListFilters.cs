/*
 * Holds one shared table of default candidate list filters, keyed by field path. Each value sets a
 * filter's starting Values, MinCount, Placeholder, SearchThreshold and Description. The table is
 * static and can be reassigned, so any code that changes it or its Values lists affects every
 * other reader.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Candidate
{
    public static class ListFilters
    {
        /// <summary>
        /// The values are anonymous types, and their Values type differs by entry. Most use
        /// List&lt;int&gt;, "interviews" and "userId" use a string, and "archived" uses false.
        /// Because these are different types, the dictionary stores object. Readers must go through
        /// dynamic, reflection or serialization to reach the properties. In every entry MinCount
        /// equals SearchThreshold. It is 10 for tags.name, interviews, userId, qualifications.name
        /// and city, and 0 for the rest.
        /// </summary>
        public static Dictionary<string, object> CandidateFilters = new Dictionary<string, object>
        {
            {"pipelineStageId", new
               {
                   Values = new List<int>(),
                   MinCount = 0,
                   Placeholder = string.Empty,
                   SearchThreshold = 0,
                   Description = string.Empty
            }
           },
            {"tags.name", new {
                Values = new List<int>(),
                MinCount = 10,
                Placeholder = string.Empty,
                SearchThreshold = 10,
                Description = string.Empty
            }},
            {"reviewScore", new
                {
                    Values = new List<int>(),
                    MinCount = 0,
                    Placeholder = string.Empty,
                    SearchThreshold = 0,
                    Description = string.Empty
                }},
            {"candidateSourceId", new
                {
                    Values = new List<int>(),
                    MinCount = 0,
                    Placeholder = string.Empty,
                    SearchThreshold = 0,
                    Description = string.Empty
                }},
            {"jobs", new
                {
                    Values = new List<int>(),
                    MinCount = 0,
                    Placeholder = string.Empty,
                    SearchThreshold = 0,
                    Description = string.Empty
                }
            },
            {"interviews", new
               {
                   Values = string.Empty,
                   MinCount = 10,
                   Placeholder = string.Empty,
                   SearchThreshold = 10,
                   Description = string.Empty
                }},
            {"userId", new
                {
                    Values = string.Empty,
                    MinCount = 10,
                    Placeholder = string.Empty,
                    SearchThreshold = 10,
                    Description = string.Empty
                }},
            {"archived", new
                {
                    Values = false,
                    MinCount = 0,
                    Placeholder = string.Empty,
                    SearchThreshold = 0,
                    Description = string.Empty
                }},
            {"qualifications.name", new
                {
                    Values = new List<int>(),
                    MinCount = 10,
                    Placeholder = string.Empty,
                    SearchThreshold = 10,
                    Description = string.Empty
                }},
            {"city", new
                {
                    Values = new List<int>(),
                    MinCount = 10,
                    Placeholder = string.Empty,
                    SearchThreshold = 10,
                    Description = string.Empty
                }},
            {"likes", new
               {
                   Values = new List<int>(),
                   MinCount = 0,
                   Placeholder = string.Empty,
                   SearchThreshold = 0,
                   Description = string.Empty
            }
           },
        };
    }
}
