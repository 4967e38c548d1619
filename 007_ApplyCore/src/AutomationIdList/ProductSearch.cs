namespace Apply.Core.AutomationIdList
{
	/// <summary>
	/// Holds automation identifier strings for the product search list, its entries and the product
	/// fields shown there, each formed as ClassPrepend followed by the member name.
	/// </summary>
	public static class ProductSearch
    {
        const string ClassPrepend = "ProductSearch";

        public const string SearchList = "ProductSearchSearchList";

        public const string SearchListElement = "ProductSearchSearchListElement";

        /// <summary>
        /// These field identifiers parallel those in Products but carry the ProductSearch prefix,
        /// so the two sets never share a value. The const values are copied into calling assemblies
        /// at build time.
        /// </summary>
        public const string DeptId = "ProductSearchDeptId";

        public const string ProdId = "ProductSearchProdId";

        public const string InventoryUnit = "ProductSearchInventoryUnit";

        public const string RatingUnit = "ProductSearchRatingUnit";

        public const string BlendingUnit = "ProductSearchBlendingUnit";

        public const string FederallyRestricted = "ProductSearchFederallyRestricted";

        public const string RecommendedRatePerAcre = "ProductSearchRecommendedRatePerAcre";

        public const string Density = "ProductSearchDensity";

        public const string JobAcres = "ProductSearchJobAcres";

        public const string SellFromLocation = "ProductSearchSellFromLocation";

        public const string TotalInventoryValue = "ProductSearchTotalInventoryValue";

        public const string TotalInventoryUnits = "ProductSearchTotalInventoryUnits";
    }
}
