namespace EntityServices.DTO
{
    /// <summary>
    /// The transaction status whose sales of the current year are totalled.
    /// </summary>
    public class procCurrentYearSalesTotalSearchDTO : BaseSearchDTO
    {
        public string TransactionStatus { get; set; }
    }
}
