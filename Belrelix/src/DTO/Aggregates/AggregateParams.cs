/*
 * Holds the parameters of an aggregate search request: the aggregates to compute, grouped filters,
 * nested aggregate settings, three untyped lists RC, OC and EC, and a flag plus strings for mode,
 * list and query. The constructor gives every list except Aggregates an empty instance. Aggregates
 * therefore stays null until a caller assigns it, for example from one of the two static factory
 * methods, each of which builds a fresh default aggregate set.
 */
using System.Collections.Generic;

namespace Belrelix.DTO.Aggregates
{
    public class AggregateParams
    {
        public List<AggregateVM> Aggregates { get; set; }

        public List<FilterVM> Filters { get; set; }

        public List<NestedVM> Nested { get; set; }

        public List<object> RC { get; set; }
        public List<object> OC { get; set; }
        public List<object> EC { get; set; }

        public bool ShowAllJobs { get; set; }

        public string Mode { get; set; }

        public string List { get; set; }

        public string Query { get; set; }

        public AggregateParams()
        {
            RC = new List<object>();
            OC = new List<object>();
            EC = new List<object>();
            Nested = new List<NestedVM>();
            Filters = new List<FilterVM>();
        }

        /// <summary>
        /// Returns a new list on each call, so a caller can change sizes or search terms without
        /// affecting later calls. All 14 entries have an empty search term and Nested set to false,
        /// with sizes from 0 to 50.
        /// </summary>
        public static List<AggregateVM> GetAggregate()
        {
            return new List<AggregateVM>
            {
                new AggregateVM("jobApplications.statusId",50,"",false),
                new AggregateVM("tags.name",20,"",false),
                new AggregateVM("scores.reviewScore",20,"",false),
                new AggregateVM("candidateSourceId",50,"",false),
                new AggregateVM("jobApplications.jobId",20,"",false),
                new AggregateVM("interviews",20,"",false),
                new AggregateVM("userId",20,"",false),
                new AggregateVM("archived",2,"",false),
                new AggregateVM("qualifications.name",20,"",false),
                new AggregateVM("city",20,"",false),
                new AggregateVM("likes",2,"",false),
                new AggregateVM("skills.name",20,"",false),
                new AggregateVM("languages.name",20,"",false),
                new AggregateVM("lastConnected",0,"",false)
            };
        }

        /// <summary>
        /// Job-side counterpart of GetAggregate with 9 entries, again built fresh on each call, all
        /// unnested and with empty search terms.
        /// </summary>
        public static List<AggregateVM> GetAggregateJobs()
        {
            return new List<AggregateVM>
            {
                new AggregateVM("department.id",20,"",false),
                new AggregateVM("locations.id",20,"",false),
                new AggregateVM("divisions.id" ,20,"",false),
                new AggregateVM("function.id",20,"",false),
                new AggregateVM("companyId.keyword",20,"",false),
                new AggregateVM("userId",50,"",false),
                new AggregateVM("jobManagers",50,"",false),
                new AggregateVM("likes",2,"",false),
                new AggregateVM("archived",2,"",false)
            };
        }
    }
}
