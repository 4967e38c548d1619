namespace Apply.Base.CustomRenderer.Enumerations
{
    /// <summary>
    /// Default is the platform marker tinted with the pin colour, ApplicationFile the pin's image
    /// file with its title, Round a round label in the pin colour.
    /// </summary>
    public enum MapMarkerType
    {
        Default,
        ApplicationFile,
        Round
    }
}
