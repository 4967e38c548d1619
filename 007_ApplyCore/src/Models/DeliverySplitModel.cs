/*
 * Records one split of a delivery ticket, pairing a split number with a customer id and a customer
 * summary.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class DeliverySplitModel
    {
        [JsonProperty("uuid")]
        public Guid DeliveryTicketSplitGuid { get; set; }

        [JsonProperty("deliveryTicketUUID")]
        public Guid DeliveryTicketGuid { get; set; }

        [JsonProperty("customerId")]
        public string CustomerId { get; set; }

        /// <summary>
        /// Typed as CustomerBaseModel, so only the base customer members are filled.
        /// </summary>
        [JsonProperty("customer")]
        public CustomerBaseModel Customer { get; set; }

        [JsonProperty("splitNumber")]
        public int SplitNumber { get; set; }
    }
}
