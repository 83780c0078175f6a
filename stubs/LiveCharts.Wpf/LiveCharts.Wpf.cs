// Stand-in for the LiveCharts and LiveCharts.Wpf assemblies, named LiveCharts.Wpf as the XAML of
// UserControl9, 19, 22 and 25 asks: only the members that RalveTo uses. LiveCharts is a chart renderer
// and is not rebuilt: the pie chart holds its series and draws nothing. On Windows the real
// LiveCharts.dll and LiveCharts.Wpf.dll take this one's place.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace LiveCharts
{
    /// <summary>
    /// The series of a chart; the caller fills it.
    /// </summary>
    public class SeriesCollection : ObservableCollection<object>
    {
    }

    public enum LegendLocation
    {
        None,
        Bottom
    }
}

namespace LiveCharts.Wpf
{
    public class PieChart : Control
    {
        public static readonly DependencyProperty SeriesProperty =
            DependencyProperty.Register("Series", typeof(SeriesCollection), typeof(PieChart));

        public SeriesCollection Series
        {
            get { return (SeriesCollection)GetValue(SeriesProperty); }
            set { SetValue(SeriesProperty, value); }
        }

        public LegendLocation LegendLocation { get; set; }
        public bool Hoverable { get; set; }
    }
}
