/*
 * Data holder linking a crop chemistry record to a map position, with an expiry date, the owner's
 * name and phone, and notes.
 */
using System;

namespace Apply.Core.Entities
{
    public class CropChemistryLocationEntity
    {
        public string Id { get; set; }

        public CropChemistryEntity CropChemistry { get; set; }

        public PositionEntity Location { get; set; }

        public DateTime ExpirationDate { get; set; }

        public string OwnerName { get; set; }

        public string OwnerPhoneNumber { get; set; }

        public string Notes { get; set; }
    }
}
