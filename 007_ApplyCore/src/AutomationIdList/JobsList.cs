/*
 * Holds automation identifier strings for the jobs list, its entries and the job fields shown,
 * each value being ClassPrepend followed by the member name.
 */
namespace Apply.Core.AutomationIdList
{
    public static class JobsList
    {
        const string ClassPrepend = "JobsList";

        /// <summary>
        /// Being const, these values are copied into every assembly that uses them, so changing one
        /// needs those assemblies rebuilt to take effect.
        /// </summary>
        public const string TicketList = "JobsListTicketList";

        public const string TicketListElement = "JobsListTicketListElement";

        public const string TicketNumber = "JobsListTicketNumber";

        public const string CustomerName = "JobsListCustomerName";

        public const string OrderedDate = "JobsListOrderedDate";

        public const string FieldId = "JobsListFieldId";

        public const string FieldDescription = "JobsListFieldDescription";

        public const string LocationName = "JobsListLocationName";

        public const string OrderNumber = "JobsListOrderNumber";

        public const string Priority = "JobsListPriority";

        public const string Comments = "JobsListComments";

        public const string Acres = "JobsListAcres";

        public const string GetDirectionsToJob = "JobsListGetDirectionsToJob";
    }
}
