// Stand-in for Google Play Services Maps (Android.Gms.Maps, Android.Gms.Maps.Model), the Gms Tasks awaiter and
// Firebase Analytics, written from the calls of the Android head (002) and the maps binding (011). GoogleMap keeps
// its markers, polygons and camera as objects to read back, takes polylines and tile overlays but draws none, and ends
// a camera move in camera idle as on a device. Analytics go to the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    /// <summary>The map view; its map is handed to GetMapAsync's callback on the main thread.</summary>
    public class MapView : FrameLayout
    {
        public MapView(Context context)
            : base(context)
        {
        }

        /// <summary>The view's map (read by the host to act on it).</summary>
        public GoogleMap Map { get; } = new GoogleMap();

        public bool IsResumed { get; private set; }

        public void OnCreate(Bundle savedInstanceState)
        {
        }

        public void OnResume() => IsResumed = true;

        public void OnPause() => IsResumed = false;

        public void OnDestroy()
        {
        }

        public void GetMapAsync(IOnMapReadyCallback callback) => Looper.MainLooper.Post(() => callback.OnMapReady(Map));
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool MyLocationButtonEnabled { get; set; } = true;

        public bool CompassEnabled { get; set; } = true;

        public bool MapToolbarEnabled { get; set; } = true;

        public bool ZoomControlsEnabled { get; set; }

        public bool ScrollGesturesEnabled { get; set; } = true;

        public bool ZoomGesturesEnabled { get; set; } = true;

        public bool TiltGesturesEnabled { get; set; } = true;

        public bool RotateGesturesEnabled { get; set; } = true;

        public void SetAllGesturesEnabled(bool enabled) =>
            ScrollGesturesEnabled = ZoomGesturesEnabled = TiltGesturesEnabled = RotateGesturesEnabled = enabled;
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply)
        {
            Apply = apply;
        }

        internal Func<CameraPosition, CameraPosition> Apply { get; }
    }

    public static class CameraUpdateFactory
    {
        // The map's size in pixels, for fitting bounds (the stand-in phone's screen).
        private const int MapWidth = 1080;
        /// <summary>
        /// The Maps SDK measures the real map view and throws if it has not been laid out yet. Here
        /// bounds are always fitted to this fixed 1080 x 2160 size.
        /// </summary>
        private const int MapHeight = 2160;

        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(c => new CameraPosition(latLng, zoom));

        public static CameraUpdate ZoomTo(float zoom) => new CameraUpdate(c => new CameraPosition(c.Target, zoom));

        /// <summary>Centres the bounds and takes the largest Web-Mercator zoom at which they fit inside the padding.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(c =>
        {
            double Y(double lat) => Math.Log(Math.Tan((Math.PI / 4) + (lat * Math.PI / 360)));
            // Bounds that cross the 180th meridian (southwest longitude above northeast) give a
            // negative span, which is floored at 1e-9, so the zoom ends clamped at 21. The SDK
            // fits such bounds across the meridian.
            var lngSpan = Math.Max(bounds.Northeast.Longitude - bounds.Southwest.Longitude, 1e-9) / 360;
            var latSpan = Math.Max(Y(bounds.Northeast.Latitude) - Y(bounds.Southwest.Latitude), 1e-9) / (2 * Math.PI);
            var zoom = Math.Min(Math.Log2((MapWidth - (2 * padding)) / 256.0 / lngSpan), Math.Log2((MapHeight - (2 * padding)) / 256.0 / latSpan));
            return new CameraPosition(bounds.Center, (float)Math.Clamp(zoom, 2, 21));
        });
    }

    /// <summary>
    /// A map in memory: markers and polygons stay readable until removed; camera idle goes to the CameraIdle handlers.
    /// Nothing taps the markers here, so marker clicks and drags are never raised.
    /// </summary>
    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        public const int MapTypeSatellite = 2;
        public const int MapTypeTerrain = 3;
        public const int MapTypeHybrid = 4;

        private readonly List<Marker> _markers = new List<Marker>();
        private readonly List<Model.Polygon> _polygons = new List<Model.Polygon>();
        private int _nextId;

        public interface IOnCameraIdleListener : IJavaObject
        {
            void OnCameraIdle();
        }

        public interface IOnMarkerClickListener : IJavaObject
        {
        }

        public event EventHandler CameraIdle;

        /// <summary>
        /// MarkerClick, MarkerDragStart and MarkerDragEnd discard any handler added, unlike the
        /// SDK, which keeps it.
        /// </summary>
        public event EventHandler<MarkerClickEventArgs> MarkerClick { add { } remove { } }

        public event EventHandler<MarkerDragStartEventArgs> MarkerDragStart { add { } remove { } }

        public event EventHandler<MarkerDragEndEventArgs> MarkerDragEnd { add { } remove { } }

        public bool MyLocationEnabled { get; set; }

        public UiSettings UiSettings { get; } = new UiSettings();

        public int MapType { get; set; } = MapTypeNormal;

        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2);

        public IReadOnlyList<Marker> Markers => _markers.ToArray();

        public IReadOnlyList<Model.Polygon> Polygons => _polygons.ToArray();

        /// <summary>
        /// The listener is discarded.
        /// </summary>
        public void SetOnMarkerClickListener(IOnMarkerClickListener listener)
        {
        }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, "m" + _nextId++, options);
            _markers.Add(marker);
            return marker;
        }

        public Model.Polygon AddPolygon(PolygonOptions options)
        {
            var polygon = new Model.Polygon(this, options);
            _polygons.Add(polygon);
            return polygon;
        }

        /// <summary>
        /// None of the options are kept, and the Polyline returned removes nothing, where the SDK
        /// would draw the line.
        /// </summary>
        public Polyline AddPolyline(PolylineOptions options) => new Polyline();

        /// <summary>
        /// The overlay is neither kept nor drawn, so its tile provider is never asked for tiles.
        /// </summary>
        public TileOverlay AddTileOverlay(TileOverlayOptions options) => new TileOverlay();

        /// <summary>Moves the camera at once; camera idle follows on the main thread.</summary>
        public void MoveCamera(CameraUpdate update)
        {
            CameraPosition = update.Apply(CameraPosition);
            Looper.MainLooper.Post(PerformCameraIdle);
        }

        /// <summary>The animation ends at once: the camera is at its target when camera idle is raised on the main thread.</summary>
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);

        /// <summary>The camera came to rest: the camera-idle handlers run.</summary>
        public void PerformCameraIdle() => CameraIdle?.Invoke(this, EventArgs.Empty);

        internal void Remove(Java.Lang.Object item)
        {
            _markers.Remove(item as Marker);
            _polygons.Remove(item as Model.Polygon);
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public bool Handled { get; set; }

            public Marker Marker { get; }
        }

        public class MarkerDragStartEventArgs : EventArgs
        {
            public Marker Marker { get; }
        }

        public class MarkerDragEndEventArgs : EventArgs
        {
            public Marker Marker { get; }
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = Math.Clamp(latitude, -90, 90);
            // The SDK also wraps longitude into -180 to 180. Here it is kept as given, so 190
            // stays 190 and does not equal -170.
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override bool Equals(object obj) => obj is LatLng other && other.Latitude == Latitude && other.Longitude == Longitude;

        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);

        public override string ToString() => $"lat/lng: ({Latitude},{Longitude})";
    }

    public sealed class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; }

        public LatLng Northeast { get; }

        /// <summary>
        /// This is a plain average, unlike the SDK, which takes the midpoint across the 180th
        /// meridian for bounds that cross it.
        /// </summary>
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        public sealed class Builder : Java.Lang.Object
        {
            private readonly List<LatLng> _points = new List<LatLng>();

            public Builder Include(LatLng point)
            {
                _points.Add(point);
                return this;
            }

            /// <summary>
            /// Min and max of the points, never crossing the 180th meridian: points at longitude
            /// 179 and -179 give bounds 358 degrees wide, where the SDK builds the 2-degree box
            /// across the meridian.
            /// </summary>
            public LatLngBounds Build() => _points.Count == 0
                ? throw new Java.Lang.IllegalStateException("no included points")
                : new LatLngBounds(new LatLng(_points.Min(p => p.Latitude), _points.Min(p => p.Longitude)), new LatLng(_points.Max(p => p.Latitude), _points.Max(p => p.Longitude)));
        }
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public LatLng Target { get; }

        public float Zoom { get; }
    }

    /// <summary>A marker icon: a bitmap, or the default pin in a hue.</summary>
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(Android.Graphics.Bitmap bitmap, float? hue)
        {
            Bitmap = bitmap;
            Hue = hue;
        }

        public Android.Graphics.Bitmap Bitmap { get; }

        public float? Hue { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Android.Graphics.Bitmap image) =>
            new BitmapDescriptor(image ?? throw new ArgumentNullException(nameof(image)), null);

        public static BitmapDescriptor DefaultMarker() => new BitmapDescriptor(null, 0);

        public static BitmapDescriptor DefaultMarker(float hue) => new BitmapDescriptor(null, hue);
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }

        public BitmapDescriptor Icon { get; private set; }

        public float Rotation { get; private set; }

        public string Title { get; private set; }

        public string Snippet { get; private set; }

        public bool IsDraggable { get; private set; }

        public float AnchorU { get; private set; } = 0.5f;

        public float AnchorV { get; private set; } = 1f;

        public MarkerOptions SetPosition(LatLng latlng) => Set(() => Position = latlng);

        public MarkerOptions SetIcon(BitmapDescriptor icon) => Set(() => Icon = icon);

        public MarkerOptions SetRotation(float rotation) => Set(() => Rotation = rotation);

        public MarkerOptions SetTitle(string title) => Set(() => Title = title);

        public MarkerOptions SetSnippet(string snippet) => Set(() => Snippet = snippet);

        public MarkerOptions Draggable(bool draggable) => Set(() => IsDraggable = draggable);

        public MarkerOptions Anchor(float u, float v) => Set(() => (AnchorU, AnchorV) = (u, v));

        private MarkerOptions Set(Action set)
        {
            set();
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        private readonly GoogleMap _map;

        internal Marker(GoogleMap map, string id, MarkerOptions options)
        {
            _map = map;
            Id = id;
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
            Icon = options.Icon;
            Rotation = options.Rotation;
            Draggable = options.IsDraggable;
            Anchor = (options.AnchorU, options.AnchorV);
        }

        public string Id { get; }

        public LatLng Position { get; set; }

        public string Title { get; set; }

        public string Snippet { get; set; }

        public BitmapDescriptor Icon { get; }

        public float Rotation { get; set; }

        public (float U, float V) Anchor { get; }

        public bool Draggable { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public bool IsInfoWindowShown { get; private set; }

        public void ShowInfoWindow() => IsInfoWindowShown = true;

        public void HideInfoWindow() => IsInfoWindowShown = false;

        public void Remove() => _map.Remove(this);
    }

    public sealed class PolygonOptions : Java.Lang.Object
    {
        public List<LatLng> Points { get; } = new List<LatLng>();

        public int FillColor { get; private set; }

        public int StrokeColor { get; private set; } = unchecked((int)0xFF000000);

        public float StrokeWidth { get; private set; } = 10;

        public bool IsClickable { get; private set; }

        public PolygonOptions Add(params LatLng[] points) => Set(() => Points.AddRange(points));

        public PolygonOptions InvokeFillColor(int color) => Set(() => FillColor = color);

        public PolygonOptions InvokeStrokeColor(int color) => Set(() => StrokeColor = color);

        public PolygonOptions InvokeStrokeWidth(float width) => Set(() => StrokeWidth = width);

        public PolygonOptions Clickable(bool clickable) => Set(() => IsClickable = clickable);

        private PolygonOptions Set(Action set)
        {
            set();
            return this;
        }
    }

    public sealed class Polygon : Java.Lang.Object
    {
        private readonly GoogleMap _map;

        internal Polygon(GoogleMap map, PolygonOptions options)
        {
            _map = map;
            Points = options.Points.ToList();
            FillColor = options.FillColor;
            StrokeColor = options.StrokeColor;
            StrokeWidth = options.StrokeWidth;
            Clickable = options.IsClickable;
        }

        public IList<LatLng> Points { get; set; }

        public int FillColor { get; set; }

        public int StrokeColor { get; set; }

        public float StrokeWidth { get; set; }

        public bool Clickable { get; set; }

        public void Remove() => _map.Remove(this);
    }

    public class PatternItem : Java.Lang.Object
    {
    }

    public sealed class Dash : PatternItem
    {
        public Dash(float length)
        {
        }
    }

    public sealed class Gap : PatternItem
    {
        public Gap(float length)
        {
        }
    }

    public sealed class Dot : PatternItem
    {
    }

    public sealed class PolylineOptions : Java.Lang.Object
    {
        /// <summary>
        /// Each setter drops its argument and returns the same options, so points, colour, pattern
        /// and clickability never reach a polyline.
        /// </summary>
        public PolylineOptions Add(params LatLng[] points) => this;

        public PolylineOptions InvokeColor(int color) => this;

        public PolylineOptions InvokePattern(IList<PatternItem> pattern) => this;

        public PolylineOptions Clickable(bool clickable) => this;
    }

    public sealed class Polyline : Java.Lang.Object
    {
        public void Remove()
        {
        }
    }

    public sealed class Tile : Java.Lang.Object
    {
        public Tile(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            Data = data;
        }

        public int Width { get; }

        public int Height { get; }

        public byte[] Data { get; }
    }

    public interface ITileProvider : IJavaObject
    {
        Tile GetTile(int x, int y, int zoom);
    }

    /// <summary>Tiles fetched from the address GetTileUrl gives (the map asks for tiles as it shows them; headless it shows none).</summary>
    public abstract class UrlTileProvider : Java.Lang.Object, ITileProvider
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly int _width;
        private readonly int _height;

        protected UrlTileProvider(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public abstract Java.Net.URL GetTileUrl(int x, int y, int zoom);

        public Tile GetTile(int x, int y, int zoom)
        {
            var url = GetTileUrl(x, y, zoom);
            // The SDK's UrlTileProvider gives NoTile for a null address and null when the download
            // fails. Here a null address gives null and a failed request throws from GetResult.
            return url == null ? null : new Tile(_width, _height, Http.GetByteArrayAsync(url.ToString()).GetAwaiter().GetResult());
        }
    }

    public sealed class TileOverlayOptions : Java.Lang.Object
    {
        public TileOverlayOptions InvokeTileProvider(ITileProvider tileProvider) => this;

        public TileOverlayOptions InvokeTransparency(float transparency) => this;
    }

    public sealed class TileOverlay : Java.Lang.Object
    {
        public bool Visible { get; set; } = true;
    }
}

namespace Android.Gms.Tasks
{
    /// <summary>A Play Services task: a .NET task whose result is a Java object.</summary>
    public class Task : Java.Lang.Object
    {
        internal Task(System.Threading.Tasks.Task<Java.Lang.Object> inner)
        {
            Inner = inner;
        }

        internal System.Threading.Tasks.Task<Java.Lang.Object> Inner { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task) => task.Inner.GetAwaiter();
    }
}

namespace Firebase.Analytics
{
    /// <summary>Analytics on the console: each call is written as "[FirebaseAnalytics] …" while collection is on.</summary>
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        private static FirebaseAnalytics _instance;
        private string _appInstanceId = Guid.NewGuid().ToString("N");
        private bool _enabled = true;

        private FirebaseAnalytics()
        {
        }

        public static FirebaseAnalytics GetInstance(Context context) => _instance ??= new FirebaseAnalytics();

        public void SetAnalyticsCollectionEnabled(bool enabled) => _enabled = enabled;

        public Android.Gms.Tasks.Task GetAppInstanceId() =>
            new Android.Gms.Tasks.Task(System.Threading.Tasks.Task.FromResult<Java.Lang.Object>(new JavaString(_appInstanceId)));

        public void SetCurrentScreen(Activity activity, string screenName, string screenClassOverride) => Write($"screen {screenName} ({screenClassOverride})");

        public void SetUserProperty(string name, string value) => Write($"user property {name}={value}");

        public void SetUserId(string id) => Write($"user id {id}");

        /// <summary>Clears the data and gives the app a new instance id.</summary>
        public void ResetAnalyticsData()
        {
            _appInstanceId = Guid.NewGuid().ToString("N");
            Write("reset");
        }

        public void LogEvent(string name, Bundle parameters) => Write($"event {name} {parameters}");

        private void Write(string text)
        {
            if (_enabled)
            {
                Console.WriteLine($"[FirebaseAnalytics] {text}");
            }
        }

        private sealed class JavaString : Java.Lang.Object
        {
            private readonly string _value;

            public JavaString(string value)
            {
                _value = value;
            }

            public override string ToString() => _value;
        }
    }
}
