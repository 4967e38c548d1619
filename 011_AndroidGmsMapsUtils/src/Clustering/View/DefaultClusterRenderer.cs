// Stand-in for com.google.maps.android.clustering.view.DefaultClusterRenderer of the Java maps utility library (not in
// the repo; no Java VM here), written from its callers (002's NamedMarkerClusterRenderer, 011's IClusterRenderer):
// for each cluster it asks ShouldRenderAsCluster and puts on the map either one marker for the cluster or one
// marker per item, the latter through OnBeforeClusterItemRendered; the previous markers are removed first.
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps.Utils.Clustering.View
{
	public class DefaultClusterRenderer : Java.Lang.Object, IClusterRenderer
	{
		readonly GoogleMap _map;
		readonly List<Marker> _markers = new List<Marker> ();

		public DefaultClusterRenderer (Context context, GoogleMap map, ClusterManager clusterManager)
		{
			_map = map;
		}

		public void OnAdd ()
		{
		}

		public void OnRemove ()
		{
			_markers.ForEach (marker => marker.Remove ());
			_markers.Clear ();
		}

		public void OnClustersChanged (ICollection clusters)
		{
			OnRemove ();
			foreach (ICluster cluster in clusters) {
				if (ShouldRenderAsCluster (cluster)) {
					_markers.Add (_map.AddMarker (new MarkerOptions ().SetPosition (cluster.Position)));
					continue;
				}
				foreach (IClusterItem item in cluster.Items) {
					var markerOptions = new MarkerOptions ().SetPosition (item.Position).SetTitle (item.Title).SetSnippet (item.Snippet);
					OnBeforeClusterItemRendered ((Java.Lang.Object) item, markerOptions);
					_markers.Add (_map.AddMarker (markerOptions));
				}
			}
		}

		// The stand-in map neither animates nor raises cluster or info-window clicks.
		public void SetAnimation (bool p0)
		{
		}

		public void SetOnClusterClickListener (ClusterManager.IOnClusterClickListener p0)
		{
		}

		public void SetOnClusterInfoWindowClickListener (ClusterManager.IOnClusterInfoWindowClickListener p0)
		{
		}

		public void SetOnClusterItemClickListener (ClusterManager.IOnClusterItemClickListener p0)
		{
		}

		public void SetOnClusterItemInfoWindowClickListener (ClusterManager.IOnClusterItemInfoWindowClickListener p0)
		{
		}

		protected virtual void OnBeforeClusterItemRendered (Java.Lang.Object item, MarkerOptions markerOptions)
		{
		}

		// Clusters of 4 or more items are drawn as one marker (the library's documented default minimum).
		protected virtual bool ShouldRenderAsCluster (ICluster cluster)
		{
			return cluster.Size >= 4;
		}
	}
}
