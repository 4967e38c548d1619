/*
 * Holds automation identifier strings for delivery ticket elements, each formed as ClassPrepend
 * followed by the member name.
 */
namespace Apply.Core.AutomationIdList
{
	public static class DeliveryTicket
    {
        const string ClassPrepend = "DeliveryTicket";

        /// <summary>
        /// These are static readonly rather than const, so they are read at run time and cannot
        /// appear where a compile-time constant is needed, such as attribute arguments or switch
        /// case labels.
        /// </summary>
        public static readonly string CustomerName = "DeliveryTicketCustomerName";

        public static readonly string FieldDescription = "DeliveryTicketFieldDescription";

        public static readonly string LocationName = "DeliveryTicketLocationName";

        public static readonly string Comments = "DeliveryTicketComments";

        public static readonly string ContactsList = "DeliveryTicketContactsList";

        public static readonly string UpdateInventory = "DeliveryTicketUpdateInventory";

        public static readonly string StartJob = "DeliveryTicketStartJob";

        public static readonly string PostponeJob = "DeliveryTicketPostponeJob";

        public static readonly string CompleteJob = "DeliveryTicketCompleteJob";

        public static readonly string AcresApplied = "DeliveryTicketAcresApplied";
    }
}
