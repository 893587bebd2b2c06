namespace EntityServices.Constants
{
    /// <summary>
    /// Names of the hand-written pass-through queries; each name is also the class name of the
    /// row type built for that query's result.
    /// </summary>
    public enum QueryName
    {
        SalesArchive_GetHasData,
        SalesArchive_GetMinMaxTransactionDate,
    }
}
