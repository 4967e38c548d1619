using Apply.Core.Entities.Interfaces;
using System;

namespace Apply.Core.Models.RequestModels
{
    /// <summary>
    /// Encodes one element of an indexed "request[i]" query array.
    /// </summary>
    public class GeoLocationRequestModel : IUrlEncodable
    {
        public Guid? FieldUUID
        {
            get; set;
        }

        public string CustomerId
        {
            get; set;
        }

        public string LocationId
        {
            get; set;
        }

        public CustomerAddressRequestModel CustomerShipToAddress
        {
            get; set;
        }

        /// <inheritdoc />
        public string ToString(int index)
        {
            // The ship-to block is added only when an address is present. A null or empty address
            // drops all three ship-to keys, even if a CustomerId was set.
            if (!string.IsNullOrEmpty(CustomerShipToAddress?.Address))
            {
                // The address is URL escaped, other values are inserted as is, and AddressType appears by enum name.
                // With index 0 the output starts "request[0].FieldUUID=...". A null FieldUUID
                // gives an empty value.
                return $"request[{index}].FieldUUID={FieldUUID}" +
                       $"&request[{index}].CustomerId={CustomerId}" +
                       $"&request[{index}].LocationId={LocationId}" +
                       $"&request[{index}].CustomerShipToAddresses.Address={Uri.EscapeDataString(CustomerShipToAddress.Address)}" +
                       $"&request[{index}].CustomerShipToAddresses.CustomerId={CustomerShipToAddress.CustomerId}" +
                       $"&request[{index}].CustomerShipToAddresses.AddressType={CustomerShipToAddress.AddressType}";
            }

            return $"request[{index}].FieldUUID={FieldUUID}" +
                   $"&request[{index}].CustomerId={CustomerId}" +
                   $"&request[{index}].LocationId={LocationId}";
        }
    }
}
