/*
 * An observable collection tagged with a Key and filled from the given items through the inner
 * list, so no per-item change events fire.
 */
using System.Collections.Generic;

namespace Apply.Core.CustomTypes
{
    public class Grouping<TK, T> : ObservableCollectionFast<T>
    {
        public TK Key { get; }

        public Grouping(TK key, IEnumerable<T> items)
        {
            Key = key;
            foreach (var item in items)
                Items.Add(item);
        }
    }
}
