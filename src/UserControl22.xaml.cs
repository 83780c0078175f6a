/*
 * Holds two LiveCharts series collections, one for GWP and one for costs, and makes the window its
 * own DataContext so XAML bindings find them by property name. The collections start empty and are
 * filled from outside.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LiveCharts;
using LiveCharts.Wpf;


namespace RalveTo
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl22 : Window
    {

        public SeriesCollection SeriesCollectionGwp { get; set; }
        public SeriesCollection SeriesCollectionCosts { get; set; }

        public UserControl22()
        {
            InitializeComponent();
            SeriesCollectionGwp = new SeriesCollection();
            SeriesCollectionCosts = new SeriesCollection();
            this.DataContext = this;
        }

        private void DragMe(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception) { }
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog.
            this.DialogResult = false;
        }


    }
}
