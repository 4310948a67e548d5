/*
 * Generic page of results: the items of type T, an optional total count, and untyped aggregate and
 * error payloads.
 */
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Common
{
    public class DataRequest<T>
    {
        public List<T> Data { get; set; }
        public int? Total { get; set; }
        public Object AggregateResults { get; set; }
        public Object Errors { get; set; }
    }
}
