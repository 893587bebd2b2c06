/*
 * Flattens a purchase order into one object that a report can bind to. It can be built from the
 * entity graph, reading navigation properties, or from a header view model plus a separate list of
 * detail view models. Both constructors copy the header fields, choose a shipping address and fill
 * PurchaseOrderDetails, giving each detail the printer layout when one is supplied. The computed
 * properties then derive quantity totals, the received fraction, cost sums and display strings
 * from those details. Cost strings come out empty whenever UserSeesCost is false.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Reports.Models
{
    public class SpecificPurchaseOrder
    {
        /// <summary>
        /// The constructors never set this, so it starts true; callers set it afterwards to hide
        /// costs. When it is false, each cost "Print" property returns an empty string instead of a
        /// formatted amount.
        /// </summary>
        public bool UserSeesCost { get; set; } = true;
        /// <summary>
        /// Used only during construction, to pass the layout on to each detail line.
        /// </summary>
        private PrinterLayout _printerLayout;
        /// <summary>
        /// A .NET numeric format string, such as "C2", applied to the cost sums. OrderTotalPrint
        /// ignores it and uses "C".
        /// </summary>
        private string _costStringFormatter;
        /// <summary>
        /// The three drop-ship fields start empty, but both constructors overwrite them with the
        /// source values, which may be null. ShipToAddress1_Print and ShipToCityStateZip_Print
        /// decide between the drop-ship and shipping address by testing DropShipAddress1.
        /// </summary>
        public string DropShipAddress1 { get; set; } = string.Empty;
        public string DropShipAddress2 { get; set; } = string.Empty;
        public string DropShipCityStateZip { get; set; } = string.Empty;

        /// <summary>
        /// Dereferences many navigation properties directly (CompanyInfo, Vendor,
        /// DestinationInvGroup, CreatingWorkstation, BillToInvGroup, LockedByEmployee,
        /// LockedByWorkstation, OrderStatus, OrderType, POCreatedBy), so each must be loaded and
        /// non-null or a NullReferenceException is thrown. FreightCost, DiscountAmount and
        /// VendorAccountNumber are not assigned here and keep their defaults.
        /// </summary>
        public SpecificPurchaseOrder(PurchaseOrder purchase, string costStringFormatter, PrinterLayout printerLayout)
        {
            _printerLayout = printerLayout;
            _costStringFormatter = costStringFormatter;
            this.CompanyName = purchase.CompanyInfo.CompanyName;
            this.VendorName = purchase.Vendor.Name;
            this.LocationName = purchase.DestinationInvGroup.DisplayName;
            this.WorkstationName = purchase.CreatingWorkstation.WorkstationName;
            this.SalesOrderNumber = purchase.SalesOrderNumber;
            this.PONumber = purchase.PONumber;
            this.CreateDate = purchase.CreateDate;
            this.OrderDate = purchase.OrderDate;
            this.ShipByDate = purchase.ShipByDate;
            this.ShippedOn = purchase.ShippedOn;
            this.CancelAfterDate = purchase.CancelAfterDate;
            this.CancelledDate = purchase.CancelledDate;
            // ShipToWarehouse sends the shipping address to the warehouse group instead of the
            // destination group. LocationName is still taken from the destination group in both
            // cases.
            if (purchase.ShipToWarehouse)
            {
                // String concatenation treats a null part as empty, and Trim removes the joining
                // space when one part is missing. For example, "12 Main" with a null Address2
                // gives "12 Main", and two nulls give "".
                this.ShippingAddress = (purchase.WarehouseInvGroup.Address1 + " " + purchase.WarehouseInvGroup.Address2).Trim();
                this.ShippingCity = purchase.WarehouseInvGroup.City;
                this.ShippingState = purchase.WarehouseInvGroup.State;
                this.ShippingZip = purchase.WarehouseInvGroup.Zip;
            }
            else
            {
                this.ShippingAddress = (purchase.DestinationInvGroup.Address1 + " " + purchase.DestinationInvGroup.Address2).Trim();
                this.ShippingCity = purchase.DestinationInvGroup.City;
                this.ShippingState = purchase.DestinationInvGroup.State;
                this.ShippingZip = purchase.DestinationInvGroup.Zip;
            }
            this.DropShipAddress1 = purchase.DropShipAddress1;
            this.DropShipAddress2 = purchase.DropShipAddress2;
            this.DropShipCityStateZip = purchase.DropShipCityStateZip;
            this.BillToLocation = purchase.BillToInvGroup.DisplayName;
            this.BillToAddress = (purchase.BillToInvGroup.Address1 + " " + purchase.BillToInvGroup.Address2).Trim();
            this.BillToCity = purchase.BillToInvGroup.City;
            this.BillToState = purchase.BillToInvGroup.State;
            this.BillToZip = purchase.BillToInvGroup.Zip;
            this.IsLocked = purchase.IsLocked;
            this.LockedByEmployeeId = purchase.LockedByEmployeeId;
            this.LockedByEmployeeName = purchase.LockedByEmployee.UserName;
            this.LockedByWorkstatoionId = purchase.LockedByWorkstationId;
            this.LockedByWorkstatoionName = purchase.LockedByWorkstation.WorkstationName;
            this.LockedTimeStamp = purchase.LockedTimeStamp;
            this.Terms = purchase.Terms;
            this.Comment = purchase.Comment;
            this.OrderTotal = purchase.OrderTotal;
            this.OrderStatus = purchase.OrderStatus.StatusName;
            this.OrderType = purchase.OrderType.Description;
            this.ConfirmationNumber = purchase.ConfirmationNumber;
            this.PrintedDate = purchase.PrintedDate;
            this.CreatedByUserName = purchase.POCreatedBy.UserName;
            this.CreatedBy = purchase.POCreatedBy.CreatedBy;
            this.VendorEmail = purchase.Vendor.Email;
            this.VendorAddress1 = purchase.Vendor.Address1;
            this.VendorAddress2 = purchase.Vendor.Address2;
            this.VendorCity = purchase.Vendor.City;
            this.VendorState = purchase.Vendor.State;
            this.VendorZip = purchase.Vendor.Zip;
            this.VendorPhone = purchase.Vendor.Phone;
            this.SeasonCode = purchase.SeasonCode;
            this.ReferenceNumber = purchase.ReferenceNumber;
 
            this.PurchaseOrderDetails = new List<ViewModels.PurchaseOrderDetailBaseViewModel>();

            // Builds a fresh detail view model for each entity detail, keeping the collection's
            // own order and passing the cost format along.
            foreach (var detail in purchase.PurchaseOrderDetails.ToList())
            {
                var poDetail = new PurchaseOrderDetailBaseViewModel(detail, _costStringFormatter);
                // The layout is applied only when it is present and is not the null-entity
                // placeholder; otherwise the detail keeps whatever layout it had.
                if (_printerLayout != null && !_printerLayout.IsNullEntity)
                {
                    poDetail.SetPrinterLayout(_printerLayout);
                }
                this.PurchaseOrderDetails.Add(poDetail);
            }
        }

        /// <summary>
        /// Takes the details ready-made instead of building them from entities, and
        /// costStringFormatter defaults to "C2". VendorAddress1 through VendorPhone are not
        /// assigned here and stay null.
        /// </summary>
        public SpecificPurchaseOrder(PurchaseOrderBaseViewModel purchase, List<PurchaseOrderDetailBaseViewModel> details, PrinterLayout printerLayout, string costStringFormatter = "C2")
        {
            _printerLayout = printerLayout;
            _costStringFormatter = costStringFormatter;
            this.CompanyName = purchase.Company;
            this.VendorName = purchase.Vendor;
            this.LocationName = purchase.DestinationInvGroupName;
            this.WorkstationName = purchase.WorkstationName;
            this.SalesOrderNumber = purchase.SalesOrderNumber;
            this.PONumber = purchase.PONumber;
            this.CreateDate = purchase.CreateDate;
            this.OrderDate = purchase.OrderDate;
            this.ShipByDate = purchase.ShipByDate;
            this.ShippedOn = purchase.ShippedOn;
            this.CancelAfterDate = purchase.CancelAfterDate;
            this.CancelledDate = purchase.CancelDate;

            // The ?? "" guard stops Trim from throwing when the view model has no destination
            // address.
            this.ShippingAddress = (purchase.DestinationAddress ?? "").Trim();
            this.ShippingCity = purchase.DestinationCity;
            this.ShippingState = purchase.DestinationState;
            this.ShippingZip = purchase.DestinationZip;

            this.DropShipAddress1 = purchase.DropShipAddress1;
            this.DropShipAddress2 = purchase.DropShipAddress2;
            this.DropShipCityStateZip = purchase.DropShipCityStateZip;

            this.BillToLocation = purchase.BillToInvGroupName;
            // Same null guard as the shipping address, applied to the bill-to address before
            // trimming.
            this.BillToAddress = (purchase.BillToAddress ?? "").Trim();
            this.BillToCity = purchase.BillToCity;
            this.BillToState = purchase.BillToState;
            this.BillToZip = purchase.BillToZip;

            this.IsLocked = purchase.IsLocked;
            this.LockedByEmployeeId = purchase.LockedByEmployeeId;
            this.LockedByEmployeeName = purchase.LockedByEmployeeName;
            this.LockedByWorkstatoionId = purchase.LockedByWorkstationId;
            this.LockedByWorkstatoionName = purchase.LockedByWorkstationName;
            this.LockedTimeStamp = purchase.LockedTimestamp;

            this.Terms = purchase.Terms;
            this.Comment = purchase.Comment;
            this.OrderTotal = purchase.OrderTotal;
            this.OrderStatus = purchase.OrderStatus;
            this.OrderType = purchase.OrderType;
            this.FreightCost = purchase.FreightCost;
            this.DiscountAmount = purchase.DiscountAmount;
            this.ConfirmationNumber = purchase.ConfirmationNumber;
            this.PrintedDate = purchase.PrintedDate;
            this.CreatedByUserName = purchase.POCreatedByName;
            this.CreatedBy = purchase.POCreatedBy;
            this.VendorEmail = purchase.VendorEmail;
            this.VendorAccountNumber = purchase.VendorAccountNumber;
            this.SeasonCode = purchase.SeasonCode;
            this.ReferenceNumber = purchase.ReferenceNumber;

            this.PurchaseOrderDetails = new List<ViewModels.PurchaseOrderDetailBaseViewModel>();

            // Details are sorted by Id in ascending order, so the printed line order does not
            // depend on the order the caller passed them in. The objects are added as given, not
            // rebuilt.
            foreach (var detail in details.OrderBy(o => o.Id).ToList())
            {
                if (_printerLayout != null && !_printerLayout.IsNullEntity)
                {
                    detail.SetPrinterLayout(_printerLayout);
                }
                this.PurchaseOrderDetails.Add(detail);
            }
        }

        public string CompanyName { get; set; }
        public string VendorName { get; set; }
        public string LocationName { get; set; }
        public string WorkstationName { get; private set; }
        public string SalesOrderNumber { get; private set; }
        public string PONumber { get; private set; }
        public DateTime? OrderDate { get; private set; }
        public DateTime? ShipByDate { get; private set; }
        public DateTime? ShippedOn { get; private set; }
        public DateTime? CancelAfterDate { get; private set; }
        public DateTime? CancelledDate { get; private set; }
        public string ShippingAddress { get; private set; }
        public string ShippingCity { get; private set; }
        public string ShippingState { get; private set; }
        public string ShippingZip { get; private set; }
        public string BillToLocation { get; private set; }
        public string BillToAddress { get; private set; }
        public string BillToCity { get; private set; }
        public string BillToState { get; private set; }
        public string BillToZip { get; private set; }
        public bool IsLocked { get; private set; }
        public long? LockedByEmployeeId { get; private set; }
        public string LockedByEmployeeName { get; private set; }
        public long? LockedByWorkstatoionId { get; private set; }
        public string LockedByWorkstatoionName { get; private set; }
        public DateTime? LockedTimeStamp { get; private set; }
        public string Terms { get; private set; }
        public string Conditions { get; private set; }
        public string Comment { get; private set; }
        public decimal OrderTotal { get; private set; }
        public string OrderStatus { get; private set; }
        public string OrderType { get; private set; }
        public decimal FreightCost { get; private set; }
        public decimal DiscountAmount { get; private set; }
        public string ConfirmationNumber { get; private set; }
        public DateTime? PrintedDate { get; private set; }
        public string CreatedByUserName { get; private set; }
        public long CreatedBy { get; private set; }
        public DateTime? CreateDate { get; set; }

        public string LinkedTransactionNumbers { get; set; }

        public string VendorEmail { get; set; }
        public string SeasonCode { get; set; }
        public string ReferenceNumber { get; set; }
        public string VendorAccountNumber { get; set; }
        public string VendorAddress1 { get; set; }
        public string VendorAddress2 { get; set; }
        public string VendorCity { get; set; }
        public string VendorState { get; set; }
        public string VendorZip { get; set; }
        public string VendorPhone { get; set; }
        /// <summary>
        /// Sums order quantity times unit cost over every detail. For example, 3 × 2.50 plus 1 ×
        /// 4.00 gives 11.50, which "C2" prints as $11.50 under a US culture.
        /// </summary>
        public string OrigOrderCostPrint => UserSeesCost ? this.PurchaseOrderDetails.Sum(i => i.OrderQuantity * i.UnitCost).ToString(_costStringFormatter) : string.Empty;
        /// <summary>
        /// Gives the same product sum as OrigOrderCostPrint, with the factors written in the other
        /// order.
        /// </summary>
        public string OrigExtUnitCostPrint => UserSeesCost ? this.PurchaseOrderDetails.Sum(i => i.UnitCost * i.OrderQuantity).ToString(_costStringFormatter) : string.Empty;
        /// <summary>
        /// Formats the stored OrderTotal with the standard "C" currency format of the current
        /// culture; it is not recomputed from the details.
        /// </summary>
        public string OrderTotalPrint => UserSeesCost ? this.OrderTotal.ToString("C") : string.Empty;

        /// <summary>
        /// A null detail list yields 0 through ??, and an empty list also sums to 0.
        /// </summary>
        public decimal TotalOrderCount => PurchaseOrderDetails?.Sum(i => i.TotalOrderQty_Pallet) ?? decimal.Zero;
        /// <summary>
        /// "0.##" shows at most two decimals and drops trailing zeros, so 12.50 prints as "12.5"
        /// and 12 prints as "12".
        /// </summary>
        public string TotalOrderCountPrint => $"{this.TotalOrderCount:0.##}";

        public decimal TotalOrderCountReceived => PurchaseOrderDetails?.Sum(i => i.QuantityReceived_Pallet) ?? decimal.Zero;
        public string TotalOrderCountReceivedPrint => $"{this.TotalOrderCountReceived:0.##}";
        /// <summary>
        /// For example, 10 ordered and 4 received gives 6. The result goes negative if more was
        /// received than ordered.
        /// </summary>
        public decimal TotalRemaining => this.TotalOrderCount - this.TotalOrderCountReceived;
        public string TotalRemainingPrint => $"{this.TotalRemaining:0.##}";
        /// <summary>
        /// Uses each detail's own UnitCostExt instead of recomputing quantity times cost, and
        /// treats a null list as 0.
        /// </summary>
        public string TotalCalcExtCostSumPrint => UserSeesCost ? (PurchaseOrderDetails?.Sum(x => x.UnitCostExt) ?? decimal.Zero).ToString(_costStringFormatter) : string.Empty;
        /// <summary>
        /// Returns a fraction, not a percentage: 4 received of 10 ordered gives 0.4. A zero order
        /// count returns 0 so the division never runs and cannot throw.
        /// </summary>
        public decimal PercentReceived => this.TotalOrderCount == decimal.Zero ? decimal.Zero : this.TotalOrderCountReceived / this.TotalOrderCount;
        public List<PurchaseOrderDetailBaseViewModel> PurchaseOrderDetails { get; set; }
        public string DocTrailer { get; set; }
        /// <summary>
        /// Any non-whitespace DropShipAddress1 switches the address to the drop-ship one; otherwise
        /// the shipping address is used.
        /// </summary>
        public string ShipToAddress1_Print => (string.IsNullOrWhiteSpace(this.DropShipAddress1)) ? this.ShippingAddress : this.DropShipAddress1;
        /// <summary>
        /// "Austin", "TX" and "78701" join as "Austin, TX 78701". Null parts leave the separators
        /// behind, for example ",  ".
        /// </summary>
        public string ShippingCityStateZip => this.ShippingCity + ", " + this.ShippingState + " " + this.ShippingZip;
        /// <summary>
        /// Tests DropShipAddress1, not DropShipCityStateZip, so the city line always comes from the
        /// same source as the address line, even when the drop-ship city line is blank.
        /// </summary>
        public string ShipToCityStateZip_Print => (string.IsNullOrWhiteSpace(this.DropShipAddress1)) ? this.ShippingCityStateZip : this.DropShipCityStateZip;
    }
}
