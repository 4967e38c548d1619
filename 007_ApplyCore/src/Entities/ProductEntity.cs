/*
 * A product tied to a specific location and department by name and ids.
 */
namespace Apply.Core.Entities
{
    public class ProductEntity : ProductEntityBase
    {
        public string LocationName { get; set; }

        public string LocationId { get; set; }

        public string DepartmentId { get; set; }
    }
}
