/*
 * A customer address and its kind. It has no JSON attributes, and GeoLocationRequestModel writes
 * it into query strings.
 */
using Apply.Core.Enumerations;

namespace Apply.Core.Models.RequestModels
{
    public class CustomerAddressRequestModel
    {
        /// <summary>
        /// Sky Customer System Id
        /// </summary>
        public string CustomerId { get; set; }

        public string Address { get; set; }

        public AddressType AddressType { get; set; }
    }
}
