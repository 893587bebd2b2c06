using System.Collections.Generic;

namespace EntityServices.Filtering
{
    /// <summary>
    /// The printer layouts offered for receipts, pick tickets and work order item tags. The calling
    /// program sets the lists; until then each is empty.
    /// </summary>
    public static class ReceiptTypeFilterService
    {
        private static List<FilterTypeBase> _receiptTypes = new List<FilterTypeBase>();
        private static List<FilterTypeBase> _pickTicketTypes = new List<FilterTypeBase>();
        private static List<FilterTypeBase> _workOrderItemTags = new List<FilterTypeBase>();

        public static void SetTypes(List<FilterTypeBase> receiptTypes, List<FilterTypeBase> pickTicketTypes, List<FilterTypeBase> workOrderItemTags)
        {
            _receiptTypes = receiptTypes ?? new List<FilterTypeBase>();
            _pickTicketTypes = pickTicketTypes ?? new List<FilterTypeBase>();
            _workOrderItemTags = workOrderItemTags ?? new List<FilterTypeBase>();
        }

        public static List<FilterTypeBase> GetReceiptTypes() => _receiptTypes;
        public static List<FilterTypeBase> GetPickTicketTypes() => _pickTicketTypes;
        public static List<FilterTypeBase> GetWorkOrderItemTags() => _workOrderItemTags;
    }
}
