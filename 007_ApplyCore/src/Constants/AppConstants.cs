/*
 * Gathers fixed values: endpoint path templates, service base addresses and keys, format strings,
 * chat keys, a database version threshold, job status labels and unit suffixes. Endpoint templates
 * contain composite-format items such as {0} and {1} that callers fill with string.Format, and a
 * call with fewer arguments than the highest index plus one throws FormatException. All members
 * are const, so their values are compiled into the code that uses them.
 */
namespace Apply.Core.Constants
{
    /// <summary>
    /// Most entries are paths with no scheme, host or leading slash; only text in braces is
    /// replaced, and everything else, query strings included, is kept as written.
    /// </summary>
    public static class ApiEndPoints
    {
        public const string Login = "cognito-skydentity/token";
        public const string UserInfo = "connect/userinfo";
        public const string Revocation = "connect/revocation";
        public const string BlendFieldById = "blendfields/{0}";
        public const string BlendTicketById = "blendtickets/{0}";
        /// <summary>
        /// Items are filled in argument order, so "T1" and "F9" give
        /// "blendtickets/multifield/T1/F9".
        /// </summary>
        public const string BlendTicketCompleteMultiFieldJob = "blendtickets/multifield/{0}/{1}";
        /// <summary>
        /// Verbatim string with no format items, so it is used as is; it requests three job
        /// statuses through indexed query keys.
        /// </summary>
        public const string BlendJobsByLegacyUser = @"blendjobs/user?pageSize=0&jobStatuses[0]=Ready&jobStatuses[1]=InProcess&jobStatuses[2]=OnHold";
        public const string BlendJobsByApplicator = "blendjobs/applicator?pageSize=0";
        public const string BlendJobsByUniqueId = "blendjobs/{0}";
        public const string BlendJobAttachments = @"blendfields/{0}/attachments";
        public const string BlendLineItemCalculations = "blendlineitemcalculations?jobAcres={0}&calculateBy={1}";
        /// <summary>
        /// Page size is {1} and page number {2} here, while CropChemistry below takes page number
        /// first and size second, so argument order must match each template.
        /// </summary>
        public const string CropChemistryLocationsByCompany = @"cropchemistrylocations/{0}?pageSize={1}&pageNumber={2}";
        public const string CropChemistry = @"cropchemistry/?pageNumber={0}&pageSize={1}";
        public const string DeliveryTicketsByUser = "deliverytickets/byuser/{0}?pageSize=0";
        public const string DeliveryTicketById = "deliverytickets/{0}";
        public const string DeliveryTicketByIdWithQueryParams = "deliverytickets/{0}?checkForLoadedTickets={1}";
        public const string DeliveryTicketLockById = "deliverytickets/{0}/lock";
        public const string JobAssignmentsById = "jobassignments/{0}";
        public const string JobAssignmentUpdatePrimaryApplicator = "jobassignments/{0}/applicator/updateprimary";
        /// <summary>
        /// Same template as AssignedApplicatorByJobAssignmentAndApplicatorId, so both produce
        /// identical paths for the same two arguments.
        /// </summary>
        public const string JobAssignmentByTicketNumberFieldUuid = "assignedapplicators/{0}/{1}";
        public const string AssignedApplicatorByJobAssignmentAndApplicatorId = "assignedapplicators/{0}/{1}";
        public const string Product = "products";
        public const string ProductById = "products/{0}/{1}";
        public const string ProductSearchByText = "products/{0}/{1}/{2}";
        /// <summary>
        /// The template already holds the "?", so {0} is the whole query text after it;
        /// GeoLocations and ApplicatorLocations work the same way.
        /// </summary>
        public const string ProductFromList = "products/fromlist?{0}";
        public const string ProductsById = "products/{0}";
        public const string UserLocation = "userlocations";
        public const string SkyApplicatorLocation = "skyapplicatorlocation";
        public const string ApplicatorByUserId = "applicators/users/{0}";
        public const string ApplicatorById = "applicators/{0}";
        public const string Applicators = "applicators?pageSize={0}&pageNumber={1}";
        public const string ApplicatorLocations = "skyapplicatorlocation/applicators?{0}";
        public const string CustomerById = "customers/{0}";
        public const string CustomerContacts = "customers/{0}/contacts";
        public const string GeoLocations = "geolocations?{0}";
        public const string MessagingAdd = "messaging/associatedevice";
        public const string MessagingDelete = "messaging/disassociatedevice";
        public const string Weather = "weather/{0}/{1}";
        /// <summary>
        /// Unlike the other entries this is an absolute address with its own host, taking four
        /// items: latitude, longitude, zoom and time.
        /// </summary>
        public const string WeatherRadarOverlay = "https://weather-api.service.example/prod/weather/radar/image?latitude={0}&longitude={1}&zoom={2}&time={3}";
        /// <summary>
        /// Users and Dispatchers differ only by the added feature=Dispatch filter; both fix the
        /// page size at 999.
        /// </summary>
        public const string Users = "v1/usersfordispatch?pageSize=999&companyId={0}";
        public const string Dispatchers = "v1/usersfordispatch?pageSize=999&companyId={0}&feature=Dispatch";
        public const string CreateChatMessageThread = "chatmessage/create";
        public const string GetChatMessageThreadById = "chatmessage/{0}";
        public const string SendChatMessage = "chatmessage/{0}/send";
        public const string ChatGeneratePreSignedPutUrl = "chatmessage/presignedputurls/{0}/{1}";
        public const string ChatGeneratePreSignedGetUrl = "chatmessage/presignedgeturl/{0}";
        public const string GetChatThreads = "chatmessage/bymodule/{0}?includeMessages=false&includeThreadsWithNoMessages=false";
        public const string ChatUpdateLastRead = "chatmessage/updatelastread/{0}";
        public const string SkyDispatchPriority = "dispatchpriorities";
        public const string Vehicles = "vehicles?pageSize=0";
        public const string PrefMiscByTheKey = "preferences/{0}";
        public const string DriftWatch = "dispatch-integrations/driftwatch?north={0}&east={1}&south={2}&west={3}";
        /// <summary>
        /// The "[0]" before .skyUserGuid is literal text, because string.Format acts only on
        /// braces; only {0} is replaced.
        /// </summary>
        public const string GetAppliedPermissionsByUserId = "permissions/appliedpermissions?[0].skyUserGuid={0}";
        public const string IoTKeys = "iot/keys";
    }

    public static class AppCenterKeys
    {
        public const string Ios = "YOUR_APPCENTER_IOS_SECRET";
        public const string Android = "YOUR_APPCENTER_ANDROID_SECRET";
    }

    public static class AppConstants
    {
		public const string AuthenticationBaseUrl =  "https://identity.service.example/";
        public const string BaseUrl = "https://api.service.example/";
        public const string ForgotPasswordWebsiteUrl = "https://users.auth.service.example/forgotPassword?client_id=YOUR_COGNITO_CLIENT_ID&redirect_uri=https%3A%2F%2Fportal.service.example%2Fauth%2Fcallback&response_type=code";
        public const double FloatingPointTolerance = .001;
        public const string OrientationChangeMessageId = "OrientationChangeMessage";
        /// <summary>
        /// A 12-hour clock with AM/PM designator, so 2:05 in the afternoon formats as "02:05 PM";
        /// the date format below puts a padded month, day, then four-digit year.
        /// </summary>
        public const string ServerTimeFormat = "hh:mm tt";
        public const string ServerDateFormat = "MM/dd/yyyy";
        /// <summary>
        /// Every digit placeholder is optional, so 3.14159 formats as "3.142", 12 as "12" and 0.5
        /// as ".5" with no leading zero.
        /// </summary>
        public const string DecimalFormat = @"##.###";
        /// <summary>
        /// A 24-hour clock with the year first, so strings in this format sort as text in time
        /// order.
        /// </summary>
        public const string LongDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public const int TapsToOpenSecretDoor = 5;
        public const string SecretDoorPassword = "YOUR_SECRET_DOOR_PASSWORD";
        public const string SecretDoorUserName = "admin@service.example";
        public const string GooglePrivateCryptoKey = "YOUR_GOOGLE_PRIVATE_CRYPTO_KEY";
        public const string GoogleClientId = "YOUR_GOOGLE_CLIENT_ID";
        public const string GoogleMapsDomainUrl = "https://maps.googleapis.com";
        public const double DefaultLatitude = 41.8781136;
        public const double DefaultLongitude = -87.6297982;
        public const string MapNotAvailableFileName = "mapNotAvailable";
        public const int AnimationDuration = 200;
        public const string ZeroString = "0";
        public const string ApplicationId = "apply";
        public const string ApplicationName = "Apply";
        public const string DatabaseName = "ApplyLocalDatabase.db";
        public const int MaxSafeUrlLength = 2000;
    }

    /// <summary>
    /// ApplicationName holds the same value as AppConstants.ApplicationName but is a separate
    /// constant, so changing one leaves the other as it is.
    /// </summary>
    public static class ChatMessageConstants
    {
        public const string ApplicationName = "Apply";
        public const string ModuleName = "Dispatch";
        public const string TicketNumberKey = "TicketNumber";
        public const string FieldUuidKey = "FieldUuid";
        public const string JobIdKey = "JobId";
        public const string DispatcherKey = "Dispatcher";
        public const string ApplicatorKey = "Applicator";
    }    

    public static class DatabaseVersionConstants
    {
        public const string DrameniaVersionKey = "DrameniaVersion";
        /// <summary>
        /// This is compared against the patch version stored under DrameniaVersionKey. Databases
        /// below 14340 would lack the blend field apply support.
        /// </summary>
        public const int BlendFieldApplyMinimumDrameniaPatchVersion = 14340;
    }

    /// <summary>
    /// InProgress is stored as "In Process" and OnHold contains a space, so comparisons must use
    /// these values, not the member names.
    /// </summary>
    public static class JobStatuses
    {
        public const string OnHold = "On Hold";
        public const string InProgress = "In Process";
        public const string Completed = "Completed";
        public const string Ready = "Ready";
    }

    /// <summary>
    /// Only temperature, speed and pressure carry a leading space, so appending gives "72 °F", "10
    /// MPH" and "40 PSI", but "55%", "0.5in" and "3Days".
    /// </summary>
    public static class DrameniaUnits
    {
        public const string TemperatureUnit = " °F";
        public const string SpeedUnit = " MPH";
        public const string PressureUnit = " PSI";
        public const string HumidityUnit = "%";
        public const string PrecipitationUnit = "in";
        public const string DaysUnit = "Days";
    }

}
