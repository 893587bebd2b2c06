/*
 * Copies a purchase order and its related vendor, store, workstation, employee, status and type
 * records into flat properties that print and mail layouts bind to. The constructor does all the
 * work in one pass. Afterward the properties are plain auto-properties, so later edits to the
 * order are not reflected. Ship-to address fields come from one of two stores, picked by the
 * order's ShipToWarehouse flag, while bill-to fields always come from the bill-to store.
 * DocTrailer and LinkedTransactionNumbers are not filled here.
 */
using System;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A purchase order flattened for printing and mailing: header, vendor, ship-to (the warehouse
    /// when the order ships to the warehouse, else the destination store), bill-to and lock fields.
    /// </summary>
    public class PurchaseOrderBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Each related record read here is dereferenced without a null check: company info,
        /// vendor, destination, the warehouse when shipping to it, bill-to store, creating
        /// workstation, locking employee and workstation, status, type and creator. Each must be
        /// loaded and present, or the constructor throws a NullReferenceException.
        /// </summary>
        public PurchaseOrderBaseViewModel(PurchaseOrder purchase)
        {
            // When ShipToWarehouse is true, shipTo is the warehouse store and the Destination
            // address fields below print its address; when false they print the destination
            // store's address.
            var shipTo = purchase.ShipToWarehouse ? purchase.WarehouseInvGroup : purchase.DestinationInvGroup;
            Company = purchase.CompanyInfo.CompanyName;
            Vendor = purchase.Vendor.Name;
            // The name always comes from the destination store, even when shipTo is the warehouse,
            // so the printed name and address can describe different stores.
            DestinationInvGroupName = purchase.DestinationInvGroup.DisplayName;
            WorkstationName = purchase.CreatingWorkstation.WorkstationName;
            SalesOrderNumber = purchase.SalesOrderNumber;
            PONumber = purchase.PONumber;
            CreateDate = purchase.CreateDate;
            OrderDate = purchase.OrderDate;
            ShipByDate = purchase.ShipByDate;
            ShippedOn = purchase.ShippedOn;
            CancelAfterDate = purchase.CancelAfterDate;
            // CancelDate is filled from the order's CancelledDate, which is separate from
            // CancelAfterDate above.
            CancelDate = purchase.CancelledDate;
            // Concatenating null in C# yields an empty string, so a missing Address2 leaves a
            // trailing space that Trim removes: "12 Main St" and null give "12 Main St", and two
            // nulls give an empty string.
            DestinationAddress = (shipTo.Address1 + " " + shipTo.Address2).Trim();
            DestinationCity = shipTo.City;
            DestinationState = shipTo.State;
            DestinationZip = shipTo.Zip;
            DropShipAddress1 = purchase.DropShipAddress1;
            DropShipAddress2 = purchase.DropShipAddress2;
            DropShipCityStateZip = purchase.DropShipCityStateZip;
            BillToInvGroupName = purchase.BillToInvGroup.DisplayName;
            // The bill-to address uses the same null-tolerant join and trim as the ship-to
            // address.
            BillToAddress = (purchase.BillToInvGroup.Address1 + " " + purchase.BillToInvGroup.Address2).Trim();
            BillToCity = purchase.BillToInvGroup.City;
            BillToState = purchase.BillToInvGroup.State;
            BillToZip = purchase.BillToInvGroup.Zip;
            IsLocked = purchase.IsLocked;
            LockedByEmployeeId = purchase.LockedByEmployeeId;
            LockedByEmployeeName = purchase.LockedByEmployee.UserName;
            LockedByWorkstationId = purchase.LockedByWorkstationId;
            LockedByWorkstationName = purchase.LockedByWorkstation.WorkstationName;
            LockedTimestamp = purchase.LockedTimeStamp;
            Terms = purchase.Terms;
            Comment = purchase.Comment;
            OrderTotal = purchase.OrderTotal;
            // Only the status name and the type description are kept, not their records.
            OrderStatus = purchase.OrderStatus.StatusName;
            OrderType = purchase.OrderType.Description;
            FreightCost = purchase.FreightCost;
            DiscountAmount = purchase.DiscountAmount;
            ConfirmationNumber = purchase.ConfirmationNumber;
            PrintedDate = purchase.PrintedDate;
            POCreatedByName = purchase.POCreatedBy.UserName;
            POCreatedBy = purchase.POCreatedBy.CreatedBy;
            VendorEmail = purchase.Vendor.Email;
            VendorAccountNumber = purchase.Vendor.AccountNumber;
            VendorAddress1 = purchase.Vendor.Address1;
            VendorAddress2 = purchase.Vendor.Address2;
            VendorCity = purchase.Vendor.City;
            VendorState = purchase.Vendor.State;
            VendorZip = purchase.Vendor.Zip;
            VendorPhone = purchase.Vendor.Phone;
            SeasonCode = purchase.SeasonCode;
            ReferenceNumber = purchase.ReferenceNumber;
        }

        public string Company { get; set; }
        public string Vendor { get; set; }
        public string DestinationInvGroupName { get; set; }
        public string WorkstationName { get; set; }
        public string SalesOrderNumber { get; set; }
        public string PONumber { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? ShipByDate { get; set; }
        public DateTime? ShippedOn { get; set; }
        public DateTime? CancelAfterDate { get; set; }
        public DateTime? CancelDate { get; set; }
        public string DestinationAddress { get; set; }
        public string DestinationCity { get; set; }
        public string DestinationState { get; set; }
        public string DestinationZip { get; set; }
        public string DropShipAddress1 { get; set; }
        public string DropShipAddress2 { get; set; }
        public string DropShipCityStateZip { get; set; }
        public string BillToInvGroupName { get; set; }
        public string BillToAddress { get; set; }
        public string BillToCity { get; set; }
        public string BillToState { get; set; }
        public string BillToZip { get; set; }
        public bool IsLocked { get; set; }
        public long? LockedByEmployeeId { get; set; }
        public string LockedByEmployeeName { get; set; }
        public long? LockedByWorkstationId { get; set; }
        public string LockedByWorkstationName { get; set; }
        public DateTime? LockedTimestamp { get; set; }
        public string Terms { get; set; }
        public string Comment { get; set; }
        public decimal OrderTotal { get; set; }
        public string OrderStatus { get; set; }
        public string OrderType { get; set; }
        public decimal FreightCost { get; set; }
        public decimal DiscountAmount { get; set; }
        public string ConfirmationNumber { get; set; }
        public DateTime? PrintedDate { get; set; }
        public string POCreatedByName { get; set; }
        public long POCreatedBy { get; set; }
        public string VendorEmail { get; set; }
        public string VendorAccountNumber { get; set; }
        public string VendorAddress1 { get; set; }
        public string VendorAddress2 { get; set; }
        public string VendorCity { get; set; }
        public string VendorState { get; set; }
        public string VendorZip { get; set; }
        public string VendorPhone { get; set; }
        public string SeasonCode { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// VendorName and CreatedByUserName are read-only aliases, so they follow any later change
        /// to Vendor or POCreatedByName.
        /// </summary>
        public string VendorName => Vendor;
        public string CreatedByUserName => POCreatedByName;
        /// <summary>
        /// The constructor does not set these two, so they stay null unless assigned afterward.
        /// </summary>
        public string DocTrailer { get; set; }
        public string LinkedTransactionNumbers { get; set; }
    }
}
