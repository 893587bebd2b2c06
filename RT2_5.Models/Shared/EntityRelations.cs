/*
 * Declares the relations that queries follow between entity types as static readonly
 * EntityRelation fields, each built once when the class is first used. Each constructor call gives
 * the parent type and its column, then the child type and the child's column that holds the
 * parent's value. Most relations join on the parent's "Id", but several join on code or id columns
 * that have the same name on both sides. Because of that, a key column from one relation cannot be
 * assumed for another. A child type may appear under several parents, each reached through a
 * different column.
 */
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    /// <summary>The relations between entity types that queries span and subquery: the child's column holds the parent's value.</summary>
    public static class EntityRelations
    {
        /// <summary>
        /// The field name joins the parent type's name to the child type's name, so this one links
        /// A2Cv1_1_Customer.Id to A2Cv1_1_Order.A2CCustomerId.
        /// </summary>
        public static readonly EntityRelation A2Cv1_1_Customer_A2Cv1_1_Order = new EntityRelation(typeof(A2Cv1_1_Customer), "Id", typeof(A2Cv1_1_Order), "A2CCustomerId");
        public static readonly EntityRelation A2Cv1_1_Order_A2Cv1_1_OrderItems = new EntityRelation(typeof(A2Cv1_1_Order), "Id", typeof(A2Cv1_1_OrderItems), "A2COrderId");
        public static readonly EntityRelation A2Cv1_1_Product_A2Cv1_1_Variant = new EntityRelation(typeof(A2Cv1_1_Product), "Id", typeof(A2Cv1_1_Variant), "A2CProductId");
        /// <summary>
        /// ASPDNSF orders link by Id, while the ASPDNSF product relation below joins on
        /// WebProductId on both sides.
        /// </summary>
        public static readonly EntityRelation ASPDNSF_Order_ASPDNSF_OrderItems = new EntityRelation(typeof(ASPDNSF_Order), "Id", typeof(ASPDNSF_OrderItems), "ASPDNSF_OrderId");
        /// <summary>
        /// Parent and child both name the column WebProductId, so a variant matches its product by
        /// that value rather than by the product row's Id.
        /// </summary>
        public static readonly EntityRelation ASPDNSF_Product_ASPDNSF_Variant = new EntityRelation(typeof(ASPDNSF_Product), "WebProductId", typeof(ASPDNSF_Variant), "WebProductId");
        public static readonly EntityRelation Api2Cart_Order_Api2Cart_OrderItem = new EntityRelation(typeof(Api2Cart_Order), "Id", typeof(Api2Cart_OrderItem), "Api2Cart_OrderId");
        /// <summary>
        /// Same WebProductId pairing as the ASPDNSF product relation, here for the Api2Cart types.
        /// </summary>
        public static readonly EntityRelation Api2Cart_Product_Api2Cart_Variant = new EntityRelation(typeof(Api2Cart_Product), "WebProductId", typeof(Api2Cart_Variant), "WebProductId");
        /// <summary>
        /// Company relations join on CompanyCode, which has that name in the parent and in both
        /// children.
        /// </summary>
        public static readonly EntityRelation CompanyInfo_CompanyLabel = new EntityRelation(typeof(CompanyInfo), "CompanyCode", typeof(CompanyLabel), "CompanyCode");
        public static readonly EntityRelation CompanyInfo_CompanySettings = new EntityRelation(typeof(CompanyInfo), "CompanyCode", typeof(CompanySettings), "CompanyCode");
        public static readonly EntityRelation CustomerCompany_CustomerCompanyAddress = new EntityRelation(typeof(CustomerCompany), "Id", typeof(CustomerCompanyAddress), "CustomerCompanyId");
        /// <summary>
        /// Customer reaches addresses, transactions and work orders through CustomerCode, but
        /// reaches StoreCreditAudit through Id into CustomerId, so the two customer keys are not
        /// interchangeable.
        /// </summary>
        public static readonly EntityRelation Customer_CustomerAddress = new EntityRelation(typeof(Customer), "CustomerCode", typeof(CustomerAddress), "CustomerCode");
        /// <summary>
        /// StoreCreditAudit is the child of four relations here (Customer, InvGroup, Transaction,
        /// Workstation), each through its own column.
        /// </summary>
        public static readonly EntityRelation Customer_StoreCreditAudit = new EntityRelation(typeof(Customer), "Id", typeof(StoreCreditAudit), "CustomerId");
        public static readonly EntityRelation Customer_Transaction = new EntityRelation(typeof(Customer), "CustomerCode", typeof(Transaction), "CustomerCode");
        public static readonly EntityRelation Customer_WorkOrder = new EntityRelation(typeof(Customer), "CustomerCode", typeof(WorkOrder), "CustomerCode");
        /// <summary>
        /// Department reaches categories, allotments and products through DepartmentCode rather
        /// than an Id.
        /// </summary>
        public static readonly EntityRelation Department_Category = new EntityRelation(typeof(Department), "DepartmentCode", typeof(Category), "DepartmentCode");
        public static readonly EntityRelation Department_OTBPSDeptAllotment = new EntityRelation(typeof(Department), "DepartmentCode", typeof(OTBPSDeptAllotment), "DepartmentCode");
        public static readonly EntityRelation Department_Product = new EntityRelation(typeof(Department), "DepartmentCode", typeof(Product), "DepartmentCode");
        /// <summary>
        /// Employee and InvGroup relations join on EmployeeId and InvGroupId, a column with the
        /// same name in parent and child.
        /// </summary>
        public static readonly EntityRelation Employee_RMA = new EntityRelation(typeof(Employee), "EmployeeId", typeof(RMA), "EmployeeId");
        public static readonly EntityRelation Employee_WorkOrderDetail = new EntityRelation(typeof(Employee), "EmployeeId", typeof(WorkOrderDetail), "EmployeeId");
        /// <summary>
        /// RMA is the child of both Employee and InvGroup, so it can be reached from either parent.
        /// </summary>
        public static readonly EntityRelation InvGroup_RMA = new EntityRelation(typeof(InvGroup), "InvGroupId", typeof(RMA), "InvGroupId");
        public static readonly EntityRelation InvGroup_StoreCreditAudit = new EntityRelation(typeof(InvGroup), "InvGroupId", typeof(StoreCreditAudit), "InvGroupId");
        public static readonly EntityRelation InvGroup_Workstation = new EntityRelation(typeof(InvGroup), "InvGroupId", typeof(Workstation), "InvGroupId");
        public static readonly EntityRelation OctopusOrder_OctopusLineItem = new EntityRelation(typeof(OctopusOrder), "Id", typeof(OctopusLineItem), "OctopusOrderId");
        public static readonly EntityRelation OpenToBuyPlan_OpenToBuyPlanShard = new EntityRelation(typeof(OpenToBuyPlan), "Id", typeof(OpenToBuyPlanShard), "OpenToBuyPlanId");
        public static readonly EntityRelation PrinterLayout_WorkstationPrinterLayout = new EntityRelation(typeof(PrinterLayout), "Id", typeof(WorkstationPrinterLayout), "PrinterLayoutId");
        public static readonly EntityRelation PrinterType_PrinterLayout = new EntityRelation(typeof(PrinterType), "Id", typeof(PrinterLayout), "PrinterTypeId");
        /// <summary>
        /// ReceivingDetail sits under ProductVendor, which is itself a child of Product (Id into
        /// ProductId) and of Vendor (VendorId on both sides).
        /// </summary>
        public static readonly EntityRelation ProductVendor_ReceivingDetail = new EntityRelation(typeof(ProductVendor), "Id", typeof(ReceivingDetail), "ProductVendorId");
        /// <summary>
        /// ASPDNSF_Variant has two parents: Product, through Id into ProductId here, and
        /// ASPDNSF_Product, through WebProductId.
        /// </summary>
        public static readonly EntityRelation Product_ASPDNSF_Variant = new EntityRelation(typeof(Product), "Id", typeof(ASPDNSF_Variant), "ProductId");
        public static readonly EntityRelation Product_DefectiveItem = new EntityRelation(typeof(Product), "Id", typeof(DefectiveItem), "ProductId");
        /// <summary>
        /// InvStoreQtyRpc looks up a store quantity row by this ProductId together with InvGroupId,
        /// giving one row per product and store.
        /// </summary>
        public static readonly EntityRelation Product_InvStoreQty = new EntityRelation(typeof(Product), "Id", typeof(InvStoreQty), "ProductId");
        public static readonly EntityRelation Product_ProductBarcode = new EntityRelation(typeof(Product), "Id", typeof(ProductBarcode), "ProductId");
        public static readonly EntityRelation Product_ProductImage = new EntityRelation(typeof(Product), "Id", typeof(ProductImage), "ProductId");
        public static readonly EntityRelation Product_ProductVendor = new EntityRelation(typeof(Product), "Id", typeof(ProductVendor), "ProductId");
        /// <summary>
        /// WorkOrderDetail is the child in four relations: Employee, Product, TransactionDetail and
        /// WorkOrder.
        /// </summary>
        public static readonly EntityRelation Product_WorkOrderDetail = new EntityRelation(typeof(Product), "Id", typeof(WorkOrderDetail), "ProductId");
        public static readonly EntityRelation Promotion_InvGroupPromotion = new EntityRelation(typeof(Promotion), "Id", typeof(InvGroupPromotion), "PromotionId");
        public static readonly EntityRelation Promotion_PromotionPackageDetail = new EntityRelation(typeof(Promotion), "Id", typeof(PromotionPackageDetail), "PromotionId");
        public static readonly EntityRelation Promotion_TransactionDetail = new EntityRelation(typeof(Promotion), "Id", typeof(TransactionDetail), "PromotionId");
        /// <summary>
        /// Comment is a child of both PurchaseOrder and WorkOrder, through PurchaseOrderId and
        /// WorkOrderId.
        /// </summary>
        public static readonly EntityRelation PurchaseOrder_Comment = new EntityRelation(typeof(PurchaseOrder), "Id", typeof(Comment), "PurchaseOrderId");
        public static readonly EntityRelation PurchaseOrder_InvStoreQtyAudit = new EntityRelation(typeof(PurchaseOrder), "Id", typeof(InvStoreQtyAudit), "PurchaseOrderId");
        public static readonly EntityRelation PurchaseOrder_POInvoice = new EntityRelation(typeof(PurchaseOrder), "Id", typeof(POInvoice), "PurchaseOrderId");
        public static readonly EntityRelation PurchaseOrder_PurchaseOrderDetail = new EntityRelation(typeof(PurchaseOrder), "Id", typeof(PurchaseOrderDetail), "PurchaseOrderId");
        public static readonly EntityRelation RMA_RMAItem = new EntityRelation(typeof(RMA), "Id", typeof(RMAItem), "RMAId");
        public static readonly EntityRelation ReceiptTender_ReceiptCharge = new EntityRelation(typeof(ReceiptTender), "Id", typeof(ReceiptCharge), "ReceiptTenderId");
        public static readonly EntityRelation RtScheduleAppt_RtScheduleReminder = new EntityRelation(typeof(RtScheduleAppt), "Id", typeof(RtScheduleReminder), "RtScheduleApptId");
        public static readonly EntityRelation SecurityGroup_SecurityGroupPermission = new EntityRelation(typeof(SecurityGroup), "Id", typeof(SecurityGroupPermission), "SecurityGroupId");
        public static readonly EntityRelation ServicedItem_WorkOrder = new EntityRelation(typeof(ServicedItem), "Id", typeof(WorkOrder), "ServicedItemId");
        /// <summary>
        /// ShopifyProduct and ShopifyVariant join on ShopifyProductId in both types rather than on
        /// an Id.
        /// </summary>
        public static readonly EntityRelation ShopifyProduct_ShopifyVariant = new EntityRelation(typeof(ShopifyProduct), "ShopifyProductId", typeof(ShopifyVariant), "ShopifyProductId");
        public static readonly EntityRelation SpeedMenuPage_SpeedMenuPageItem = new EntityRelation(typeof(SpeedMenuPage), "Id", typeof(SpeedMenuPageItem), "SpeedMenuPageId");
        /// <summary>
        /// SpeedMenu to SpeedMenuPage here and SpeedMenuPage to SpeedMenuPageItem above form a
        /// two-step chain from menu to item.
        /// </summary>
        public static readonly EntityRelation SpeedMenu_SpeedMenuPage = new EntityRelation(typeof(SpeedMenu), "Id", typeof(SpeedMenuPage), "SpeedMenuId");
        public static readonly EntityRelation TransactionDetail_TransactionCommission = new EntityRelation(typeof(TransactionDetail), "Id", typeof(TransactionCommission), "TransactionDetailId");
        public static readonly EntityRelation TransactionDetail_TransactionDetailSpiff = new EntityRelation(typeof(TransactionDetail), "Id", typeof(TransactionDetailSpiff), "TransactionDetailId");
        public static readonly EntityRelation TransactionDetail_WorkOrderDetail = new EntityRelation(typeof(TransactionDetail), "Id", typeof(WorkOrderDetail), "TransactionDetailId");
        public static readonly EntityRelation Transaction_ReceiptTender = new EntityRelation(typeof(Transaction), "Id", typeof(ReceiptTender), "TransactionId");
        public static readonly EntityRelation Transaction_StoreCreditAudit = new EntityRelation(typeof(Transaction), "Id", typeof(StoreCreditAudit), "TransactionId");
        /// <summary>
        /// DeductTransactionQtys filters TransactionDetail on this TransactionId column to gather a
        /// transaction's lines.
        /// </summary>
        public static readonly EntityRelation Transaction_TransactionDetail = new EntityRelation(typeof(Transaction), "Id", typeof(TransactionDetail), "TransactionId");
        public static readonly EntityRelation Transaction_TransactionShippingDetail = new EntityRelation(typeof(Transaction), "Id", typeof(TransactionShippingDetail), "TransactionId");
        public static readonly EntityRelation TransferDefective_TransferDefectiveItem = new EntityRelation(typeof(TransferDefective), "Id", typeof(TransferDefectiveItem), "TransferDefectiveId");
        public static readonly EntityRelation Transfer_TransferDetail = new EntityRelation(typeof(Transfer), "Id", typeof(TransferDetail), "TransferId");
        public static readonly EntityRelation TransfersPendingReceiving_PendingTransferDetail = new EntityRelation(typeof(TransfersPendingReceiving), "Id", typeof(PendingTransferDetail), "TransfersPendingReceivingId");
        /// <summary>
        /// Vendor joins by VendorId on both sides, not by Id.
        /// </summary>
        public static readonly EntityRelation Vendor_ProductVendor = new EntityRelation(typeof(Vendor), "VendorId", typeof(ProductVendor), "VendorId");
        public static readonly EntityRelation WorkOrderDeposit_WorkOrderDepositCharge = new EntityRelation(typeof(WorkOrderDeposit), "Id", typeof(WorkOrderDepositCharge), "WorkOrderDepositId");
        public static readonly EntityRelation WorkOrder_Comment = new EntityRelation(typeof(WorkOrder), "Id", typeof(Comment), "WorkOrderId");
        public static readonly EntityRelation WorkOrder_WorkOrderDetail = new EntityRelation(typeof(WorkOrder), "Id", typeof(WorkOrderDetail), "WorkOrderId");
        public static readonly EntityRelation WorkOrder_WorkOrderImage = new EntityRelation(typeof(WorkOrder), "Id", typeof(WorkOrderImage), "WorkOrderId");
        public static readonly EntityRelation WorkOrder_WorkOrderProperty = new EntityRelation(typeof(WorkOrder), "Id", typeof(WorkOrderProperty), "WorkOrderId");
        public static readonly EntityRelation WorkOrder_WorkOrderTechnician = new EntityRelation(typeof(WorkOrder), "Id", typeof(WorkOrderTechnician), "WorkOrderId");
        /// <summary>
        /// Workstation relations use WorkstationId on both sides, while PrinterLayout joins by Id,
        /// so WorkstationPrinterLayout matches its two parents on different kinds of key.
        /// </summary>
        public static readonly EntityRelation Workstation_StoreCreditAudit = new EntityRelation(typeof(Workstation), "WorkstationId", typeof(StoreCreditAudit), "WorkstationId");
        public static readonly EntityRelation Workstation_WorkstationPrinterLayout = new EntityRelation(typeof(Workstation), "WorkstationId", typeof(WorkstationPrinterLayout), "WorkstationId");
        /// <summary>
        /// The receipt view's Id is matched against a column named TransactionId in the child view.
        /// </summary>
        public static readonly EntityRelation viewPrintReceipt_viewPrintReceiptDetail = new EntityRelation(typeof(viewPrintReceipt), "Id", typeof(viewPrintReceiptDetail), "TransactionId");
        /// <summary>
        /// Same key pairing as the receipt detail relation, here for the tenders.
        /// </summary>
        public static readonly EntityRelation viewPrintReceipt_viewPrintReceiptTender = new EntityRelation(typeof(viewPrintReceipt), "Id", typeof(viewPrintReceiptTender), "TransactionId");
    }
}
