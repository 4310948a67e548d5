/*
 * Defines a filter made of property, operator and value items joined by a logical word, plus DTO
 * copies of it. FilterDTO copies the L of a CustomFilter and wraps each item in a FilterItemDTO,
 * keeping the same order.
 */
using System.Collections.Generic;
namespace Belrelix.Models.Candidate
{
    public class CommonModelFilters
    {
        public class CustomFilter
        {
            /// <summary>
            /// Defaults to "and" with an empty item list, so a new filter has no conditions.
            /// </summary>
            public string L = "and";
            public List<CustomFilterItem> F = new List<CustomFilterItem>();
        }

        public class CustomFilterItem
        {
            public string P = ""; // property name
            public string O = ""; // operator
            public string V = ""; // value
        }

        public class FilterItemDTO
        {
            private string P = "";
            private string O = "";
            private string V = "";
            public FilterItemDTO(CustomFilterItem filterItem)
            {
                P = filterItem.P;
                O = filterItem.O;
                V = filterItem.V;
            }
        }

        public class FilterDTO{
            private string L = "";
            private List<FilterItemDTO> F = new List<FilterItemDTO>();

            public FilterDTO(CommonModelFilters.CustomFilter filter)
            {
                L = filter.L;
                // Walks the list by index in order. A null filter or a null F list throws
                // NullReferenceException, and an empty list yields an empty F.
                for (int i = 0, il = filter.F.Count; i < il; i++)
                {
                    F.Add(new FilterItemDTO(filter.F[i]));
                }
            }
        }

        public class SmartFilters
        {
            private List<string> RC = new List<string>();
            private List<string> OC = new List<string>();
            private List<string> EC = new List<string>();
        }

        
    }
}
