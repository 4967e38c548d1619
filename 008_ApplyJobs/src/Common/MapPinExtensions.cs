using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;

namespace Apply.Jobs.Common
{
    /// <summary>
    /// Map pins of a job's places, each titled with the place's name.
    /// </summary>
    public static class MapPinExtensions
    {
        /// <summary>
        /// The job's location, or no pin while it has none.
        /// </summary>
        public static IReadOnlyCollection<MapPin> ToMapPins(this JobBaseEntity job) =>
            job.JobLocation == null ? Array.Empty<MapPin>() : new[] { job.ToMapPin() };

        public static IReadOnlyCollection<MapPin> ToMapPins(this IList<LocationEntity> locations) =>
            locations.Select(ToMapPin).ToArray();

        public static MapPin ToMapPin(this IJobBaseEntity job) => ToMapPin(job.JobLocation);

        public static PinEntity ToPinEntity(this LocationEntity location) =>
            new PinEntity { Position = location, Title = location.Name, ShowCallout = true, DefaultPinColor = Color.Red };

        private static MapPin ToMapPin(LocationEntity location) => MapPinHelper.Convert(location.ToPinEntity());
    }
}
