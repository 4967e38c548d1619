/*
 * Holds a database version as separate major, minor and patch numbers.
 */
namespace Apply.Core.Entities
{
    public class DatabaseVersionEntity
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Patch { get; set; }
    }
}
