// Stand-in for MonkeyCache.LiteDB (not served here): Barrel.ApplicationId / EncryptionKey / Current, written from the app's
// callers. Entries are JSON with an expiry time (UTC ticks), kept in a LiteDB file named after ApplicationId in the app's data folder.
namespace MonkeyCache.LiteDB
{
    using System;
    using System.IO;
    using global::LiteDB;
    using Newtonsoft.Json;

    public class Barrel : IBarrel
    {
        private static readonly Lazy<Barrel> Instance = new Lazy<Barrel>(() => new Barrel());

        private readonly ILiteCollection<BsonDocument> _entries;

        private Barrel()
        {
            string path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                ApplicationId + ".barrel.db");
            var database = new LiteDatabase(new ConnectionString
            {
                Filename = path,
                Password = string.IsNullOrEmpty(EncryptionKey) ? null : EncryptionKey,
                Connection = ConnectionType.Shared
            });
            _entries = database.GetCollection("Barrel");
        }

        /// <summary>Names the cache file; set it before Current is first read.</summary>
        public static string ApplicationId { get; set; } = "app";

        /// <summary>Password of the cache file (LiteDB encrypts it); set it before Current is first read.</summary>
        public static string EncryptionKey { get; set; }

        /// <summary>The one barrel of the process, opened at its first read.</summary>
        public static IBarrel Current => Instance.Value;

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            _entries.Upsert(new BsonDocument
            {
                ["_id"] = key,
                ["Contents"] = JsonConvert.SerializeObject(data),
                ["ExpiresAt"] = DateTime.UtcNow.Add(expireIn).Ticks
            });
        }

        public bool Exists(string key)
        {
            return _entries.FindById(key) != null;
        }

        /// <summary>A missing entry counts as expired.</summary>
        public bool IsExpired(string key)
        {
            BsonDocument entry = _entries.FindById(key);
            return entry == null || entry["ExpiresAt"].AsInt64 <= DateTime.UtcNow.Ticks;
        }

        public T Get<T>(string key)
        {
            BsonDocument entry = _entries.FindById(key);
            return entry == null ? default : JsonConvert.DeserializeObject<T>(entry["Contents"].AsString);
        }

        public void EmptyExpired()
        {
            _entries.DeleteMany(Query.LTE("ExpiresAt", DateTime.UtcNow.Ticks));
        }

        public void EmptyAll()
        {
            _entries.DeleteAll();
        }
    }
}
