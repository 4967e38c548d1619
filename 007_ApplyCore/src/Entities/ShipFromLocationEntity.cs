/*
 * A location a product can ship from, with its department, inventory unit and amount on hand, plus
 * display helpers.
 */
namespace Apply.Core.Entities
{
    public class ShipFromLocationEntity
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public ShipLocationEntity Location { get; set; }

        public string DepartmentId { get; set; }

        public string InventoryUnit { get; set; }

        public double AmountOnHand { get; set; }

        public string NameSort
        {
            get
            {
                // A blank or missing name sorts under "?"; otherwise the key is the first
                // character in upper case, so "north yard" gives "N".
                if (string.IsNullOrWhiteSpace(Name?.Trim()))
                {
                    return "?";
                }

                return Name[0].ToString().ToUpper();
            }
        }

        public string AmountOnHandWithUnit
        {
            // For example, 12.5 with "gal" gives "12.5 gal".
            get => $"{AmountOnHand} {InventoryUnit}";
        }

        public string DepartmentCategory { get; set; }

    }
}
