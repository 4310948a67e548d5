// Stand-in for Microcharts and Microcharts.Droid (charts drawn with SkiaSharp): a chart keeps its
// entries, and a ChartView shows them as "label: value" in the screen dump instead of drawing.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using SkiaSharp;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float value) { Value = value; }
        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<ChartEntry> Entries { get; set; } = new ChartEntry[0];
        public float LabelTextSize { get; set; } = 16;
        public float Margin { get; set; } = 20;
    }

    public class DonutChart : Chart
    {
        public float HoleRadius { get; set; }
    }

    public class BarChart : Chart { }
}

namespace Microcharts.Droid
{
    public class ChartView : Android.Views.View
    {
        public ChartView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Chart Chart { get; set; }
        public override string ScreenText => Chart == null ? null : string.Join(", ", Chart.Entries.Select(e => $"{e.Label}: {e.ValueLabel ?? e.Value.ToString()}"));
    }
}
