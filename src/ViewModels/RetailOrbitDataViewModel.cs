/*
 * Carries one monthly row of a store's inventory, receipt, transfer, return and sales figures for
 * one merchandise class, together with the settings used to produce it. The constructor copies its
 * arguments one to one into settable properties. Nothing is derived or checked, so the caller
 * supplies every value, Status included.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One Retail Orbit row: a store's month of inventory and sales figures for one merchandise
    /// class. Status is 2 when the class has stock on order, else 1.
    /// </summary>
    public class RetailOrbitDataViewModel : BaseViewModel
    {
        /// <summary>
        /// Most arguments are decimals in a long positional list, so passing cost where retail is
        /// expected, or swapping TransferredIn and TransferredOut, compiles without error. Named
        /// arguments at the call site keep the order visible.
        /// </summary>
        public RetailOrbitDataViewModel(RetailOrbitSetting settings, long companyCode, string classCode, string className, string departmentName, string storeNumber, string storeName, string yearMonth, decimal markdownAmount, decimal inventoryAdjustment, decimal inventoryOnHand, decimal inventoryOnHandCost, decimal inventoryOnHandRetail, decimal onOrderCost, decimal onOrderRetail, decimal receivedRetail, decimal receivedCost, decimal sales, decimal transferredIn, decimal transferredOut, decimal vendorReturnRetail, decimal vendorReturnCost, int status)
        {
            Settings = settings;
            CompanyCode = companyCode;
            ClassCode = classCode;
            ClassName = className;
            DepartmentName = departmentName;
            StoreNumber = storeNumber;
            StoreName = storeName;
            // YearMonth is stored as the string given, without parsing or validation.
            YearMonth = yearMonth;
            MarkdownAmount = markdownAmount;
            InventoryAdjustment = inventoryAdjustment;
            InventoryOnHand = inventoryOnHand;
            InventoryOnHandCost = inventoryOnHandCost;
            InventoryOnHandRetail = inventoryOnHandRetail;
            OnOrderCost = onOrderCost;
            OnOrderRetail = onOrderRetail;
            ReceivedRetail = receivedRetail;
            ReceivedCost = receivedCost;
            Sales = sales;
            TransferredIn = transferredIn;
            TransferredOut = transferredOut;
            VendorReturnRetail = vendorReturnRetail;
            VendorReturnCost = vendorReturnCost;
            // Status is kept as passed in; this type does not compute it from the on-order
            // amounts.
            Status = status;
        }

        public RetailOrbitSetting Settings { get; set; }
        /// <summary>
        /// CompanyCode is a number while StoreNumber and ClassCode are strings, matching the
        /// constructor's parameter types.
        /// </summary>
        public long CompanyCode { get; set; }
        public string ClassCode { get; set; }
        public string ClassName { get; set; }
        public string DepartmentName { get; set; }
        public string StoreNumber { get; set; }
        public string StoreName { get; set; }
        public string YearMonth { get; set; }
        public decimal MarkdownAmount { get; set; }
        public decimal InventoryAdjustment { get; set; }
        public decimal InventoryOnHand { get; set; }
        public decimal InventoryOnHandCost { get; set; }
        public decimal InventoryOnHandRetail { get; set; }
        public decimal OnOrderCost { get; set; }
        public decimal OnOrderRetail { get; set; }
        public decimal ReceivedRetail { get; set; }
        public decimal ReceivedCost { get; set; }
        public decimal Sales { get; set; }
        public decimal TransferredIn { get; set; }
        public decimal TransferredOut { get; set; }
        public decimal VendorReturnRetail { get; set; }
        public decimal VendorReturnCost { get; set; }
        public int Status { get; set; }
    }
}
