namespace Apply.Base.CustomRenderer.Enumerations
{
    /// <summary>
    /// Colour scheme of a CustomTableView's cells.
    /// </summary>
    public enum ThemeStyle
    {
        Default,
        Dark
    }
}
