namespace Apply.Base.CustomRenderer.Enumerations
{
    /// <summary>
    /// Whether a FormsMapRegion is framed by its corners or centred on its centre point.
    /// </summary>
    public enum FormsMapRegionType
    {
        Bounds,
        Center
    }
}
