/*
 * Pairs a dispatch priority number with its display label.
 */
namespace Apply.Core.Entities
{
    public class DispatchPriorityEntity
    {
        public int Number { get; set; }

        public string Label { get; set; }
    }
}
