using LiteDB;
using System;

namespace Apply.Base.Services.Interfaces
{
    /// <summary>
    /// Disposable, so whoever owns this context must dispose it to release the database.
    /// </summary>
    public interface IDatabaseContext : IDisposable
    {
        /// <summary>
        /// Returns the object LiteCollection
        /// </summary>
        ILiteCollection<T> GetCollection<T>();

        /// <summary>
        /// Delete all data in database
        /// </summary>
        void DeleteAll();
    }
}
