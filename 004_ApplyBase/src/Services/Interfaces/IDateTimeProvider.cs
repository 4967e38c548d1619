/*
 * Supplies the current DateTime behind an interface rather than reading DateTime.Now directly.
 */
using System;

namespace Apply.Base.Services.Interfaces
{
    public interface IDateTimeProvider
    {
        DateTime Now { get; }
    }
}
