// Stand-in for com.google.maps.android.clustering.ClusterManager of the Java maps utility library (not in the repo; no
// Java VM here), written from its callers (002's FormsMapRenderer, 011's IClusterRenderer): it keeps the items and,
// on Cluster() and when the camera stops, groups them by a grid that follows the camera's zoom and hands the
// clusters to its renderer, which puts the markers on the map.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Gms.Maps.Utils.Clustering.View;
using Android.Runtime;

namespace Android.Gms.Maps.Utils.Clustering
{
	public class ClusterManager : Java.Lang.Object, GoogleMap.IOnCameraIdleListener, GoogleMap.IOnMarkerClickListener
	{
		// Items less than this many screen pixels apart (256 pixels a world tile at zoom 0) share a cluster.
		const double ClusterSizePixels = 100;

		readonly GoogleMap _map;
		readonly List<IClusterItem> _items = new List<IClusterItem> ();
		IClusterRenderer _renderer;

		public ClusterManager (Context context, GoogleMap map)
		{
			_map = map;
			_renderer = new DefaultClusterRenderer (context, map, this);
		}

		public IClusterRenderer Renderer {
			get { return _renderer; }
			set {
				_renderer.OnRemove ();
				_renderer = value;
				_renderer.OnAdd ();
			}
		}

		public void AddItems (ICollection items)
		{
			_items.AddRange (items.Cast<IClusterItem> ());
		}

		public void ClearItems ()
		{
			_items.Clear ();
		}

		public void Cluster ()
		{
			var cell = 360 / Math.Pow (2, _map.CameraPosition.Zoom) * ClusterSizePixels / 256;
			_renderer.OnClustersChanged (_items
				.GroupBy (item => (Math.Floor (item.Position.Longitude / cell), Math.Floor (item.Position.Latitude / cell)))
				.Select (group => new ItemCluster (group.ToList ()))
				.ToList ());
		}

		public void OnCameraIdle ()
		{
			Cluster ();
		}

		// Listener types the renderer's setters take.
		public interface IOnClusterClickListener : IJavaObject, IDisposable { }

		public interface IOnClusterInfoWindowClickListener : IJavaObject, IDisposable { }

		public interface IOnClusterItemClickListener : IJavaObject, IDisposable { }

		public interface IOnClusterItemInfoWindowClickListener : IJavaObject, IDisposable { }

		// A group of items placed at their mean position.
		class ItemCluster : Java.Lang.Object, ICluster
		{
			readonly List<IClusterItem> _items;

			public ItemCluster (List<IClusterItem> items)
			{
				_items = items;
				Position = new LatLng (items.Average (item => item.Position.Latitude), items.Average (item => item.Position.Longitude));
			}

			public LatLng Position { get; }

			public ICollection Items => _items;

			public int Size => _items.Count;
		}
	}
}
