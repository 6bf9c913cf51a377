namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The kind of query a DAO hands to GenericNHibernateDAO.FindObjectsByQuery as its int
    /// argument (1, its default, is an HQL query).
    /// </summary>
    public enum QueryTypeFind
    {
        HQL = 1
    }

    /// <summary>
    /// How long FindObjectsByQuery may keep a query's results; the DAO runs every query afresh, so
    /// the value only names the caller's intent (1, the default).
    /// </summary>
    public enum CacheQueryType
    {
        ShortTerm = 1
    }
}
