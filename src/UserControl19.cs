/*
 * A window that holds two LiveCharts SeriesCollection properties as binding targets, both empty
 * when it opens; its own handlers only drag it and close it with DialogResult false.
 */
using LiveCharts;
using System;
using System.Windows;



namespace RalveTo
{
    [Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibraryAttribute(false)]
    public partial class UserControl19 : Window
    {

        public SeriesCollection SeriesCollectionGwp { get; set; }
        public SeriesCollection SeriesCollectionCosts { get; set; }

        public UserControl19()
        {
            InitializeComponent();

            SeriesCollectionGwp = new SeriesCollection();
            SeriesCollectionCosts = new SeriesCollection();

            // The collections are created before DataContext is set because these plain properties
            // raise no change notification, so bindings must find them already assigned.
            DataContext = this;

        }

        private void DragMe(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                DragMove();
            }
            catch (Exception) { }
        }

        private void Close(object sender, RoutedEventArgs e)
        {

            this.DialogResult = false;
        }


    }
}
