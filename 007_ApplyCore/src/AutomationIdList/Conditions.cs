/*
 * Holds the single automation identifier for the conditions list, formed as ClassPrepend plus
 * member name.
 */
namespace Apply.Core.AutomationIdList
{
    public static class Conditions
    {
        const string ClassPrepend = "Conditions";

        public static readonly string List = "ConditionsList";
    }
}
