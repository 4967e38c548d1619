/*
 * A product lookup key that renders as indexed query-string pairs.
 */
using Apply.Core.Entities.Interfaces;

namespace Apply.Core.Models.RequestModels
{
    public class ProductSearchRequestModel : IUrlEncodable
    {
        public string DepartmentId { get; set; }

        public string ProductId { get; set; }

        /// <inheritdoc />
        public string ToString(int index)
        {
            // With index 1, department "D" and product "P" this gives
            // "request[1].DepartmentId=D&request[1].ProductId=P". The values are not escaped, and
            // null becomes empty.
            return $"request[{index}].DepartmentId={DepartmentId}" +
                   $"&request[{index}].ProductId={ProductId}";
        }
    }
}
