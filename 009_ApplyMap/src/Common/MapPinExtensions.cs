using System.Drawing;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;

namespace Apply.Map
{
    /// <summary>
    /// Map pins of a job's places, each titled with the place's name.
    /// </summary>
    public static class MapPinExtensions
    {
        public static MapPin ToMapPin(this IJobBaseEntity job) => MapPinHelper.Convert(job.JobLocation.ToPinEntity());

        public static PinEntity ToPinEntity(this LocationEntity location) =>
            new PinEntity { Position = location, Title = location.Name, ShowCallout = true, DefaultPinColor = Color.Red };
    }
}
