/*
 * Adds a ToString overload that takes an index, alongside object.ToString.
 */
namespace Apply.Core.Entities.Interfaces
{
    public interface IUrlEncodable
    {
        string ToString(int index);
    }
}
