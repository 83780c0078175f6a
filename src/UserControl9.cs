/*
 * Holds two LiveCharts series collections, one for GWP and one for costs, both empty at
 * construction. The window is its own DataContext, so XAML bindings reach them and the caller
 * fills them.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.DesignScript.Runtime;
using LiveCharts;
using LiveCharts.Wpf;

namespace RalveTo
{
  [IsVisibleInDynamoLibrary(false)]
    public partial class UserControl9 : Window
    {
        public SeriesCollection SeriesCollectionGwp { get; set; }

		public SeriesCollection SeriesCollectionCosts { get; set; }
        public UserControl9()
        {
          InitializeComponent();
          
          SeriesCollectionGwp = new SeriesCollection();
          SeriesCollectionCosts = new SeriesCollection();

          this.DataContext = this;
    }
   }
}
