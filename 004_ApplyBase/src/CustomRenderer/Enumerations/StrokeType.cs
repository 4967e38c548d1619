namespace Apply.Base.CustomRenderer.Enumerations
{
    /// <summary>
    /// Line pattern of a polyline; None draws it solid.
    /// </summary>
    public enum StrokeType
    {
        None,
        Dashed,
        Dotted
    }
}
