namespace Apply.Base.CustomRenderer.Enumerations
{
    /// <summary>
    /// Imagery of a FormsMap.
    /// </summary>
    public enum FormsMapType
    {
        Street,
        Satellite
    }
}
