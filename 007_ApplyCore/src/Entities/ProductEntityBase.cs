/*
 * Core product data: a Guid and a string id, a name, and separate inventory, package, rating and
 * blending units. It also holds a federal restriction flag, recommended rate per acre, density, a
 * linked ProductModel and a department category.
 */
using System;
using Apply.Core.Models;

namespace Apply.Core.Entities
{
    public class ProductEntityBase
    {
        public Guid Guid { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public string InventoryUnit { get; set; }

        public string PackageUnit { get; set; }

        public string RatingUnit { get; set; }

        public string BlendingUnit { get; set; }

        public bool IsFederallyRestricted { get; set; }

        public double RecommendedRatePerAcre { get; set; }

        public double Density { get; set; }

        public ProductModel Product { get; set; }

        public string DepartmentCategory { get; set; }
    }
}
