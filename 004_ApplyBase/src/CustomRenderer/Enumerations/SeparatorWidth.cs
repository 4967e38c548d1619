namespace Apply.Base.CustomRenderer.Enumerations
{
    /// <summary>
    /// Full runs a CustomTableView's row separators from edge to edge instead of inset.
    /// </summary>
    public enum SeparatorWidth
    {
        Default,
        Full
    }
}
