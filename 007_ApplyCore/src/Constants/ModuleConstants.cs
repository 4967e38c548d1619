/*
 * Lists module names as strings. Each is the prefix "Apply." followed by the module, such as
 * "Apply.Chat". The job modules are listed separately as DeliveryJob, LegacyBlendJob and
 * SolroRiaJob.
 */
namespace Apply.Core.Constants
{
    public static class ModuleConstants
    {
        public const string Base = "Apply.Base";
        public const string Authentication = "Apply.Authentication";
        public const string Settings = "Apply.Settings";
        public const string Map = "Apply.Map";
        public const string DeliveryJob = "Apply.DeliveryJob";
        public const string LegacyBlendJob = "Apply.LegacyBlendJob";
        public const string SolroRiaJob = "Apply.SolroRiaJob";
        public const string Chat = "Apply.Chat";
    }
}
