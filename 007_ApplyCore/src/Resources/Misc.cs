namespace Apply.Core.Resources
{
    public static class Misc
    {
        /// <summary>
        /// Items asked for in one page where the server pages its answer.
        /// </summary>
        public const int DEFAULT_PAGE_SIZE = 20;
    }
}
