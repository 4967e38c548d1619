/*
 * Records where an applicator was at a given time and its heading, and compares two records by
 * timestamp, applicator and position.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Entities
{
    public class ApplicatorLocationEntity : IEquatable<ApplicatorLocationEntity>
    {
        public ApplicatorEntity Applicator { get; set; }

        public PositionEntity Position { get; set; }

        public DateTime CreatedAt { get; set; }

        public double Heading { get; set; }

        /// <summary>
        /// A null other fails the CreatedAt test first. If this side's Applicator or Position is
        /// null, that part counts as a match whatever the other side holds.
        /// </summary>
        public bool Equals(ApplicatorLocationEntity other)
        {
            return other?.CreatedAt == CreatedAt &&
                   (Applicator?.Equals(other.Applicator) ?? true) &&
                   (Position?.Equals((object)other.Position) ?? true);
        }
    }
}
