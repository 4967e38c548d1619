/*
 * Empty static class in the resources namespace, holding no members.
 */
namespace Apply.Core.Resources
{
    public static class Misc
    {
    }
}
