/*
 * Carries a delivery ticket as exchanged in JSON. It holds order and request dates, job and
 * dispatch details, the ship-to address, status flags, locking and assignment, a signature, the
 * delivered field, and nested splits and line items. Each property is bound to a JSON key by
 * JsonProperty. The completion date and time use IsoLocalDateTimeConverter in place of default
 * date handling. No logic runs here, so values arrive exactly as sent.
 */
using System;
using System.Collections.Generic;
using Apply.Core.Serializers;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class DeliveryTicketModel
    {
        [JsonProperty("uuid")]
        public Guid Guid { get; set; }

        [JsonProperty("number")]
        public int Number { get; set; }

        [JsonProperty("orderDate")]
        public DateTime OrderDate { get; set; }

        [JsonProperty("requestDate")]
        public DateTime? RequestDate { get; set; }

        [JsonProperty("jobOrderNumber")]
        public int JobOrderNumber { get; set; }

        [JsonProperty("jobStatus")]
        public string JobStatus { get; set; }

        [JsonProperty("dispatchPriority")]
        public string DispatchPriority { get; set; }

        [JsonProperty("dispatchPriorityName")]
        public string DispatchPriorityName { get; set; }

        [JsonProperty("additionalComments")]
        public string AdditionalComments { get; set; }

        [JsonProperty("shipToName")]
        public string ShipToName { get; set; }

        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("addressLine3")]
        public string AddressLine3 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        /// <summary>
        /// Nullable, so a ticket without a split number carries null rather than zero.
        /// </summary>
        [JsonProperty("splitNumber")]
        public int? SplitNumber { get; set; }

        [JsonProperty("voided")]
        public bool Voided { get; set; }

        /// <summary>
        /// Serialized as loaded, not isLoaded as on BlendTicketModel, because the key string
        /// decides which JSON field fills it.
        /// </summary>
        [JsonProperty("loaded")]
        public bool IsLoaded { get; set; }

        [JsonProperty("invoiced")]
        public bool Invoiced { get; set; }

        [JsonProperty("controlNumber")]
        public string ControlNumber { get; set; }

        [JsonProperty("assignedTo")]
        public string AssignedTo { get; set; }

        [JsonProperty("isLocked")]
        public bool IsLocked { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("locationName")]
        public string LocationName { get; set; }

        [JsonProperty("lockedBy")]
        public string LockedBy { get; set; }

        [JsonProperty("loadedDate")]
        public DateTime? LoadedDate { get; set; }

        [JsonProperty("assignedDispatchDeviceGuid")]
        public string AssignedDispatchDeviceGuid { get; set; }

        [JsonProperty("signature")]
        public string Signature { get; set; }

        [JsonProperty("signatureDateTime")]
        public DateTime? SignatureDateTime { get; set; }

        /// <summary>
        /// Nested FieldModel, which brings along its own customer and field splits.
        /// </summary>
        [JsonProperty("field")]
        public FieldModel Field { get; set; }

        /// <summary>
        /// Completion date and time are separate nullable DateTime values, each passed through
        /// IsoLocalDateTimeConverter. That converter governs both reading and writing of these two
        /// keys.
        /// </summary>
        [JsonConverter(typeof(IsoLocalDateTimeConverter))]
        [JsonProperty("completedDate")]
        public DateTime? CompletedDate { get; set; }

        [JsonConverter(typeof(IsoLocalDateTimeConverter))]
        [JsonProperty("completedTime")]
        public DateTime? CompletedTime { get; set; }

        /// <summary>
        /// Both lists have no initializer and stay null when their keys are absent.
        /// </summary>
        [JsonProperty("deliverySplits")]
        public IList<DeliverySplitModel> DeliverySplits { get; set; }

        [JsonProperty("deliveryLineItems")]
        public IList<DeliveryLineItemModel> DeliveryLineItems { get; set; }
    }
}
