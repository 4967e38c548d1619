/*
 * Describes a drift-watch area with its crop, optional expiry, contact, boundary coordinates and
 * center, and formats the expiry into a localized label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Apply.Core.Resources;
using Newtonsoft.Json;

namespace Apply.Core.Entities
{
    public class DriftWatchEntity
    {
        public class DriftWatchContactEntity
        {
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Company { get; set; }
            public string Email { get; set; }
            public string Address { get; set; }
            public string Website { get; set; }
            /// <summary>
            /// Trim drops the joining space when either name is missing, so a first name alone
            /// comes back without a trailing space.
            /// </summary>
            public string FullName => (FirstName + " " + LastName).Trim();
        }

        public int Id { get; set; }

        public string Crop { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public DriftWatchContactEntity Contact { get; set; }

        public IEnumerable<PositionEntity> Coordinates { get; set; }

        public PositionEntity Center { get; set; }

        public string ExpiryDateText
        {
            get
            {
                // A missing expiry yields an empty string instead of a label.
                if (!ExpirationDate.HasValue)
                {
                    return string.Empty;
                }

                // The date is fixed to MM/dd/yyyy with the invariant culture, so it reads the same
                // on any device locale before it is placed into the Expires resource text.
                return string.Format(
                    LabelsAndPlaceHolders.Expires,
                    ExpirationDate.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
            }
        }
    }
}
