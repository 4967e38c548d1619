namespace Apply.Core.AutomationIdList
{
	/// <summary>
	/// Holds automation identifier strings for the products list, its entries, an add button and
	/// product fields, each built as ClassPrepend followed by the member name.
	/// </summary>
	public static class Products
    {
        const string ClassPrepend = "Products";

        public const string List = "ProductsList";

        public const string ListElement = "ProductsListElement";

        public const string AddButton = "ProductsAddButton";

        public const string DeptId = "ProductsDeptId";

        public const string ProdId = "ProductsProdId";

        public const string InventoryUnit = "ProductsInventoryUnit";

        public const string RatingUnit = "ProductsRatingUnit";

        public const string BlendingUnit = "ProductsBlendingUnit";

        public const string FederallyRestricted = "ProductsFederallyRestricted";

        public const string RecommendedRatePerAcre = "ProductsRecommendedRatePerAcre";

        public const string Density = "ProductsDensity";

        /// <summary>
        /// AmountPerBatch, AddButton and TotalInventoryQuantity exist only here; ProductSearch
        /// instead has TotalInventoryValue and TotalInventoryUnits, so the two classes are not
        /// interchangeable.
        /// </summary>
        public const string AmountPerBatch = "ProductsAmountPerBatch";

        public const string JobAcres = "ProductsJobAcres";

        public const string SellFromLocation = "ProductsSellFromLocation";

        public const string TotalInventoryQuantity = "ProductsTotalInventoryQuantity";
    }
}
