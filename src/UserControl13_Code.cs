/*
 * A map window using GMap.NET with satellite tiles. Callers set latitude, longitude,
 * projectLocation, lats, longs and doners after construction and before showing it. Load adds the
 * project pin at latitude and longitude. Components adds one pin per entry in lats, labelled from
 * doners, and then fits the view to the pins. Pins are never removed, so each click adds another
 * set on top.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsPresentation;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace RalveTo
{
    /// <summary>
    /// Interaction logic for UserControl13.xaml
    /// </summary>
    [global::Autodesk.DesignScript.Runtime.IsVisibleInDynamoLibrary(false)]
    public partial class UserControl13 : Window
    {
        public double latitude;
        public double longitude;
        public string projectLocation;
        /// <summary>
        /// lats, longs and doners are parallel: entry i of each describes one pin. longs and doners
        /// need at least lats.Count entries. doners stays null unless it is assigned.
        /// </summary>
        public List<double> lats = new List<double>();
        public List<double> longs = new List<double>();
        public List<string> doners;

        public UserControl13()
        {
            InitializeComponent();

            mapView.ShowCenter = false;
            mapView.MapProvider = GoogleSatelliteMapProvider.Instance;
            // latitude and longitude are still 0 here, because callers can set them only after
            // construction, so the first view sits at 0,0 at whole-world zoom.
            mapView.Position = new PointLatLng(latitude, longitude);
            mapView.MinZoom = 1;
            mapView.MaxZoom = 20;
            mapView.Zoom = 1;
        }

        private void load_Click(object sender, RoutedEventArgs e)
        {
            mapView.MapProvider = GoogleSatelliteMapProvider.Instance;
            mapView.Position = new PointLatLng(latitude, longitude);
            mapView.MinZoom = 5;
            mapView.MaxZoom = 20;
            mapView.Zoom = 15;

            // Each click adds one more project pin. The Markers list is not cleared.
            GMapMarker marker = new GMapMarker(new PointLatLng(latitude, longitude));
            marker.Shape = new System.Windows.Controls.Image
            {
                Source = new BitmapImage(new Uri(@"pack://application:,,,/RalveTo;component/Icons/project.png")),
                Width = 30,
                Height = 30,
                ToolTip = "Project location: " + projectLocation,
                Visibility = Visibility.Visible,
            };
            mapView.Markers.Add(marker);
        }

        private void components_Click(object sender, RoutedEventArgs e)
        {
            mapView.MapProvider = GoogleSatelliteMapProvider.Instance;
            mapView.Position = new PointLatLng(latitude, longitude);
            mapView.MinZoom = 5;
            mapView.MaxZoom = 20;
            mapView.Zoom = 15;

            for (int i = 0; i < lats.Count; i++)
            {
                GMapMarker marker = new GMapMarker(new PointLatLng(lats[i], longs[i]));
                marker.Shape = new System.Windows.Controls.Image
                {
                    Source = new BitmapImage(new Uri(@"pack://application:,,,/RalveTo;component/Icons/sticker.png")),
                    Width = 20,
                    Height = 20,
                    ToolTip = doners[i],
                    Visibility = Visibility.Visible,
                };
                mapView.Markers.Add(marker);
            }
            // Re-centres and rezooms around the added pins, replacing the zoom of 15 set above.
            mapView.ZoomAndCenterMarkers(null);
        }

        private void DragMe(object sender, MouseButtonEventArgs e)
        {
            try { this.DragMove(); }
            catch (Exception) { }
        }

        private void Close (object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
