/*
 * Builds a clickable map pin from a pin entity, using the application-file marker whenever
 * FileName is non-blank, and forwards the pin's clicks back to the entity.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Base.CustomRenderer.Models;
using Apply.Core.Entities;

namespace Apply.Base.Helpers
{
    [ExcludeFromCodeCoverage]
    public static class MapPinHelper
    {
        public static MapPin Convert(PinEntity pin)
        {
            var mapPin = new ClickableMapPin
            {
                Center = new MapPoint(pin.Position.Latitude, pin.Position.Longitude),
                ShowCallOut = pin.ShowCallout,
                Title = pin.Title,
                Color = ColorHelper.Convert(pin.DefaultPinColor),
                MarkerType = string.IsNullOrWhiteSpace(pin.FileName) ? MapMarkerType.Default : MapMarkerType.ApplicationFile,
                Rotation = pin.Rotation,
                FileName = pin.FileName
            };
            // The handler captures the entity, so each click calls its InvokeClicked with the map
            // pin as sender.
            mapPin.Clicked += (sender, args) => pin.InvokeClicked(sender);
            return mapPin;
        }
    }
}
