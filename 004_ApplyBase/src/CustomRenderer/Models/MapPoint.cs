namespace Apply.Base.CustomRenderer.Models
{
    /// <summary>
    /// A position on a FormsMap in degrees.
    /// </summary>
    public class MapPoint
    {
        public MapPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
