namespace EntityServices.Utilities
{
    /// <summary>
    /// Ids of the document types that document trailer templates (DocTrailerTemplate.DocTypeId)
    /// are kept for. Receipts use their transaction type id (1 to 7); the purchase order comes
    /// after them.
    /// </summary>
    public static class typeEnumMapper
    {
        public enum DocumentTypes
        {
            PurchaseOrder = 8
        }
    }
}
