/*
 * Extends ObservableCollection with bulk loading. Items go straight into the inner list, which
 * raises no events, and then a single Reset notification follows. Bound views therefore refresh
 * once rather than once per item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Apply.Core.CustomTypes
{
    public class ObservableCollectionFast<T> : ObservableCollection<T>
    {
        public ObservableCollectionFast()
        {
        }

        public ObservableCollectionFast(IEnumerable<T> range)
            : base(range)
        {
        }

        public void AddRange(IEnumerable<T> range)
        {
            if (range == null)
            {
                // A null range returns early and raises no notification.
                return;
            }

            foreach (var item in range)
                Items.Add(item);

            Reset();
        }

        public void Reset(IEnumerable<T> range)
        {
            Items.Clear();
            AddRange(range);
        }

        public void Reset()
        {
            // Count and Item[] are the property names ObservableCollection raises itself, so
            // listeners bound to them refresh too.
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
