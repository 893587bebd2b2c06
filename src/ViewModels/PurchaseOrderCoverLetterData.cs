/*
 * Holds the vendor contact details, order number, employee user name and key dates that a cover
 * letter layout binds to. They are plain settable properties with no change notification and no
 * logic.
 */
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// The vendor and order fields a purchase order cover letter layout prints.
    /// </summary>
    public class PurchaseOrderCoverLetterData
    {
        public string VendorName { get; set; }
        public string VendorAddress1 { get; set; }
        public string VendorAddress2 { get; set; }
        public string VendorCity { get; set; }
        public string VendorState { get; set; }
        public string VendorZip { get; set; }
        public string VendorPhone { get; set; }
        public string VendorEmail { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string EmployeeUsername { get; set; }
        /// <summary>
        /// The dates are nullable, so an unset date stays null.
        /// </summary>
        public DateTime? OrderDate { get; set; }
        public DateTime? ShipDate { get; set; }
        public DateTime? CancelDate { get; set; }
    }
}
