/*
 * Draws a Xamarin.Forms FormsMap on Android through a Google Maps MapView. It turns the element's
 * pins, draggable pins, cluster pins, polygons, polylines, region, map type and weather overlay
 * into native map objects. OnElementChanged creates the MapView and requests the map. OnMapReady
 * then stores the GoogleMap, builds two cluster managers, draws each collection once, applies
 * region and type, and subscribes the marker click and drag handlers after the location-permission
 * task finishes. Later element property changes go to the matching Reset or Set method, which
 * removes what it drew before and adds new native objects. Marker tags and the _draggableMarkers
 * dictionary link native markers back to the pin models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Maps.Utils.Clustering;
using Android.Gms.Maps.Utils.Clustering.View;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Apply.Base.CustomRenderer;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Droid.CustomRenderers;
using Apply.Droid.Common;

using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

using Xamarin.Essentials;
using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Bitmap = Android.Graphics.Bitmap;
using Color = System.Drawing.Color;
using Polygon = Android.Gms.Maps.Model.Polygon;
using Polyline = Android.Gms.Maps.Model.Polyline;

[assembly: ExportRenderer(typeof(FormsMap), typeof(FormsMapRenderer))]

namespace Apply.Droid.CustomRenderers
{
	/// <summary>
	/// Native markers, polygons and polylines are kept in lists so the next reset can remove
	/// exactly what this renderer added to the map.
	/// </summary>
	public class FormsMapRenderer : ViewRenderer<FormsMap, MapView>, IOnMapReadyCallback
	{
		/// <summary>
		/// Cluster renderer that draws each unclustered item as a bitmap inflated from a layout,
		/// writing the marker title into the layout's label.
		/// </summary>
		private class NamedMarkerClusterRenderer : DefaultClusterRenderer
		{
			private readonly Context _context;
			private readonly int _layout;
			private readonly float _offset;

			/// <summary>
			/// The offset is added to the anchor's V value; GetClusterManager passes -2.5.
			/// </summary>
			public NamedMarkerClusterRenderer(Context context, GoogleMap googleMap, ClusterManager clusterManager, int layout, float offset = 0) : base(context, googleMap, clusterManager)
			{
				_context = context;
				_layout = layout;
				_offset = offset;
			}

			protected override void OnBeforeClusterItemRendered(Java.Lang.Object p0, MarkerOptions markerOptions)
			{
				// With a V of 1.0 and the -2.5 offset, V becomes -1.5, so the icon is drawn below
				// the item's position instead of above it.
				markerOptions.Anchor(markerOptions.AnchorU, markerOptions.AnchorV + _offset);
				markerOptions.SetIcon(GetMarkerIconDescriptor(markerOptions, GetMapPin(p0)));
			}

			/// <summary>
			/// Yields null for items that are not MapPinClusterItem, and GetBitmap then leaves the
			/// label's background unchanged.
			/// </summary>
			private static MapPin GetMapPin(Java.Lang.Object p0)
			{
				return (p0 as MapPinClusterItem)?.MapPin;
			}

			/// <summary>
			/// Groups of one to four items are drawn as separate markers; five or more become one
			/// cluster icon.
			/// </summary>
			protected override bool ShouldRenderAsCluster(ICluster cluster)
			{
				if (cluster == null)
					return false;

				return cluster.Size >= 5;
			}

			private BitmapDescriptor GetMarkerIconDescriptor(MarkerOptions markerOptions, MapPin mapPin)
			{
				// The default marker is used only if FromBitmap returns null.
				return BitmapDescriptorFactory .FromBitmap(GetBitmap(markerOptions, mapPin)) ?? BitmapDescriptorFactory.DefaultMarker();

			}

			/// <summary>
			/// Returns null when the inflated root is not a LinearLayout. Without a titleText
			/// label, the layout is rendered as is.
			/// </summary>
			private Bitmap GetBitmap(MarkerOptions markerOptions, MapPin mapPin)
			{
				var inflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

				if ((inflater?.Inflate(_layout, null) is LinearLayout layout))
				{
					var label = layout.FindViewById<TextView>(Resource.Id.titleText);

					if (label == null)
						return BitmapHelper.ToBitmap(layout);

					if (mapPin != null)
					{
						// A pin whose Color is the default value keeps the layout's own label
						// background.
						if (mapPin.Color != default(Color))
						{
							label.SetBackgroundColor(mapPin.Color.ToPlatformColor());
						}
					}

					label.Text = markerOptions.Title;

					// The title is now part of the bitmap. Clearing it keeps it off the marker
					// itself, and Map_MarkerClick leaves clicks on untitled markers unhandled.
					markerOptions.SetTitle(null);

					return BitmapHelper.ToBitmap(layout);
				}

				return null;
			}
		}

		/// <summary>
		/// Supplies 256x256 weather tiles; AddWeatherOverlay adds them at 0.6 transparency.
		/// </summary>
		private class WeatherRadarTileProvider : UrlTileProvider
		{
			public WeatherRadarTileProvider() : base(256, 256) { }

			public override Java.Net.URL GetTileUrl(int x, int y, int zoom)
			{
				return new Java.Net.URL(WeatherHelper.GetWeatherTileUrl(x, y, zoom));
			}
		}

		/// <summary>
		/// Wraps a MapPin as a Java object so ClusterManager can hold it; Position is read from the
		/// pin's Center on every access.
		/// </summary>
		private class MapPinClusterItem : Java.Lang.Object, IClusterItem
		{
			public static MapPinClusterItem GetMapPinClusterItem(MapPin mapPin)
			{
				return new MapPinClusterItem(mapPin);
			}

			private MapPinClusterItem(MapPin mapPin)
			{
				// A null pin is rejected here, so Position and Title can always dereference
				// MapPin.
				MapPin = mapPin ?? throw new ArgumentNullException(nameof(mapPin));
			}

			public MapPin MapPin { get; }

			public LatLng Position => new LatLng(MapPin.Center.Latitude, MapPin.Center.Longitude);

			public string Snippet { get; }

			public string Title => MapPin.Title;
		}

		/// <summary>
		/// Static, so every renderer instance shares it. Initialize sets it, and OnElementChanged
		/// passes it to MapView.OnCreate, so it must be set before the MapView is created.
		/// </summary>
		private static Bundle _savedInstanceState;

		/// <summary>
		/// 0.5 on both axes centres the icon on the pin's position, which is also the point the
		/// marker rotates around.
		/// </summary>
		private const float CenterAnchor = 0.5f;

		private readonly Context _context;
		/// <summary>
		/// Maps a native marker Id to its draggable pin. ResetPins fills it; the click and drag-end
		/// handlers read it; OnElementChanged and Dispose clear it.
		/// </summary>
		private readonly IDictionary<string, DraggableMapPin> _draggableMarkers = new Dictionary<string, DraggableMapPin>();

		private readonly List<Marker> _markers = new List<Marker>();
		private readonly List<Polygon> _polygons = new List<Polygon>();
		private readonly List<Polyline> _polylines = new List<Polyline>();
		/// <summary>
		/// Holds the element's ClusterPins; _draggablePinLabelClusterManager holds the draggable
		/// pins that ResetPins passes to it.
		/// </summary>
		private ClusterManager _clusterManager;
		private ClusterManager _draggablePinLabelClusterManager;
		/// <summary>
		/// Stays null until the weather overlay is first made visible; after that only its
		/// visibility changes.
		/// </summary>
		private TileOverlay _tileOverlay;
		private GoogleMap _googleMap;

		public FormsMapRenderer(Context context) : base(context)
		{
			_context = context;

		}
		/// <summary>
		/// The manager follows the map's camera-idle event and is set as its marker-click listener.
		/// The second call made from OnMapReady replaces the first one's marker-click listener.
		/// </summary>
		private static ClusterManager GetClusterManager(GoogleMap googleMap, Context context, int layout)
		{
			var result = new ClusterManager(context, googleMap);

			// Re-clustering on each camera idle lets the cluster grouping follow zoom changes.
			googleMap.CameraIdle += (sender, args) => result.OnCameraIdle();
			googleMap.SetOnMarkerClickListener(result);

			result.Renderer = new NamedMarkerClusterRenderer(context, googleMap, result, layout, -2.5f);

			return result;
		}

		/// <summary>
		/// Settings after the await are applied only once the permission check has finished. A
		/// denied permission leaves only the my-location layer off.
		/// </summary>
		private static async Task SetDefaultPropertiesAsync(GoogleMap googleMap)
		{
			if (googleMap == null)
			{
				throw new ArgumentNullException(nameof(googleMap));
			}

			if (await GetLocationPermissionAsync())
			{
				googleMap.MyLocationEnabled = true;
			}

			googleMap.UiSettings.MyLocationButtonEnabled = false;
			googleMap.UiSettings.CompassEnabled = true;
			googleMap.UiSettings.MapToolbarEnabled = true;
			googleMap.UiSettings.ZoomControlsEnabled = true;
			googleMap.UiSettings.SetAllGesturesEnabled(true);
			googleMap.MapType = GoogleMap.MapTypeTerrain;
		}

		private static async Task<bool> GetLocationPermissionAsync()
		{
			// Requests the permission only when the check does not return Granted; the result is
			// true only for Granted.
			var hasPermission = await CrossPermissions.Current.CheckPermissionStatusAsync<LocationWhenInUsePermission>() == PermissionStatus.Granted;

			if (!hasPermission)
			{
				hasPermission = await CrossPermissions.Current.RequestPermissionAsync<LocationWhenInUsePermission>() == PermissionStatus.Granted;
			}

			return hasPermission;
		}

		/// <summary>
		/// The returned rotation lets GetImageWithRotation tell whether the image view already
		/// carries it. The layout path returns the same value it applied. The fallback decodes the
		/// bare drawable and returns 0, so the marker itself must be rotated.
		/// </summary>
		private (Bitmap image, float rotation) GetApplicatorMarkerIcon(string fileName, string title, float rotation)
		{
			var inflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

			if (inflater?.Inflate(Resource.Layout.marker, null) is LinearLayout layout)
			{
				var label = layout.FindViewById<TextView>(Resource.Id.titleText);

				if (label != null)
				{
					label.Text = title;
				}

				var icon = layout.FindViewById<ImageView>(Resource.Id.pinImage);

				if (icon == null)
					return (image: BitmapHelper.ToBitmap(layout), rotation);

				icon.SetImageResource(GetDrawableResourceId(fileName));
				icon.Rotation = rotation;

				return (image: BitmapHelper.ToBitmap(layout), rotation);
			}

			// Used when the layout cannot be inflated as a LinearLayout.
			var bitmap = BitmapFactory.DecodeResource(Resources, GetDrawableResourceId(fileName));

			return (image: bitmap, rotation: 0);
		}

		/// <summary>
		/// Returns null when the inflated root is not a LinearLayout.
		/// </summary>
		private Bitmap GetRoundMarkerIcon(Color color, string title)
		{
			var inflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

			if (inflater?.Inflate(Resource.Layout.marker_round, null) is LinearLayout layout)
			{
				var label = layout.FindViewById<TextView>(Resource.Id.titleText);

				if (label != null)
				{
					label.Text = title;

					// Background.Current is the drawable for the current state, so the colour is
					// applied only when that drawable is a GradientDrawable.
					var drawable = label.Background?.Current as GradientDrawable;
					drawable?.SetColor(color.ToPlatformColor());
				}

				return BitmapHelper.ToBitmap(layout);
			}

			return null;
		}

		/// <summary>
		/// Looks up a field of the generated Resource.Drawable class by name. A name with no such
		/// field gives 0.
		/// </summary>
		private static int GetDrawableResourceId(string fileName)
		{
			var field = typeof(Resource.Drawable).GetField(fileName);

			return (int?)field?.GetValue(null) ?? default;
		}

		/// <summary>
		/// A null point maps to latitude 0, longitude 0.
		/// </summary>
		private static LatLng GetLatLng(MapPoint point)
		{
			if (point != null)
			{
				return new LatLng(point.Latitude, point.Longitude);
			}

			return new LatLng(0, 0);
		}

		public static void Initialize(Bundle savedInstanceState)
		{
			_savedInstanceState = savedInstanceState;
		}

		/// <summary>
		/// Setting Handled stops the map's default click response, so the info window appears only
		/// when showInfoWindow asks for it.
		/// </summary>
		private static void HandleMarkerClick(GoogleMap.MarkerClickEventArgs e, bool showInfoWindow)
		{
			if (showInfoWindow)
			{
				e.Marker.ShowInfoWindow();
			}

			e.Handled = true;
		}
		private void Map_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs e)
		{
			if (e == null)
				return;

			// Clicks the code cannot match to a titled marker go back to the map's default
			// handling.
			if (_googleMap == null || string.IsNullOrWhiteSpace(e.Marker?.Id) || string.IsNullOrWhiteSpace(e.Marker.Title))
			{
				e.Handled = false;
				return;
			}

			// Looks up the pin by native marker Id. A miss means a regular pin marker or a cluster
			// marker.
			var draggableMapPin =
				_draggableMarkers?.FirstOrDefault(x => x.Key == e.Marker.Id).Value;

			if (draggableMapPin == null)
			{
				AnimateCamera(e.Marker.Position);

				// AddMarker puts the tag on the marker. A tag with no pin value still shows the
				// info window.
				if ((e.Marker.Tag as JavaObject<MapPin>) is JavaObject<MapPin> markerTag)
				{
					(markerTag.Value as ClickableMapPin)?.InvokeClicked(sender);
					HandleMarkerClick(e, markerTag.Value?.ShowCallOut ?? true);
				}
				else
				{
					HandleMarkerClick(e, true);
				}

				return;
			}

			AnimateCamera(new LatLng(draggableMapPin.Center.Latitude, draggableMapPin.Center.Longitude));

			// This handler removes itself on its first run, so the draggable pin's Clicked event
			// fires once, after the camera stops at the pin.
			EventHandler handleCameraIdle = null;
			handleCameraIdle = (o, args) =>
			{
				_googleMap.CameraIdle -= handleCameraIdle;
				(draggableMapPin as ClickableMapPin)?.InvokeClicked(sender);
			};

			_googleMap.CameraIdle += handleCameraIdle;

			HandleMarkerClick(e, draggableMapPin.ShowCallOut);
		}

		private void AnimateCamera(LatLng position)
		{
			if (position == null)
				return;

			// Zooms to level 15 at the position.
			_googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(position, 15));
		}

		private void Map_MarkerDragStart(object sender, GoogleMap.MarkerDragStartEventArgs e)
		{
			if (e.Marker == null)
				return;

			// Gives 100 ms of haptic feedback when a drag begins.
			Vibrate(100);
		}

		private void Map_MarkerDragEnd(object sender, GoogleMap.MarkerDragEndEventArgs e)
		{
			// Ignores drag ends before the map is ready, or when no draggable markers are
			// registered.
			if (string.IsNullOrWhiteSpace(e?.Marker?.Id) || !(_draggableMarkers?.Count > 0) || _googleMap == null)
				return;

			Vibrate(100);

			e.Marker.HideInfoWindow();

			var draggableMapPin = _draggableMarkers?.FirstOrDefault(x => x.Key == e.Marker.Id).Value;

			if (draggableMapPin == null)
				return;

			// Writes the dropped position back into the model pin. ResetPins then redraws every
			// pin, and the redrawn draggable markers register under new marker Ids.
			draggableMapPin.Center = new MapPoint(e.Marker.Position.Latitude, e.Marker.Position.Longitude);

			ResetPins(Element.Pins?.ToArray(), Element.DraggablePins);
		}

		private void ResetPolylines(IReadOnlyCollection<Apply.Base.CustomRenderer.Models.Polyline> polylines)
		{
			if (_googleMap == null)
				return;

			if (_polylines.Count > 0)
			{
				_polylines.ForEach(p => p.Remove());
				_polylines.Clear();
			}

			if (polylines != null
				&& polylines.Count > 0)
			{
				// AddPolyline returns null for null entries, and those are left out of the list.
				_polylines.AddRange(polylines.Select(AddPolyline).Where(x => x != null));
			}
		}

		/// <summary>
		/// Merges single polygons and flattened multi-polygons into one list, then replaces every
		/// previously drawn polygon with it.
		/// </summary>
		private void ResetPolygons(IReadOnlyCollection<Apply.Base.CustomRenderer.Models.Polygon> polygons, IReadOnlyCollection<IEnumerable<Apply.Base.CustomRenderer.Models.Polygon>> multiPolygons)
		{
			if (_googleMap == null)
				return;

			var polygonList = new List<Apply.Base.CustomRenderer.Models.Polygon>();

			if (polygons != null
				&& polygons.Count > 0)
			{
				polygonList.AddRange(polygons);
			}

			if (multiPolygons != null
				&& multiPolygons.Count > 0)
			{
				polygonList.AddRange(multiPolygons.SelectMany(x => x));
			}

			if (_polygons?.Count > 0)
			{
				_polygons.ForEach(p => p.Remove());
				_polygons.Clear();
			}

			// ResetPins includes these polygons' points in its camera bounds. OnMapReady therefore
			// calls ResetPolygons first.
			_polygons?.AddRange(polygonList.Select(AddPolygon).Where(x => x != null));
		}

		private void ResetClusterPins(IReadOnlyCollection<MapPin> pins, ClusterManager clusterManager)
		{
			if (_googleMap == null)
				return;

			// Items are cleared, added and then re-clustered at once, so the map shows the new set
			// without waiting for a camera move.
			clusterManager.ClearItems();

			if (pins != null && pins.Count > 0)
			{
				clusterManager.AddItems(pins.Select(MapPinClusterItem.GetMapPinClusterItem).Distinct().ToArray());
			}

			clusterManager.Cluster();
		}

		/// <summary>
		/// Removes every marker this renderer drew and redraws regular and draggable pins. When
		/// there is something to frame and the element has no MapRegion, the camera animates to the
		/// bounds of pins, draggable pins and drawn polygons.
		/// </summary>
		private void ResetPins(
			IReadOnlyCollection<MapPin> pins,
			IReadOnlyCollection<DraggableMapPin> draggablePins)
		{
			if (_googleMap == null)
				return;

			if (_markers?.Count > 0)
			{
				_markers.ForEach(m => m.Remove());
				_markers.Clear();
			}

			using (var builder = new LatLngBounds.Builder())
			{
				var shouldZoom = false;

				// AddMapPins returns true only when it added at least one pin.
				shouldZoom |= AddMapPins(pins, builder);

				//draggable
				if (draggablePins != null
					&& draggablePins.Count > 0)
				{
					foreach (var pin in draggablePins)
					{
						var marker = AddMarker(pin, pin.IsDraggable);

						builder.Include(GetLatLng(pin.Center));

						// Dictionary.Add throws if the same marker Id is already a key.
						_draggableMarkers.Add(marker.Id, pin);

						// Keeps the native marker's Draggable flag in step with later IsDraggable
						// changes on the model pin.
						pin.PropertyChanged += (_, args) =>
						{
							if (args?.PropertyName == "IsDraggable")
							{
								marker.Draggable = pin.IsDraggable;
							}
						};
					}

					shouldZoom = true;
				}

				// Polygons are framed even when there are no pins.
				if (_polygons?.Count > 0)
				{
					foreach (var latLng in _polygons.SelectMany(x => x.Points))
					{
						builder.Include(latLng);
					}

					shouldZoom = true;
				}

				// With nothing to frame, the draggable cluster items are reset and the method
				// returns without moving the camera.
				if (!shouldZoom)
				{
					ResetClusterPins(draggablePins, _draggablePinLabelClusterManager);
					return;
				}

				// An explicit MapRegion takes priority, and SetMapRegion positions the camera for
				// it.
				if (Element?.MapRegion == null)
				{
					AnimateCamera(builder.Build());
				}
			}

			// Draggable pins are drawn as markers and are also added as items to the second
			// cluster manager.
			ResetClusterPins(draggablePins, _draggablePinLabelClusterManager);
		}

		private void AnimateCamera(LatLngBounds bounds)
		{
			// Fits the bounds with 20 pixels of padding.
			_googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 20));
		}

		private bool AddMapPins(IReadOnlyCollection<MapPin> pins, LatLngBounds.Builder builder)
		{
			if (pins == null || pins.Count <= 0)
				return false;

			foreach (var pin in pins)
			{
				AddMarker(pin, false);

				builder.Include(GetLatLng(pin.Center));
			}

			return true;
		}

		private Marker AddMarker(MapPin pin, bool isDraggable)
		{
			var marker = _googleMap.AddMarker(GetMarkerOptions(pin, isDraggable));

			marker.Tag = new JavaObject<MapPin>(pin); //required: keep reference to our types

			_markers.Add(marker);

			return marker;
		}

		private MarkerOptions GetMarkerOptions(MapPin pin, bool isDraggable)
		{
			// The pin's rotation goes in as a float; the returned rotation is 0 when the icon
			// image already includes it.
			var (icon, rotation) = GetImageWithRotation((float)pin.Rotation, pin.FileName, pin.Title, pin.Color, pin.MarkerType);

			var result = new MarkerOptions()
				.SetPosition(GetLatLng(pin.Center))
				.SetIcon(icon)
				.SetRotation(rotation)
				.SetTitle(pin.Title)
				.Draggable(isDraggable)
				.Anchor(CenterAnchor, CenterAnchor);

			return result;
		}

		/// <summary>
		/// Chooses the icon by markerType. An ApplicationFile pin with a blank file name, or any
		/// other type, ends at the exception.
		/// </summary>
		private (BitmapDescriptor descriptor, float rotation) GetImageWithRotation(float rotation, string fileName, string title, Color color, MapMarkerType markerType)
		{
			switch (markerType)
			{
				case MapMarkerType.Default:

					// DefaultMarker takes a hue in degrees; % 360 maps a hue of 360 to 0. For
					// example, pure blue has hue 240 and gets a blue default pin.
					return (BitmapDescriptorFactory.DefaultMarker(color.GetHue() % 360), rotation);

				case MapMarkerType.ApplicationFile:
					{
						if (!string.IsNullOrWhiteSpace(fileName))
						{
							var (image, rotate) = GetApplicatorMarkerIcon(fileName, title, rotation);

							// Example: rotation 45 on the layout path comes back as 45, so marker
							// rotation is set to 0. On the fallback path it comes back as 0, so
							// the marker keeps 45.
							if (NumericHelper.AreEqual(rotation, rotate))
							{
								rotation = 0; //already applied to image
							}

							return (BitmapDescriptorFactory.FromBitmap(image), rotation);
						}

						break;
					}

				case MapMarkerType.Round:
					return (BitmapDescriptorFactory.FromBitmap(GetRoundMarkerIcon(color, title)), rotation);
			}

			// The message includes all inputs to help identify the pin that had no icon.
			throw new ArgumentOutOfRangeException(nameof(markerType), markerType, $"{nameof(rotation)} : {rotation} {nameof(fileName)} : {fileName} {nameof(title)} : {title} {nameof(color)} : {color}");
		}

		private Polygon AddPolygon(Apply.Base.CustomRenderer.Models.Polygon polygon)
		{
			if (polygon == null || _googleMap == null)
				return null;

			// Colours are passed as ARGB integers. Clickable lets the map raise click events for
			// the shape.
			var result = _googleMap.AddPolygon(new PolygonOptions()
				.Add(polygon.Points.Select(GetLatLng).ToArray())
				.InvokeFillColor(polygon.FillColor.ToArgb())
				.InvokeStrokeColor(polygon.StrokeColor.ToArgb())
				.InvokeStrokeWidth(polygon.StrokeWidth)
				.Clickable(true));

			return result;
		}

		private Polyline AddPolyline(Apply.Base.CustomRenderer.Models.Polyline polyline)
		{
			if (polyline == null || _googleMap == null)
				return null;

			var result = _googleMap.AddPolyline(new PolylineOptions()
				.Add(polyline.Points.Select(GetLatLng).ToArray())
				.InvokeColor(polyline.Color.ToArgb())
				.InvokePattern(GetPattern(polyline.StrokeType))
				.Clickable(true));

			return result;
		}

		/// <summary>
		/// None gives an empty pattern, which draws a solid line. Dashed alternates 10-pixel dashes
		/// and gaps, and Dotted puts a 10-pixel gap after each dot.
		/// </summary>
		private static IList<PatternItem> GetPattern(StrokeType strokeType)
		{
			switch (strokeType)
			{
				case StrokeType.None:
					return new PatternItem[] { };

				case StrokeType.Dashed:
					return new PatternItem[] { new Dash(10), new Gap(10) };

				case StrokeType.Dotted:
					return new PatternItem[] { new Dot(), new Gap(10) };

				default:
					throw new ArgumentOutOfRangeException(nameof(strokeType), strokeType, null);
			}
		}

		private void Vibrate(int duration)
		{
			if ((_context.GetSystemService(Context.VibratorService) is Vibrator vibrator))
			{
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Vibrator.Vibrate(int)' is unsupported on: 'android' 26.0 and later
				// API 26 and later use VibrationEffect; earlier versions use the duration
				// overload.
				if ((int)Build.VERSION.SdkInt >= 26)
				{
					vibrator.Vibrate(VibrationEffect.CreateOneShot(duration, (int)VibrationEffect.DefaultAmplitude));
				}
				else
				{
					vibrator.Vibrate(duration);
				}
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'Vibrator.Vibrate(int)' is unsupported on: 'android' 26.0 and later
			}
		}

		/// <summary>
		/// Acts only when a new element attaches with no old one. The MapView is created once, and
		/// GetMapAsync later calls OnMapReady. OnResume moves the MapView into its resumed state so
		/// it renders.
		/// </summary>
		protected override void OnElementChanged(ElementChangedEventArgs<FormsMap> e)
		{
			base.OnElementChanged(e);

			if (e?.OldElement != null || e?.NewElement == null)
				return;

			if (Control == null)
			{
				SetNativeControl(new MapView(_context));

				Control.OnCreate(_savedInstanceState);
				Control.GetMapAsync(this);
			}

			_draggableMarkers?.Clear();

			Control.OnResume();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			// Changes that arrive before the map is ready are ignored, because OnMapReady draws
			// the element's current state once the map exists.
			if (string.IsNullOrWhiteSpace(e?.PropertyName)
				|| Element == null
				|| _googleMap == null)
				return;

			if (e.PropertyName == FormsMap.PolygonsProperty.PropertyName
				|| e.PropertyName == FormsMap.MultiPolygonsProperty.PropertyName)
			{
				ResetPolygons(Element.Polygons?.ToArray(), Element.MultiPolygons?.ToArray());
			}
			else if (e.PropertyName == FormsMap.PinsProperty.PropertyName
				|| e.PropertyName == FormsMap.DraggablePinsProperty.PropertyName)
			{
				ResetPins(Element.Pins?.ToArray(), Element.DraggablePins);
			}
			else if (e.PropertyName == FormsMap.PolylinesProperty.PropertyName)
			{
				ResetPolylines(Element.Polylines?.ToArray());
			}
			else if (e.PropertyName == FormsMap.MapTypeProperty.PropertyName)
			{
				SetMapType(Element.MapType);
			}
			else if (e.PropertyName == FormsMap.MapRegionProperty.PropertyName)
			{
				SetMapRegion(Element.MapRegion);
			}
			else if (e.PropertyName == FormsMap.IsWeatherOverlayVisibleProperty.PropertyName)
			{
				// The overlay is created on the first true value and afterwards only shown or
				// hidden; a null value counts as hidden.
				var isVisible = Element?.IsWeatherOverlayVisible;

				if (_tileOverlay == null)
				{
					if (isVisible == true)
					{
						AddWeatherOverlay();
					}
				}
				else
				{
					_tileOverlay.Visible = isVisible ?? false;
				}
			}
			else if (e.PropertyName == FormsMap.ClusterPinsProperty.PropertyName)
			{
				ResetClusterPins(Element.ClusterPins?.ToArray(), _clusterManager);
			}
		}

		private void SetMapType(FormsMapType mapType)
		{
			switch (mapType)
			{
				case FormsMapType.Street:
					// Street uses the terrain map type.
					_googleMap.MapType = GoogleMap.MapTypeTerrain;
					break;

				case FormsMapType.Satellite:
					_googleMap.MapType = GoogleMap.MapTypeSatellite;
					break;

				// Any map type other than Street or Satellite becomes Hybrid.
				default:
					_googleMap.MapType = GoogleMap.MapTypeHybrid;
					break;
			}
		}

		private void AddWeatherOverlay()
		{
			if (_tileOverlay != null)
				return;

			var options = new TileOverlayOptions()
				.InvokeTileProvider(new WeatherRadarTileProvider())
				.InvokeTransparency(0.6f);

			_tileOverlay = _googleMap.AddTileOverlay(options);
		}

		/// <summary>
		/// Disposes the cluster managers and overlay, detaches the map handlers, forgets tracked
		/// objects, then pauses and destroys the MapView before disposing the map.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_clusterManager?.Dispose();
				_draggablePinLabelClusterManager?.Dispose();
				_tileOverlay?.Dispose();
				_clusterManager = _draggablePinLabelClusterManager = null;

				if (_googleMap != null)
				{
					_googleMap.MarkerDragStart -= Map_MarkerDragStart;
					_googleMap.MarkerDragEnd -= Map_MarkerDragEnd;
					_googleMap.MarkerClick -= Map_MarkerClick;
				}

				_draggableMarkers?.Clear();
				_polygons?.Clear();
				_polylines?.Clear();
				_markers?.Clear();

				Control?.OnPause();
				Control?.OnDestroy();

				_googleMap?.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs once the MapView's map is ready. Drawing happens before the permission task is
		/// awaited; the marker handlers are attached only after it.
		/// </summary>
		public async void OnMapReady(GoogleMap googleMap)
		{
			_googleMap = googleMap;

			// Started before the Element check, so default UI settings apply even when no element
			// is attached.
			var task = SetDefaultPropertiesAsync(_googleMap);

			if (Element == null)
				return;

			// Both managers use the same layout. The second call makes
			// _draggablePinLabelClusterManager the marker-click listener.
			_clusterManager = GetClusterManager(_googleMap, _context, Resource.Layout.marker_cluster_marker);
			_draggablePinLabelClusterManager = GetClusterManager(_googleMap, _context,
				Resource.Layout.marker_cluster_marker);

			ResetPolygons(Element.Polygons?.ToArray(), Element.MultiPolygons?.ToArray());
			ResetPins(Element.Pins?.ToArray(), Element.DraggablePins);
			ResetPolylines(Element.Polylines?.ToArray());
			ResetClusterPins(Element.ClusterPins?.ToArray(), _clusterManager);
			SetMapRegion(Element.MapRegion);
			SetMapType(Element.MapType);

			await task;

			// Marker clicks and drags before this point do not reach this renderer's handlers.
			_googleMap.MarkerDragEnd += Map_MarkerDragEnd;
			_googleMap.MarkerClick += Map_MarkerClick;
			_googleMap.MarkerDragStart += Map_MarkerDragStart;
		}

		/// <summary>
		/// A Center region needs a Center point and a Bounds region needs both corners; otherwise
		/// the camera stays where it is.
		/// </summary>
		private void SetMapRegion(FormsMapRegion region)
		{
			if (region == null || _googleMap == null)
				return;

			switch (region.RegionType)
			{
				case FormsMapRegionType.Center when region.Center != null:
					{
						// Centres on the point at zoom level 16.
						_googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(GetLatLng(region.Center), 16));

						break;
					}

				case FormsMapRegionType.Bounds when region.TopLeft != null && region.BottomRight != null:
					// ZoomStep 0 animates straight to the bounds with 64 pixels of padding.
					// Otherwise the camera jumps to the bounds and then animates by the step:
					// bounds fitting zoom 12 with ZoomStep -1 end at zoom 11.
					if (region.ZoomStep == 0)
					{
						_googleMap.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(new LatLngBounds(GetLatLng(region.TopLeft), GetLatLng(region.BottomRight)), 64));
					}
					else
					{
						_googleMap.MoveCamera(CameraUpdateFactory.NewLatLngBounds(new LatLngBounds(GetLatLng(region.TopLeft), GetLatLng(region.BottomRight)),
							64));
						_googleMap.AnimateCamera(CameraUpdateFactory.ZoomTo(_googleMap.CameraPosition.Zoom + region.ZoomStep));
					}

					break;
			}
		}
	}
}
