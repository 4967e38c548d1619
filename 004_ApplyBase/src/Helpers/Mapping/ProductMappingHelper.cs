/*
 * Converts product models from the service layer into ProductEntity objects, then regroups those
 * entities in two ways: one ProductGroupEntity per distinct set of product attributes, or
 * ship-from-location entries grouped by NameSort. A ProductBaseModel is first copied into a new
 * ProductModel, which is kept on the entity's Product. The ship-from conversion later reads that
 * Product for the location and the amount on hand. Most single-item conversions return null for
 * null input. The ship-from sequence overload and ConvertProductBaseToProduct do not check for
 * null input.
 */
namespace Apply.Base.Helpers.Mapping
{
    using Apply.Core.CustomTypes;
    using Apply.Core.Entities;
    using Apply.Core.Models;
    using System.Collections.Generic;
    using System.Linq;

    public static class ProductMappingHelper
    {
        /// <summary>
        /// ProductBaseModel carries no Density, federal restriction or recommended rate, so those
        /// entity fields are not set here. Product holds a fresh ProductModel built from the same
        /// base model.
        /// </summary>
        public static ProductEntity Convert(this ProductBaseModel product)
        {
            if (product == null) return null;

            // As in the ProductModel overload, a base model with no Location leaves
            // LocationId and LocationName null.
            return new ProductEntity()
            {
                Name = product.ProductName,
                Id = product.ProductId,
                DepartmentId = product.DepartmentId,
                InventoryUnit = product.InventoryUnits,
                PackageUnit = product.PackageUnits,
                Product = ConvertProductBaseToProduct(product),
                Guid = product.Uuid,
                LocationId = product.Location?.LocationId,
                BlendingUnit = product.BlendingUnit,
                LocationName = product.Location?.Name,
                RatingUnit = product.RatingUnit,
                DepartmentCategory = product.DepartmentCategory,
            };
        }

        /// <summary>
        /// Passes the wrapped Product to the Convert overload that matches its type. Each such
        /// overload returns null for null, so a null Product also gives null.
        /// </summary>
        public static ProductEntity Convert(ProductEntityBase product)
        {
            if (product == null) return null;

            return ProductMappingHelper.Convert(product.Product);
        }

        /// <summary>
        /// Null input gives null. The result is deferred, so the grouping runs again on each
        /// enumeration.
        /// </summary>
        public static IEnumerable<ProductGroupEntity> Convert(IEnumerable<ProductEntity> products)
        {
            if (products == null) return null;

            // The key is an anonymous type, so groups compare all ten properties by value.
            // Entities that differ only in DepartmentId, LocationId, LocationName, Guid or Product
            // fall into one group. Example: product 7 stocked at locations 1, 2 and 3 with
            // identical attributes gives one group with LocationIds [1, 2, 3]. If one row has a
            // different Density, it forms a second group. The group's Product carries only the key
            // fields.
            return products.GroupBy(product => new {
                product.Id,
                product.Name,
                product.InventoryUnit,
                product.PackageUnit,
                product.Density,
                product.IsFederallyRestricted,
                product.RatingUnit,
                product.RecommendedRatePerAcre,
                product.BlendingUnit,
                product.DepartmentCategory })
            .Select(grp => new ProductGroupEntity { 
                DepartmentIds = grp.Select(t => t?.DepartmentId),
                LocationIds = grp.Select(t => t?.LocationId),
                Product = new ProductEntity {
                    Id = grp.Key.Id,
                    Name = grp.Key.Name,
                    InventoryUnit = grp.Key.InventoryUnit,
                    PackageUnit = grp.Key.PackageUnit,
                    Density = grp.Key.Density,
                    IsFederallyRestricted = grp.Key.IsFederallyRestricted,
                    RatingUnit = grp.Key.RatingUnit,
                    RecommendedRatePerAcre = grp.Key.RecommendedRatePerAcre,
                    BlendingUnit = grp.Key.BlendingUnit,
                    DepartmentCategory = grp.Key.DepartmentCategory
                }
            });
        }

        /// <summary>
        /// The sequence must not be null. Sorting by Name before GroupBy means groups appear in the
        /// order of their first Name, and items inside each group stay sorted by Name.
        /// </summary>
        public static IEnumerable<Grouping<string, ShipFromLocationEntity>> ConvertTo(this IEnumerable<ProductEntity> products)
        {
            return products.Select(ProductMappingHelper.ConvertTo)
                .OrderBy(shipFromLocation => shipFromLocation.Name)
                .GroupBy(shipFromLocation => shipFromLocation.NameSort)
                .Select(locationGroup => new Grouping<string, ShipFromLocationEntity>(locationGroup.Key, locationGroup));
        }

        public static ShipFromLocationEntity ConvertTo(ProductEntity product)
        {
            if (product == null) return null;

            // Id and Name come from the location values copied onto the entity at conversion.
            // Location and AmountOnHand come from the wrapped model, and AmountOnHand falls back
            // to 0 when there is no wrapped model.
            return new ShipFromLocationEntity { Id = product.LocationId, Name = product.LocationName, Location = ProductMappingHelper.Convert(product.Product?.Location), AmountOnHand = product.Product?.AmountOnHand ?? 0, DepartmentId = product.DepartmentId, InventoryUnit = product.InventoryUnit, DepartmentCategory = product.DepartmentCategory };
        }

        /// <summary>
        /// Copies only the four identity fields of a location and returns null for a missing
        /// location.
        /// </summary>
        static ShipLocationEntity Convert(LocationModel location)
        {
            if (location == null) return null;

            return new ShipLocationEntity()
            {
                LocationId = location.LocationId,
                Name = location.Name,
                UniqueId = location.UniqueId,
                Uuid = location.Uuid
            };
        }

        public static ProductEntity Convert(ProductModel product)
        {
            if (product == null) return null;

            // A null Density or RecommendedRatePerAcre becomes 0. A model with no density and one
            // with density 0 therefore produce equal grouping keys. The original model is kept as
            // Product for later ship-from conversion.
            return new ProductEntity()
            {
                Name = product.ProductName,
                Id = product.ProductId,
                DepartmentId = product.DepartmentId,
                InventoryUnit = product.InventoryUnits,
                PackageUnit = product.PackageUnits,
                RatingUnit = product.RatingUnit,
                BlendingUnit = product.BlendingUnit,
                LocationId = product.Location?.LocationId,
                Density = product.Density ?? 0,
                IsFederallyRestricted = product.FederallyRestricted,
                RecommendedRatePerAcre = product.RecommendedRatePerAcre ?? 0,
                LocationName = product.Location?.Name,
                Product = product,
                Guid = product.Uuid,
                DepartmentCategory = product.DepartmentCategory,
            };
        }

        /// <summary>
        /// Expects a non-null product. ProductModel fields absent from the base model, such as
        /// Density and AmountOnHand, are not set.
        /// </summary>
        public static ProductModel ConvertProductBaseToProduct(this ProductBaseModel product)
        {
            return new ProductModel
            {
                BillingDivisor = product.BillingDivisor,
                BillingUnit = product.BillingUnit,
                BlendingUnit = product.BlendingUnit,
                DepartmentId = product.DepartmentId,
                DepartmentName = product.DepartmentName,
                InventoryUnits = product.InventoryUnits,
                Location = product.Location,
                PackageUnits = product.PackageUnits,
                ProductId = product.ProductId,
                ProductName = product.ProductName,
                RateToBlend = product.RateToBlend,
                RateToInventory = product.RateToInventory,
                RatingUnit = product.RatingUnit,
                UniqueId = product.UniqueId,
                Uuid = product.Uuid,
                DepartmentCategory = product.DepartmentCategory,
            };
        }
    }
}
