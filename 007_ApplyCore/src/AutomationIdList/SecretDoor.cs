namespace Apply.Core.AutomationIdList
{
	/// <summary>
	/// Holds automation identifiers for two URL entries and a submit button, each ClassPrepend plus
	/// member name.
	/// </summary>
	public static class SecretDoor
    {
        const string ClassPrepend = "SecretDoor";

        public const string SkydentityUrl = "SecretDoorSkydentityUrl";

        public const string ApiBaseUrl = "SecretDoorApiBaseUrl";

        public const string SubmitButton = "SecretDoorSubmitButton";
    }
}
