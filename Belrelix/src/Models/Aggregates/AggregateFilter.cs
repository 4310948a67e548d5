/*
 * Models a search request made of aggregates, filters, a nested aggregation, three object lists
 * and a query string. Its static helpers build the standard aggregate and nested-filter parts for
 * contact searches. GetNestedFilter reads the shared LookupsData.ContactFilter. It makes one
 * nested filter per distinct filterable field id found in that lookup's contact, filterable and
 * organisation field lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belrelix.DTO.Aggregates;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Belrelix.Utility;

namespace Belrelix.Models.Aggregates
{
    public class AggregateFilter
    {
        public List<AggregateVM> Aggregates { get; set; }
        public List<FilterVM> Filters { get; set; }
        public NestedVM Nested { get; set; }
        public List<object> RC { get; set; }
        public List<object> OC { get; set; }
        public List<object> EC { get; set; }
        public string Query { get; set; }

        /// <summary>
        /// RC, OC, EC and Filters start as empty lists, but Aggregates and Nested stay null until a
        /// caller sets them.
        /// </summary>
        public AggregateFilter()
        {
            RC = new List<object>();
            OC = new List<object>();
            EC = new List<object>();
            Filters = new List<FilterVM>();
        }

        /// <summary>
        /// Aggregate list to fetch all custom tags of contact
        /// </summary>
        public static List<AggregateVM> GetAggregateContactList()
        {
            // Returns a new one-entry list on each call, aggregating over "$Tags._id".
            return new List<AggregateVM>
            {
                new AggregateVM("$Tags._id", 20, string.Empty, false)
            };
        }

        /// <summary>
        /// Add item in filter to fetch all custom fields with filter settings enabled
        /// </summary>
        public static NestedVM GetNestedFilter()
        {
            // filterIdList removes duplicate ids across all three field lists and keeps first-seen
            // order. A field id that is filterable in both contactfields and orgfields yields only
            // one filter.
            List<string> filterIdList = new List<string>();
            List<NestedFilter> nestedFilterList = new List<NestedFilter>();
            // Without loaded contact filter lookups, a NestedVM with default values is returned
            // instead of an empty filter list.
            if (LookupsData.ContactFilter != null)
            {
                if (LookupsData.ContactFilter.contactfields?.Count > 0)
                {
                    foreach (CustomFieldTypes field in LookupsData.ContactFilter.contactfields)
                    {
                        // Fields whose Filterable flag is false are skipped even if they appear in
                        // these lists.
                        if (field.Filterable)
                        {
                            if (!filterIdList.Contains(field.Id))
                            {
                                filterIdList.Add(field.Id);
                            }
                        }
                    }
                }

                if (LookupsData.ContactFilter.filterablefields?.Count > 0)
                {
                    foreach (CustomFieldTypes field in LookupsData.ContactFilter.filterablefields)
                    {
                        if (field.Filterable)
                        {
                            if (!filterIdList.Contains(field.Id))
                            {
                                filterIdList.Add(field.Id);
                            }
                        }
                    }
                }

                if (LookupsData.ContactFilter.orgfields?.Count > 0)
                {
                    foreach (CustomFieldTypes field in LookupsData.ContactFilter.orgfields)
                    {
                        if (field.Filterable)
                        {
                            if (!filterIdList.Contains(field.Id))
                            {
                                filterIdList.Add(field.Id);
                            }
                        }
                    }
                }

                // Each id becomes a filter with an empty search term and size 20, matched on
                // "Attributes.TypeId".
                foreach (string id in filterIdList)
                {
                    nestedFilterList.Add
                    (
                        new NestedFilter(
                            searchTerm: string.Empty,
                            size: 20,
                            propertyTerm: id,
                            propertyName: "Attributes.TypeId"
                        )
                    );
                }

                // Matching ids are looked up under "$Attributes", and the aggregation uses their
                // "value" property.
                return new NestedVM
                {
                    AggregateProperty = "value",
                    NestedProperty = "$Attributes",
                    NestedFilters = nestedFilterList
                };
            }
            else
            {
                return new NestedVM();
            }
        }
    }
}
