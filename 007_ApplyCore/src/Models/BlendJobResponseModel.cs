/*
 * Holds one blend job as returned in a listing, bound to JSON keys by Newtonsoft.Json attributes.
 * Customer, field, crop and dispatch details are flattened into scalar members, and a nested
 * JobAssignmentModel is attached. FieldDisplayName is the only member computed in code rather than
 * read from JSON.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class BlendJobResponseModel
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("ticketNumber")]
        public int TicketNumber { get; set; }

        [JsonProperty("orderedDate")]
        public DateTime? OrderedDate { get; set; }

        [JsonProperty("customerFirstName")]
        public string CustomerFirstName { get; set; }

        [JsonProperty("customerLastName")]
        public string CustomerLastName { get; set; }

        [JsonProperty("fieldDescription")]
        public string FieldDescription { get; set; }

        [JsonProperty("fieldId")]
        public string FieldId { get; set; }

        [JsonProperty("area")]
        public double Area { get; set; }

        [JsonProperty("areaUnitOfMeasure")]
        public string AreaUnitOfMeasure { get; set; }

        [JsonProperty("cropName")]
        public string CropName { get; set; }

        [JsonProperty("typeOfWork")]
        public string TypeOfWork { get; set; }

        [JsonProperty("cropChemistry")]
        public string CropChemistry { get; set; }

        [JsonProperty("requestedDate")]
        public DateTime? RequestedDate { get; set; }

        [JsonProperty("jobStatus")]
        public string JobStatus { get; set; }

        [JsonProperty("assignedTo")]
        public string AssignedTo { get; set; }

        /// <summary>
        /// FieldUUID is parsed into a Guid? while BlendTicketUUID stays a string, so only the field
        /// identifier has to be valid GUID text for deserialization to succeed.
        /// </summary>
        [JsonProperty("fieldUUID")]
        public Guid? FieldUUID { get; set; }

        [JsonProperty("blendTicketUUID")]
        public string BlendTicketUUID { get; set; }

        /// <summary>
        /// LocationName and LocationId are bound to the ticketLocation and ticketLocationId keys,
        /// so searching the JSON for the C# names finds nothing.
        /// </summary>
        [JsonProperty("ticketLocation")]
        public string LocationName { get; set; }

        [JsonProperty("applicatorComment")]
        public string ApplicatorComment { get; set; }

        [JsonProperty("additionalComment")]
        public string AdditionalComment { get; set; }

        [JsonProperty("dispatchJobOrderNumber")]
        public int DispatchJobOrderNumber { get; set; }

        [JsonProperty("dispatchPriorityNumber")]
        public int DispatchPriorityNumber { get; set; }

        [JsonProperty("dispatchPriorityName")]
        public string DispatchPriorityName { get; set; }

        [JsonProperty("customerId")]
        public string CustomerId { get; set; }

        [JsonProperty("ticketLocationId")]
        public string LocationId { get; set; }

        [JsonProperty("shipToAddress")]
        public string ShipToAddress { get; set; }

        /// <summary>
        /// Plain bool, so a response without this key reads as unlocked (false).
        /// </summary>
        [JsonProperty("isLocked")]
        public bool IsLocked { get; set; }

        [JsonProperty("assignment")]
        public JobAssignmentModel JobAssignment { get; set; }

        /// <summary>
        /// Returns the description unless it is null, empty or whitespace, and otherwise returns
        /// FieldId. For example, "North 40" gives "North 40"; "  " with FieldId "F12" gives "F12";
        /// if both are missing the result is null. Under default settings Newtonsoft also writes
        /// this getter out under its C# name, and it is ignored when reading because it has no
        /// setter.
        /// </summary>
        public string FieldDisplayName => !string.IsNullOrWhiteSpace(FieldDescription) ? FieldDescription : FieldId;
    }
}
