/*
 * Maps permissions to lowercase string keys; RecordConditions holds "requireConditions", not its
 * own name.
 */
namespace Apply.Core.Constants
{
    public static class PermissionKeys
    {
        public const string UpdateInventory = "updateInventory";
        public const string EditTicket = "editTicket";
        public const string RecordConditions = "requireConditions";
    }
}
