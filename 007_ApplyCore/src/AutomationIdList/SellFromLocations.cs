namespace Apply.Core.AutomationIdList
{
	/// <summary>
	/// Holds automation identifiers for the sell-from locations list, its entries and their
	/// department name, department id and amount on hand, each ClassPrepend plus member name.
	/// </summary>
	public static class SellFromLocations
    {
        const string ClassPrepend = "SellFromLocations";

        public const string List = "SellFromLocationsList";

        public const string ListElement = "SellFromLocationsListElement";

        public const string DepartmentName = "SellFromLocationsDepartmentName";

        public const string DepartmentId = "SellFromLocationsDepartmentId";

        public const string AmountOnHand = "SellFromLocationsAmountOnHand";
    }
}
