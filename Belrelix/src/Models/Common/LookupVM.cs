/*
 * Text/value item for pick lists, carrying checked and default flags, a bool named Type and a
 * count.
 */
using System;

namespace Belrelix.Models.Common
{
    public class LookupVM
    {
        /// <summary>
        /// DefaultValue is metadata only; isChecked starts false because that is bool's default.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool isChecked { get; set; }

        public bool IsDefault { get; set; }

        public bool Type { get; set; }

        public string Text { get; set; }

        public string Value { get; set; }
        public int Count { get; set; }

        public LookupVM() { }

        public LookupVM(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public LookupVM(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Returns Text, which is null for an object built with the empty constructor.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
