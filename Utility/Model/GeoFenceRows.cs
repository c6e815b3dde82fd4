/*
 * Describes one fence entry by name, centre coordinates, radius, an integer unit code and a fence
 * string.
 */
namespace Utility.Model
{
    public class GeoFenceRows
    {
        public string Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Radius { get; set; }
        public int GeoFenceUnit { get; set; }
        public string Fence { get; set; }
    }
}
