/*
 * Groups one product with the locations and departments that offer it, and builds a label listing
 * those locations.
 */
using System.Collections.Generic;
using Apply.Core.Models;
using Apply.Core.Resources;

namespace Apply.Core.Entities
{
    public class ProductGroupEntity
    {
        const string StringSeparator = ", ";

        public ProductEntity Product { get; set; }

        public IEnumerable<string> LocationIds { get; set; }

        public IEnumerable<string> DepartmentIds { get; set; }

        public string AvailableLocationText
        {
            // Location ids are joined with ", " into the AvailableAtLocation text, so ids A and B
            // give "A, B". A null LocationIds makes string.Join throw.
            get => string.Format(LabelsAndPlaceHolders.AvailableAtLocation, string.Join(StringSeparator, LocationIds));
        }
    }
}
