using System.Collections.Generic;

namespace Belrelix.Models.Statistics
{
    /// <summary>
    /// Candidate counts for the dashboard.
    /// </summary>
    public class StatisticsVM
    {
        public int NewCandidates { get; set; }
        public int ActiveCandidates { get; set; }
        public int HiredCandidates { get; set; }
    }

    /// <summary>
    /// Donut chart of candidates by source. With SampleData true the dashboard shows its placeholder
    /// chart instead.
    /// </summary>
    public class CandidateSourceChartVM
    {
        public bool SampleData { get; set; }
        public List<ChartItem> data { get; set; }
    }

    /// <summary>
    /// Donut chart of candidates by status; only visible items are drawn.
    /// </summary>
    public class CandidateStatusChartVM
    {
        public bool SampleData { get; set; }
        public List<ChartItem> data { get; set; }
    }

    /// <summary>
    /// One slice; color is parsed by SKColor.Parse.
    /// </summary>
    public class ChartItem
    {
        public string name { get; set; }
        public string color { get; set; }
        public double y { get; set; }
        public bool visible { get; set; }
    }

    /// <summary>
    /// Bar chart of conversions over time.
    /// </summary>
    public class SourcePerformanceVM
    {
        public bool SampleData { get; set; }
        public List<ChartPoint> Data { get; set; }
    }

    /// <summary>
    /// One bar: x is the date in epoch milliseconds.
    /// </summary>
    public class ChartPoint
    {
        public long x { get; set; }
        public double y { get; set; }
    }
}
