using System.Collections.Generic;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Comparer
{
    /// <summary>
    /// Blend line items are equal when they have the same line number.
    /// </summary>
    public class LineNumberEqualityComparer : IEqualityComparer<BlendLineItemModel>
    {
        public bool Equals(BlendLineItemModel x, BlendLineItemModel y) => x?.LineItem == y?.LineItem;

        public int GetHashCode(BlendLineItemModel obj) => obj?.LineItem ?? 0;
    }
}
