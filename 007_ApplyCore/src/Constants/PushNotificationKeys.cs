/*
 * Names the payload keys for push notifications. These cover the per-platform title and message
 * paths, plus the source markers and identifier keys that tell blend job assignments apart from
 * chat messages.
 */
namespace Apply.Core.Constants
{
    public static class PushNotificationKeys
    {
        public static class Ios
        {
            /// <summary>
            /// Built from the Android keys, these give "aps.alert.title" and "aps.alert.body", the
            /// nested alert path inside the iOS aps dictionary. Changing an Android key changes
            /// these too.
            /// </summary>
            public const string TitleKey = "aps.alert." + Android.TitleKey;
            public const string MessageKey = "aps.alert." + Android.MessageKey;
        }

        public static class Android
        {
            public const string TitleKey = "title";
            public const string MessageKey = "body";
        }

        public static class BlendJob
        {
            /// <summary>
            /// Blend job keys are all lowercase, while most chat message keys use PascalCase, so
            /// the two sets of keys cannot be swapped.
            /// </summary>
            public const string TicketNumberKey = "ticketnumber";
            public const string FieldIdKey = "fieldid";
            public const string SourceKey = "source";
            public const string SourceValue = "jobassignment";
        }

        public static class ChatMessage
        {
            public const string ApplicationIdKey = "ApplicationId";
            public const string ApplicationIdValue = "apply";

            public const string TicketNumberKey = "TicketNumber";
            public const string FieldUuidKey = "FieldUuid";
            public const string DispatcherKey = "Dispatcher";
            public const string ApplicatorKey = "Applicator";

            public const string SourceKey = "source";
            public const string SourceValue = "chatmessage";

            public const string ModuleKey = "module";
            public const string ModuleValue = "Dispatch";

            public const string MessageThreadIdKey = "MessageThreadId";
            public const string MessageIdKey = "MessageId";
        }
    }
}
