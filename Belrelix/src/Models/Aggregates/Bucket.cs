/*
 * Bucket holds one selectable result with ids, names and count. BucketData groups buckets with
 * paging, selection and count.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Aggregates
{
    public class Bucket
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public int Count { get; set; }
        public bool Selected { get; set; }

    }

    public class BucketData
    {
        public bool HasMorePages { get; set; }
        public List<Bucket> Bucket { get; set; }
        public bool isSelected { get; set; }
        public int Count { get; set; }
    }
}
