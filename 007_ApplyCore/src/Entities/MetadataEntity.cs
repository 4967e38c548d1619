/*
 * Immutable paging metadata made of first, current and last page numbers, compared by value.
 */
using System;

namespace Apply.Core.Entities
{
    public class MetadataEntity : IEquatable<MetadataEntity>
    {
        public MetadataEntity(int firstPageNumber, int currentPageNumber, int lastPageNumber)
        {
            FirstPageNumber = firstPageNumber;
            CurrentPageNumber = currentPageNumber;
            LastPageNumber = lastPageNumber;
        }

        public int FirstPageNumber { get; }

        public int CurrentPageNumber { get; }

        public int LastPageNumber { get; }

        /// <summary>
        /// For example, (1,2,5) equals (1,2,5). With a null other, each comparison is an int
        /// against null, which is false, so Equals(null) returns false.
        /// </summary>
        public bool Equals(MetadataEntity other) =>
            FirstPageNumber == other?.FirstPageNumber
            && CurrentPageNumber == other?.CurrentPageNumber
            && LastPageNumber == other?.LastPageNumber;
    }
}
