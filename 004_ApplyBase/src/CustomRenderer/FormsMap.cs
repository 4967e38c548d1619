/*
 * Defines a map control made only of bindable properties: pins, clustered pins, draggable pins,
 * polygons, grouped polygons, polylines, map type, region and weather-overlay visibility. A
 * platform renderer does all the drawing by reading these values and reacting to their change
 * notifications. The view has no logic, so changing map behaviour means changing the renderer, and
 * this class only decides which values can be bound.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Base.CustomRenderer.Models;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Map view: the platform renderer draws the pins, clustered pins, draggable pins, polygons
    /// and polylines, shows MapRegion in MapType imagery and lays the weather radar over it while
    /// IsWeatherOverlayVisible.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class FormsMap : View
    {
        /// <summary>
        /// No default is given, so Pins is null until bound, and so are every other collection and
        /// MapRegion here. Readers must allow for null.
        /// </summary>
        public static readonly BindableProperty PinsProperty = BindableProperty.Create(nameof(Pins),
            typeof(IEnumerable<MapPin>), typeof(FormsMap));

        /// <summary>
        /// This uses the same MapPin type as Pins, so which property a pin is bound to, not its
        /// type, is what marks it as clustered.
        /// </summary>
        public static readonly BindableProperty ClusterPinsProperty = BindableProperty.Create(nameof(ClusterPins),
            typeof(IEnumerable<MapPin>), typeof(FormsMap));

        /// <summary>
        /// The property is typed as a read-only collection rather than a lazy sequence, so a reader
        /// gets a count and can enumerate it more than once without re-running a query.
        /// </summary>
        public static readonly BindableProperty DraggablePinsProperty = BindableProperty.Create(nameof(DraggablePins),
            typeof(IReadOnlyCollection<DraggableMapPin>), typeof(FormsMap));

        public static readonly BindableProperty PolygonsProperty = BindableProperty.Create(nameof(Polygons),
            typeof(IEnumerable<Polygon>), typeof(FormsMap));

        /// <summary>
        /// Each inner sequence is one group of polygons, so several related shapes can be bound as
        /// a single item.
        /// </summary>
        public static readonly BindableProperty MultiPolygonsProperty = BindableProperty.Create(nameof(MultiPolygons),
            typeof(IEnumerable<IEnumerable<Polygon>>), typeof(FormsMap));

        public static readonly BindableProperty PolylinesProperty = BindableProperty.Create(nameof(Polylines),
            typeof(IEnumerable<Polyline>), typeof(FormsMap));

        /// <summary>
        /// Street is the default, so an unbound map still has a defined imagery type.
        /// </summary>
        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType),
            typeof(FormsMapType), typeof(FormsMap), FormsMapType.Street);

        /// <summary>
        /// This has no default, so no region is requested from this side while it is null.
        /// </summary>
        public static readonly BindableProperty MapRegionProperty = BindableProperty.Create(nameof(MapRegion),
            typeof(FormsMapRegion), typeof(FormsMap));

        /// <summary>
        /// The overlay is off by default and appears only once this is set to true.
        /// </summary>
        public static readonly BindableProperty IsWeatherOverlayVisibleProperty = BindableProperty.Create(nameof(IsWeatherOverlayVisible),
            typeof(bool), typeof(FormsMap), false);

        /// <summary>
        /// Only the stored reference is compared, so adding to or removing from the same collection
        /// raises no change; assign a new sequence to notify the renderer.
        /// </summary>
        public IEnumerable<MapPin> Pins
        {
            get => (IEnumerable<MapPin>)GetValue(PinsProperty);
            set => SetValue(PinsProperty, value);
        }

        public IEnumerable<MapPin> ClusterPins
        {
            get => (IEnumerable<MapPin>)GetValue(ClusterPinsProperty);
            set => SetValue(ClusterPinsProperty, value);
        }

        public IReadOnlyCollection<DraggableMapPin> DraggablePins
        {
            get => (IReadOnlyCollection<DraggableMapPin>)GetValue(DraggablePinsProperty);
            set => SetValue(DraggablePinsProperty, value);
        }

        public IEnumerable<Polygon> Polygons
        {
            get => (IEnumerable<Polygon>)GetValue(PolygonsProperty);
            set => SetValue(PolygonsProperty, value);
        }

        public IEnumerable<IEnumerable<Polygon>> MultiPolygons
        {
            get => (IEnumerable<IEnumerable<Polygon>>)GetValue(MultiPolygonsProperty);
            set => SetValue(MultiPolygonsProperty, value);
        }

        public IEnumerable<Polyline> Polylines
        {
            get => (IEnumerable<Polyline>)GetValue(PolylinesProperty);
            set => SetValue(PolylinesProperty, value);
        }

        public FormsMapType MapType
        {
            get => (FormsMapType)GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        public FormsMapRegion MapRegion
        {
            get => (FormsMapRegion)GetValue(MapRegionProperty);
            set => SetValue(MapRegionProperty, value);
        }

        public bool IsWeatherOverlayVisible
        {
            get => (bool)GetValue(IsWeatherOverlayVisibleProperty);
            set => SetValue(IsWeatherOverlayVisibleProperty, value);
        }
    }
}
