/*
 * Tags chat rows as incoming, outgoing, or a date title.
 */
namespace Apply.Core.Enumerations
{
    public enum ChatMessageType
    {
        Incoming,
        Outgoing,
        DateTitle
    }
}
