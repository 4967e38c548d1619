namespace Apply.Core.Enumerations
{
    /// <summary>
    /// Selects the Legacy or Solroria job module.
    /// </summary>
    public enum ApplicatorType
    {
        Legacy,
        Sky
    }
}
