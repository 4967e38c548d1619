// Stand-in for MonkeyCache (not served here): IBarrel, a keyed cache whose entries expire, written from the app's callers.
namespace MonkeyCache
{
    using System;

    public interface IBarrel
    {
        void Add<T>(string key, T data, TimeSpan expireIn);

        bool Exists(string key);

        bool IsExpired(string key);

        T Get<T>(string key);

        void EmptyExpired();

        void EmptyAll();
    }
}
