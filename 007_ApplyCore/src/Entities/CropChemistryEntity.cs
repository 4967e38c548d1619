/*
 * Plain pair of an integer Id and a name.
 */
namespace Apply.Core.Entities
{
    public class CropChemistryEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
