/*
 * Shows two chart series collections, one for GWP and one for costs, in a draggable window. Both
 * start empty and are exposed through the window itself as data context, so whatever the caller
 * adds to them reaches the bound charts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl25.xaml
    /// </summary>
    /// 
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl25 : Window
    {
        public LiveCharts.SeriesCollection SeriesCollectionGwp { get; set; }
        public LiveCharts.SeriesCollection SeriesCollectionCosts { get; set; }

        public UserControl25()
        {
            InitializeComponent();

            this.SeriesCollectionGwp = new LiveCharts.SeriesCollection();
            this.SeriesCollectionCosts = new LiveCharts.SeriesCollection();
            // Set after both collections exist, so bindings resolve against non-null properties.
            DataContext = this;
        }

        private void DragMe(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left mouse button is not down, and that case is
                // ignored.
                this.DragMove();
            }
            catch (Exception)
            {
            }
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
