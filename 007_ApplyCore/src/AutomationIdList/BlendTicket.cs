/*
 * Holds fixed automation identifier strings for elements of a blend ticket, such as customer,
 * crop, comments and the job action buttons. Each value is the ClassPrepend text followed by the
 * member name. A new entry should follow the same pattern so it stays apart from other screens'
 * identifiers.
 */
namespace Apply.Core.AutomationIdList
{
	public static class BlendTicket
    {
        const string ClassPrepend = "BlendTicket";

        public const string CustomerName = "BlendTicketCustomerName";

        public const string FieldDescription = "BlendTicketFieldDescription";

        public const string CropName = "BlendTicketCropName";

        public const string CropChemistry = "BlendTicketCropChemistry";

        public const string LocationName = "BlendTicketLocationName";

        public const string SalesPersonFullName = "BlendTicketSalesPersonFullName"; 

        public const string Comments = "BlendTicketComments";

        public const string ContactsList = "BlendTicketContactsList";

        public const string UpdateInventory = "BlendTicketUpdateInventory";

        public const string StartJob = "BlendTicketStartJob";

        public const string PostponeJob = "BlendTicketPostponeJob";

        public const string CompleteJob = "BlendTicketCompleteJob";

        public const string AcresApplied = "BlendTicketAcresApplied";
    }
}
