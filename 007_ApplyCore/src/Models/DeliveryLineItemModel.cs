/*
 * Extends LineItemBaseModel with the details of one product line on a delivery ticket, linked back
 * to its ticket through DeliveryTicketGuid.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class DeliveryLineItemModel : LineItemBaseModel
    {
        [JsonProperty("productDescription")]
        public string ProductDescription { get; set; }

        [JsonProperty("shipFromLocationId")]
        public string ShipFromLocationId { get; set; }

        [JsonProperty("shipFromLocationDescription")]
        public string ShipFromLocationDescription { get; set; }

        /// <summary>
        /// Overrides the base member only to bind it to the key lineItemNumber. The override
        /// requires the base to declare LineItem as virtual or abstract.
        /// </summary>
        [JsonProperty("lineItemNumber")]
        public override int LineItem { get; set; }

        [JsonProperty("uuid")]
        public Guid Id { get; set; }

        [JsonProperty("deliveryTicketUUID")]
        public Guid DeliveryTicketGuid { get; set; }

        [JsonProperty("quantity")]
        public double Quantity { get; set; }

        [JsonProperty("unitPrice")]
        public double UnitPrice { get; set; }

        [JsonProperty("lotNumber")]
        public string LotNumber { get; set; }
    }
}
