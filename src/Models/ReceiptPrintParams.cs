/*
 * Gathers the options for printing receipts: how lines are sorted and grouped, which store name,
 * discount, store credit and loyalty parts to show or hide, and the labels for tax, header UDFs
 * and notes.
 */
using EntityServices.Enums;

using RT2_5.Models;

namespace EntityServices.Models {
    public class ReceiptPrintParams {
        public ReceiptPrintParams() { }

        /// <summary>
        /// Until a caller changes them, receipts sort ascending by sequence and group by line item
        /// customer.
        /// </summary>
        public ReceiptSortFieldEnum ReceiptSortFieldEnum { get; set; } = ReceiptSortFieldEnum.Sequence;

        public bool ReceiptSortAscending { get; set; } = true;

        public ReceiptPrintGroupEnum GroupByField { get; set; } = ReceiptPrintGroupEnum.LineItemCustomer;

        public PrinterLayout PrinterLayout { get; set; }
        public bool ShowStoreName { get; set; }
        public bool HideLineDiscounts { get; set; }
        public bool HideTotalDiscounts { get; set; }
        public bool ShowConsolidated { get; set; }
        public bool PrintItemizedReceipt { get; set; }
        public bool HideStoreCredit { get; set; }
        public bool HideLoyalty { get; set; }
        public string TaxLabel { get; set; }

        public bool ShowHeaderUdf1 { get; set; }
        public string HeaderUDF1Label { get; set; }
        public bool ShowHeaderUdf2 { get; set; }
        public string HeaderUDF2Label { get; set; }

        /// <summary>
        /// Note labels start with generic text, so an unset label still has a value.
        /// </summary>
        public string Notes1Label { get; set; } = "Notes 1";
        public string Notes2Label { get; set; } = "Notes 2";
        public string Notes3Label { get; set; } = "Notes 3";
        public string Notes4Label { get; set; } = "Notes 4";

        public string NotesLongLabel { get; set; } = "Notes Long";


    }
}
