/*
 * One email entry with id, type, value and default flag. Its only constructor takes all four
 * values, so there is no parameterless way to create one.
 */
using System;

namespace Belrelix.DTO.Candidate
{
    public class Email
    {
        public Email(int id, string type, string value, bool isDefault)
        {
            Id = id;
            Type = type;
            Value = value;
            IsDefault = isDefault;
        }

        public int Id { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public bool IsDefault { get; set; }

    }
}
