/*
 * Holds string keys; Version, Platform and Page each equal their own member name through nameof.
 */
namespace Apply.Core.Constants
{
    public static class AlnozaKeys
    {
        public const string Ucid = "YOUR_ALNOZA_UCID";
        public const string Version = nameof(Version);
        public const string Platform = nameof(Platform);
        public const string Page = nameof(Page);
    }
}
