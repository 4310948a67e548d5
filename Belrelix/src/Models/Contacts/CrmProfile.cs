/*
 * Holds one profile entry with title, subtitle, attribute type, type and a list of tags.
 */
using Belrelix.Models.Common;
using Belrelix.Models.Jobs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Contacts
{
    public class CrmProfile
    {
        /// <summary>
        /// Sets ViewType to 2, so a new object starts with that value rather than 0; ItemType has
        /// no such default and reads 0.
        /// </summary>
        public CrmProfile()
        {
            ViewType = 2;
        }
        public string Id { get; set; }
        public int ViewType { get; set; }
        public int ItemType { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string AttributeType { get; set; }
        public string Type { get; set; }
        public List<Tag> Tags { get; set; }
    }
}
