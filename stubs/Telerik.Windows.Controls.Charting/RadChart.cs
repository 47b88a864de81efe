// Stand-in for Telerik's RadChart, which no package registry here serves: only the members that
// WpfApplication1 calls, drawing its series as 100% stacked horizontal bars with a legend.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Chart control that draws its series mappings once ItemsSource is set.
    /// </summary>
    public class RadChart : ContentControl
    {
        // Segment and legend colour of each mapping, by its position in SeriesMappings.
        private static readonly Brush[] palette = { Brushes.SteelBlue, Brushes.DarkOrange, Brushes.SeaGreen };
        private IEnumerable itemsSource;

        public ChartView DefaultView { get; } = new ChartView();
        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        public IEnumerable ItemsSource
        {
            get { return this.itemsSource; }
            set { this.itemsSource = value; this.Draw(); }
        }

        private void Draw()
        {
            // Element k of the array at a mapping's CollectionIndex is its value in category k.
            List<IList> arrays = this.itemsSource.Cast<IList>().ToList();
            Func<SeriesMapping, int, double> valueOf = (m, k) => Convert.ToDouble(arrays[m.CollectionIndex][k]);
            int categories = this.SeriesMappings.Min(m => arrays[m.CollectionIndex].Count);
            UniformGrid bars = new UniformGrid { Columns = 1 };
            for (int k = 0; k < categories; k++)
            {
                // Mappings that share a stack group fill one bar of the category together.
                foreach (var stack in this.SeriesMappings.GroupBy(m => m.SeriesDefinition.StackGroupName))
                {
                    double sum = stack.Sum(m => valueOf(m, k));
                    Grid bar = new Grid { Margin = new Thickness(4) };
                    foreach (SeriesMapping m in stack)
                    {
                        double value = valueOf(m, k);
                        // A star width of the value itself gives the segment its share of the bar.
                        bar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(value, GridUnitType.Star) });
                        TextBlock label = new TextBlock { Text = (value / sum).ToString("P0"), HorizontalAlignment = HorizontalAlignment.Center };
                        DockPanel.SetDock(label, Dock.Top);
                        DockPanel segment = new DockPanel { Children = { label, new Border { Background = this.BrushOf(m) } } };
                        Grid.SetColumn(segment, bar.Children.Count);
                        bar.Children.Add(segment);
                    }
                    bars.Children.Add(bar);
                }
            }
            StackPanel legend = new StackPanel { Margin = new Thickness(8) };
            this.SeriesMappings.ForEach(m => legend.Children.Add(new TextBlock { Text = m.LegendLabel, Foreground = this.BrushOf(m) }));
            DockPanel.SetDock(legend, Dock.Right);
            this.Content = new DockPanel { Children = { legend, bars } };
        }

        private Brush BrushOf(SeriesMapping mapping) => palette[this.SeriesMappings.IndexOf(mapping) % palette.Length];
    }
}

namespace Telerik.Windows.Controls.Charting
{
    /// <summary>
    /// The chart's view; the stand-in draws no axis, so its axes only keep their Visibility.
    /// </summary>
    public class ChartView
    {
        public ChartArea ChartArea { get; } = new ChartArea();
    }

    public class ChartArea
    {
        public UIElement AxisX { get; } = new UIElement();
        public UIElement AxisY { get; } = new UIElement();
    }

    public class SeriesMapping
    {
        public HorizontalStackedBar100SeriesDefinition SeriesDefinition { get; set; }
        public string LegendLabel { get; set; }
        public int CollectionIndex { get; set; }
        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class ItemMapping
    {
        public DataPointMember DataPointMember { get; set; }
    }

    public enum DataPointMember { YValue }

    /// <summary>
    /// Series drawn as 100% stacked horizontal bars, its labels always outside, above the segment.
    /// </summary>
    public class HorizontalStackedBar100SeriesDefinition
    {
        public LabelSettings LabelSettings { get; } = new LabelSettings();
        public string StackGroupName { get; set; }
    }

    public class LabelSettings
    {
        public LabelDisplayMode LabelDisplayMode { get; set; }
    }

    public enum LabelDisplayMode { Outside }
}
