namespace Apply.Base.CustomRenderer.Enumerations
{
    /// <summary>
    /// None strips the platform border, margins and padding from a picker.
    /// </summary>
    public enum BorderStyle
    {
        Default,
        None
    }
}
