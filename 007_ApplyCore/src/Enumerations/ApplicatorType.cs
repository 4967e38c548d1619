namespace Apply.Core.Enumerations
{
    /// <summary>
    /// Selects the Legacy or Solroria job module (a SalesRep uses the Solroria one).
    /// </summary>
    public enum ApplicatorType
    {
        Legacy,
        Sky,
        SalesRep
    }
}
