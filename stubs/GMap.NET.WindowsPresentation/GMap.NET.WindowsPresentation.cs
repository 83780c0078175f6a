// Stand-in for GMap.NET (GMap.NET.Core and GMap.NET.WindowsPresentation), named as UserControl13.xaml
// asks: only the members that RalveTo calls. No map tiles can be fetched, so the control draws no map;
// it keeps its position, zoom and markers. On Windows the real GMap.NET assemblies take this one's place.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; }
        public double Lng { get; }
    }
}

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
    }

    public class GoogleSatelliteMapProvider : GMapProvider
    {
        public static readonly GoogleSatelliteMapProvider Instance = new GoogleSatelliteMapProvider();

        private GoogleSatelliteMapProvider()
        {
        }
    }
}

namespace GMap.NET.WindowsPresentation
{
    using GMap.NET.MapProviders;

    public class GMapMarker
    {
        public GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; }
        /// <summary>
        /// What the map shows at the marker's position.
        /// </summary>
        public UIElement Shape { get; set; }
    }

    public class GMapControl : Control
    {
        public bool ShowCenter { get; set; }
        public GMapProvider MapProvider { get; set; }
        public PointLatLng Position { get; set; }
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }
        public double Zoom { get; set; }
        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();

        /// <summary>
        /// Centres Position on the middle of the box around the markers; false when there are none.
        /// Markers here have no z-index, so zIndex is not used and every marker counts.
        /// </summary>
        public bool ZoomAndCenterMarkers(int? zIndex)
        {
            if (Markers.Count == 0)
                return false;

            double minLat = Markers.Min(m => m.Position.Lat), maxLat = Markers.Max(m => m.Position.Lat);
            double minLng = Markers.Min(m => m.Position.Lng), maxLng = Markers.Max(m => m.Position.Lng);
            Position = new PointLatLng((minLat + maxLat) / 2, (minLng + maxLng) / 2);
            return true;
        }
    }
}
