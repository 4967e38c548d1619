/*
 * Match modes for searches: exact, prefix through StartsWith, or substring through Contains.
 */
namespace Apply.Core.Enumerations
{
    public enum SearchType
    {
        ExactMatch,
        StartsWith, 
        Contains
    }
}
