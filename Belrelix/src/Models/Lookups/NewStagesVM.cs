/*
 * Pipeline type with its stages held in an int-keyed dictionary.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Lookups
{
    public class NewStagesVM
    {
        public int? PipelineType { get; set; }
        public IDictionary<int, PipelineStageVM> Stages { get; set; }
    }
}
