/*
 * Describes an applicator vehicle by id, name, color and type, compares two of them on all four
 * fields, and renders its id as one indexed query-string pair.
 */
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Newtonsoft.Json;
using System;

namespace Apply.Core.Entities
{
    /// <summary>
    ///     Sky.ai applicator (vehicle)
    /// </summary>
    public class ApplicatorEntity : IEquatable<ApplicatorEntity>, IUrlEncodable
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public VehicleColor Color { get; set; }

        public VehicleType VehicleType { get; set; }

        /// <summary>
        /// A null other gives false, because other?.Id is null and never equals a Guid, and
        /// &amp;&amp; stops before other.Name is read.
        /// </summary>
        public bool Equals(ApplicatorEntity other)
        {
            return other?.Id == Id &&
                   Name == other.Name &&
                   Color == other.Color &&
                   VehicleType == other.VehicleType;
        }

        /// <summary>
        /// With index 2 this returns "ids[2]=" followed by the Guid in its default hyphenated form.
        /// </summary>
        public string ToString(int index)
        {
            return $"ids[{index}]={Id}";
        }
    }
}
