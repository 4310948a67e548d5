/*
 * Holds a contact attribute as strings, with a single Value, a list of ValueAttribute wrappers and
 * an optional FileUploadAttribute; nothing here says which of these a given attribute uses.
 */
using Belrelix.Models.Common;
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Contacts
{
    public class AttributeVM
    {
        public string Value { get; set; }
        public string TypeId { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public FileUploadAttribute FileUploadAttribute { get; set; }
        public List<ValueAttribute> ValueAttribute { get; set; }
    }
    public class ValueAttribute
    {
        public string Value { get; set; }
    }
}
