/*
 * One job portal with its details and a Products list of JobPortalProductListVM entries. The
 * constructor gives each new instance an empty Products list, a layoutType of 2 and isSelected set
 * to false.
 */
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Lookups
{
    public class JobPortalListVM
    {
        public int layoutType { get; set; }
        public int? PortalId { get; set; }
        public int? ProductId { get; set; }
        public string PortalName { get; set; }
        public string ProductName { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public bool RequireApproval { get; set; }
        public string Description { get; set; }
        public string Logo { get; set; }
        public bool IsActive { get; set; }
        public bool IsVisible { get; set; }
        public int? Price { get; set; }
        public List<JobPortalProductListVM> Products { get; set; }
        public bool isSelected { get; set; }

        public JobPortalListVM()
        {
            // Because the list starts empty, callers can add products without a null check, unless
            // the setter later replaces it with null.
            Products = new List<JobPortalProductListVM>();
            layoutType = 2;
            isSelected = false;
        }

    }
}
