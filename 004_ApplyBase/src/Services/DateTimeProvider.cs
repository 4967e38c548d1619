/*
 * Exposes the current local clock time through IDateTimeProvider.
 */
using System;
using Apply.Base.Services.Interfaces;

namespace Apply.Base.Services
{
    public class DateTimeProvider : IDateTimeProvider
    {
        public DateTime Now => DateTime.Now;
    }
}
