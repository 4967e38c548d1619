/*
 * Wraps one LiteDB database, obtained from the factory at construction. It hands out typed
 * collections, drops every collection on request, and disposes the database along with the
 * context.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Apply.Base.Services.Interfaces;
using LiteDB;

namespace Apply.Base.Services
{
    [ExcludeFromCodeCoverage]
    public class DatabaseContext : IDatabaseContext, IDisposable
    {
        private readonly LiteDatabase _database;
        private readonly ILoggingService _loggingService;

        public DatabaseContext(ILiteDbFactory liteDbFactory, ILoggingService loggingService)
        {
            _loggingService = loggingService;
            _database = liteDbFactory.GetDatabase();
        }

        public ILiteCollection<T> GetCollection<T>()
        {
            // A null collection is turned into an ArgumentNullException, and the message text is
            // passed as its parameter name.
            return _database.GetCollection<T>() ?? throw new ArgumentNullException("Collection cannot be null");
        }

        public void DeleteAll()
        {
            try
            {
                // The names are copied into an array first, so dropping collections does not
                // change the sequence being enumerated.
                var collectionNames = _database.GetCollectionNames().ToArray();
                foreach (var collectionName in collectionNames)
                {
                    _database.DropCollection(collectionName);
                }
            }
            catch (Exception ex)
            {
                // A failure partway through is only logged, so collections dropped before it stay
                // dropped and the rest remain.
                _loggingService.Log(ex);
            }
        }

        public void Dispose()
        {
            _database?.Dispose();
        }
    }
}
