/*
 * Static helpers for purchase orders. They set or clear an order's lock fields and save them,
 * build the order's report to preview or email it, and fill template placeholders with store,
 * company and vendor values. The two entity-based print methods load the purchase-order printer
 * layout and the trailer text through the persistence manager; the first also loads the order's
 * detail rows, while the second takes them from the caller. Each packs this data into one
 * SpecificPurchaseOrder, then either puts a cover letter in front of the report or previews the
 * plain report. The lock methods and GetPOTrailer log any failure and return null or an empty
 * string; the print and email methods log it, show the message in a message box and return false.
 * The class holds no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models;
using EntityServices.Services;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Interfaces;
using DevExpress.XtraReports.UI;
using EntityServices.Reports;
using EntityServices.Reports.Models;
using DevExpress.XtraPrinting;
using IdeaBlade.Util;
using System.IO;
using System.Net.Mail;
using EntityServices.DTO;
using EntityServices.ViewModels;
using EntityServices.Models;

namespace EntityServices.Utilities
{
    public static class PurchaseOrderOperations
    {
        #region LockUnlock
        /// <summary>
        /// Marks the order as locked by the given employee and workstation, with the reason and the
        /// local time, then saves at once. On success the same instance comes back. On any failure
        /// the pending changes are rejected, the exception is logged and null is returned, so
        /// callers must check for null rather than catch.
        /// </summary>
        public static PurchaseOrder LockPurchaseOrder(PersistenceManager manager, PurchaseOrder purchaseOrder,
            string lockingReason,
            long employeeId, long workstationId,
            ILoggingService logger, string loggingLevel)
        {
            try
            {
                purchaseOrder.IsLocked = true;
                purchaseOrder.LockedByEmployeeId = employeeId;
                purchaseOrder.LockedByWorkstationId = workstationId;
                purchaseOrder.LockedTimeStamp = DateTime.Now;
                purchaseOrder.LockedReason = lockingReason;

                // The lock is only stored once this save succeeds; if it throws, nothing after it
                // runs and the catch discards the five assignments above.
                manager.SaveChanges();
                return purchaseOrder;
            }
            catch (Exception ex)
            {
                #region Log
                // Rejecting before logging puts the in-memory order back to its saved state, so it
                // does not show a lock that was never stored.
                manager.RejectChanges();
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                #endregion
                // Null is the only failure signal; the exception is not rethrown.
                return null;
            }
        }

        /// <summary>
        /// Clears the lock fields and saves. The reason becomes an empty string rather than null.
        /// It returns the order on success, or null after rejecting the changes and logging on
        /// failure.
        /// </summary>
        public static PurchaseOrder UnLockPurchaseOrder(PersistenceManager manager, PurchaseOrder purchaseOrder,
          ILoggingService logger, string loggingLevel)
        {
            try
            {
                purchaseOrder.IsLocked = false;
                purchaseOrder.LockedByEmployeeId = null;
                purchaseOrder.LockedByWorkstationId = null;
                purchaseOrder.LockedTimeStamp = null;
                purchaseOrder.LockedReason = string.Empty;
                //if our save fails, lets make sure our manager is connected
                if (!manager.IsConnected)
                {
                    // A failed reconnect is logged and swallowed so that SaveChanges below still
                    // runs; if that save then fails, the outer catch rejects the changes and
                    // returns null.
                    try
                    {
                        manager.Connect();
                    }
                    catch (PersistenceServerException ex)
                    {
                        #region Log
                        // Server connection errors are logged exactly like the general case below,
                        // so the separate catch does not change the outcome.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        #region Log
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                        #endregion
                    }
                }
                // Runs whether or not the reconnect attempt worked.
                manager.SaveChanges();
                return purchaseOrder;
            }
            catch (Exception ex)
            {
                #region Log
                manager.RejectChanges();
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                #endregion

                return null;
            }
        }

        /// <summary>
        /// Sets the same five fields as LockPurchaseOrder and saves, so an order that is already
        /// locked gets a new reason, owner and timestamp. Here workstationId comes before
        /// employeeId in the parameter list; both are long, so swapping the arguments compiles and
        /// stores the wrong ids.
        /// </summary>
        public static PurchaseOrder ToggleLockReason(PersistenceManager manager, long workstationId,
            long employeeId,
            PurchaseOrder purchaseOrder, string reason,
            ILoggingService logger, string loggingLevel)
        {
            try
            {
                purchaseOrder.IsLocked = true;
                purchaseOrder.LockedByEmployeeId = employeeId;
                purchaseOrder.LockedByWorkstationId = workstationId;
                purchaseOrder.LockedTimeStamp = DateTime.Now;
                purchaseOrder.LockedReason = reason;

                manager.SaveChanges();
                return purchaseOrder;
            }
            catch (Exception ex)
            {
                #region Log
                manager.RejectChanges();
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                #endregion

                return null;
            }
        }
        #endregion

        #region Printing
        /// <summary>
        /// Loads the order's detail rows itself and previews the report, with a cover letter in
        /// front when asked. A cover-letter definition that is not found falls back to the plain
        /// report instead of failing.
        /// </summary>
        public static bool PrintPurchaseOrder(PersistenceManager manager, Workstation workstation,
            QueryStrategy queryStrategy,
            PurchaseOrder purchaseOrder, ILoggingService logger, ExCoreInfo exCoreInfo,
            PrinterLayout printerLayout, string imageLocation = "",
            long poCoverLetterDefId = 0)
        {
            try
            {
                // This layout is looked up separately from the printerLayout argument: the lookup
                // result goes into the view model, while printerLayout is what the report itself
                // is built with.
                var printer = EntityTools.GetPrinterLayout_PurchaseOrderPrinter(manager, queryStrategy, logger, exCoreInfo);
                PrinterLayout po_printer = null;
                // A missing row and a null entity both leave po_printer null, so
                // SpecificPurchaseOrder receives a null layout in that case.
                if (printer != null && !printer.IsNullEntity)
                    po_printer = printer;

                //Purchase Order report is fundamentally different from Sale reports...akin to the inventory
                //list and print reports.  It will be driven by the data contained in the PurchaseOrder class
                //instance.
                //convert purchase order to vie model
                PurchaseOrderBaseViewModel purchaseOrderVM = new PurchaseOrderBaseViewModel(purchaseOrder);

                List<PurchaseOrderDetailBaseViewModel> detailsVM = new List<PurchaseOrderDetailBaseViewModel>();
                //get the purchase order so we can conver the line items.
                using (viewPurchaseOrderFullDetailService poDetailService = new viewPurchaseOrderFullDetailService())
                {
                    // The service takes a list of ids; the one-element list limits the rows to
                    // this order, and each row is formatted with the company's cost format string.
                    var details = poDetailService.GetByPoIdList(manager, (new List<long>() { purchaseOrder.Id }), logger,
                        queryStrategy, exCoreInfo);
                    foreach (var d in details)
                        detailsVM.Add(new PurchaseOrderDetailBaseViewModel(d, exCoreInfo.CostFormatString));
                }
                // "C2" is the standard .NET currency format with two decimals (12.5 shows as
                // $12.50 under en-US). It is handed to SpecificPurchaseOrder along with the
                // already formatted detail rows.
                var specPO = new SpecificPurchaseOrder(purchaseOrderVM, detailsVM, po_printer, "C2");
                // The trailer is chosen by company and by the order's destination inventory group.
                // GetPOTrailer returns an empty string when nothing matches or its lookup fails,
                // so printing goes ahead either way.
                specPO.DocTrailer = GetPOTrailer(manager, purchaseOrder.CompanyCode, purchaseOrder.DestinationInvGroupId, queryStrategy, logger, exCoreInfo.LoggingLevel);

                //check to see if we are kicking off a cover letter report
                if (poCoverLetterDefId > 0)
                {
                    // A positive id only asks for the cover letter; if the definition cannot be
                    // loaded or is a null entity, control drops through to the plain report below.
                    using (ReportDefinitionService service = new ReportDefinitionService())
                    {
                        var reportDef = service.GetById(manager, poCoverLetterDefId, logger, queryStrategy, exCoreInfo.LoggingLevel);
                        if (reportDef != null && !reportDef.IsNullEntity)
                        {
                            // The cover-letter result is returned as is, so a false from it is not
                            // retried as a plain print.
                            return EntityServices.Utilities.PurchaseOrderOperations.PrintPurchaseOrder_CoverLetter(specPO, reportDef, LoggingService.Instance, exCoreInfo, printerLayout);
                        }
                    }
                }
                return EntityServices.Utilities.PurchaseOrderOperations.PrintPurchaseOrder(specPO, logger, exCoreInfo, printerLayout);
            }
            catch (Exception ex)
            {
                // Exceptions caught here are logged without rethrowing and shown to the user; the
                // false below is the caller's only sign of failure.
                logger.LogException(ex, exCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Previews the report for a view model that is already assembled. Which extra columns are
        /// shown depends on printerLayout's flags, read through GetShowFieldStack.
        /// </summary>
        public static bool PrintPurchaseOrder(SpecificPurchaseOrder purchaseOrderVM, ILoggingService logger, ExCoreInfo exCoreInfo,
            PrinterLayout printerLayout)
        {
            try
            {
                PurchaseOrderReportDynamic report = new PurchaseOrderReportDynamic(printerLayout);
                report.LoadLogo();
                report.SetShownExtraFields(GetShowFieldStack(printerLayout));

                // The report binds to a list, so the single order is wrapped in a one-item list
                // and exactly one purchase order is rendered.
                report.DataSource = new List<SpecificPurchaseOrder>() { purchaseOrderVM };
                string recipient = purchaseOrderVM.VendorEmail;
                // A null or whitespace-only vendor email becomes an empty recipient, so the
                // preview's email export starts with no address instead of spaces.
                report.ExportOptions.Email.RecipientAddress = string.IsNullOrWhiteSpace(recipient) ? string.Empty : recipient;
                // True is returned once this call returns without throwing; it does not tell
                // whether the user printed, exported or just closed the preview.
                PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);

                return true;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Builds a cover letter from the report definition, adds the purchase-order report's pages
        /// after it and previews the combined document. Returns false when reportDef is null or a
        /// null entity, or when anything throws.
        /// </summary>
        public static bool PrintPurchaseOrder_CoverLetter(SpecificPurchaseOrder purchaseOrderVM,
            ReportDefinition reportDef, ILoggingService logger, ExCoreInfo exCoreInfo,
            PrinterLayout printerLayout)
        {
            try
            {

                if (reportDef != null && !reportDef.IsNullEntity)
                {
                    //create a list of PurchaseOrderCoverLetterData objects.
                    var datasource = new List<PurchaseOrderCoverLetterData>();
                    //Set a cover letter data
                    PurchaseOrderCoverLetterData cldata = new PurchaseOrderCoverLetterData
                    {
                        VendorName = purchaseOrderVM.VendorName,
                        VendorAddress1 = purchaseOrderVM.VendorAddress1,
                        VendorAddress2 = purchaseOrderVM.VendorAddress2,
                        VendorCity = purchaseOrderVM.VendorCity,
                        VendorState = purchaseOrderVM.VendorState,
                        VendorZip = purchaseOrderVM.VendorZip,
                        VendorPhone = purchaseOrderVM.VendorPhone,
                        VendorEmail = purchaseOrderVM.VendorEmail,

                        PurchaseOrderNumber = purchaseOrderVM.PONumber,
                        EmployeeUsername = purchaseOrderVM.CreatedByUserName,
                        OrderDate = purchaseOrderVM.OrderDate,
                        ShipDate = purchaseOrderVM.ShipByDate,
                        CancelDate = purchaseOrderVM.CancelAfterDate

                    };

                    //Add the CoverLetterData to our collection
                    datasource.Add(cldata);

                    //create the cover letter report
                    XtraReport report_cover = EntityServices.Utilities.PrinterTools.BuildReport(reportDef, datasource, exCoreInfo);
                    // With continuous numbering off, the appended purchase-order pages keep their
                    // own numbering instead of carrying on from the cover letter's page count.
                    report_cover.PrintingSystem.ContinuousPageNumbering = false;
                    // Both reports must be generated before the merge, because the Pages
                    // collection used by AddPages is only filled once CreateDocument has run.
                    report_cover.CreateDocument();

                    //create the po report
                    PurchaseOrderReportDynamic purchaseOrderReport = new PurchaseOrderReportDynamic(printerLayout);
                    purchaseOrderReport.LoadLogo();
                    purchaseOrderReport.DataSource = new List<SpecificPurchaseOrder> { purchaseOrderVM };
                    string email = purchaseOrderVM.VendorEmail;
                    purchaseOrderReport.ExportOptions.Email.RecipientAddress = string.IsNullOrWhiteSpace(email) ? string.Empty : email;
                    purchaseOrderReport.CreateDocument();
                    // The PO pages go after the cover letter's pages, and report_cover holds the
                    // merged result, so that is the report previewed below.
                    report_cover.ModifyDocument(x => x.AddPages(purchaseOrderReport.Pages));

                    EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report_cover, logger, exCoreInfo);

                    return true;
                }
                // Reached only when no usable definition was passed; nothing is shown and no
                // message appears.
                return false;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same flow as the other entity-based print method, but the caller supplies the detail
        /// rows. The list is attached as given, so the view model carries rows in the caller's
        /// order. The view model is built straight from the entity and gains a line listing the
        /// linked transactions.
        /// </summary>
        public static bool PrintPurchaseOrder_SortOrder(PersistenceManager manager, Workstation workstation,
            QueryStrategy queryStrategy,
            PurchaseOrder purchaseOrder, List<PurchaseOrderDetailBaseViewModel> details, ILoggingService logger, ExCoreInfo exCoreInfo,
            PrinterLayout printerLayout,
            string imageLocation = "", long poCoverLetterDefId = 0)
        {
            try
            {
                var printer = EntityTools.GetPrinterLayout_PurchaseOrderPrinter(manager, queryStrategy, logger, exCoreInfo);
                PrinterLayout po_printer = null;
                if (printer != null && !printer.IsNullEntity)
                    po_printer = printer;

                //Purchase Order report is fundamentally different from Sale reports...akin to the inventory
                //list and print reports.  It will be driven by the data contained in the PurchaseOrder class
                //instance.

                //convert purchase order to view model and provide formatting
                SpecificPurchaseOrder purchaseOrderVM = new SpecificPurchaseOrder(purchaseOrder, exCoreInfo.CostFormatString, po_printer);
                //Add the DocTrailer, which will hide if blank in the report
                purchaseOrderVM.DocTrailer = GetPOTrailer(manager, purchaseOrder.CompanyCode, purchaseOrder.DestinationInvGroupId, queryStrategy, logger, exCoreInfo.LoggingLevel);
                //Get any linked transactions(Sale and Adjustment), and add them to the viewModel
                using (viewFillRequestSoService fr = new viewFillRequestSoService())
                {
                    // The linked transactions for this company and order are reduced to their
                    // distinct transaction numbers, in order of first appearance, and joined with
                    // a comma and a space. For example, AV1, AV1, P2 gives "Linked Transactions:
                    // AV1, P2". With no linked transactions the label still appears, with nothing
                    // after it.
                    var linked_transactions =
                      fr.GetLinkedTransactions_passthru(manager, purchaseOrder.CompanyCode, purchaseOrder.Id, logger,
                      queryStrategy, exCoreInfo);

                    //now we want to generate our list of linked transactions Strings
                    var distinct_txs = linked_transactions.GroupBy(g => g.TransactionNumber)
                      .Select(s => s.Key).ToList();

                    //we only need a concatenated string to show on the report of all the linked Transactions
                    // ex ' Linked Transactions: AV255352,P23123,P42345'
                    purchaseOrderVM.LinkedTransactionNumbers = purchaseOrderVM.LinkedTransactionNumbers = "Linked Transactions: " + String.Join(", ", distinct_txs);
                }

                //Add the seet of passed in PO Details
                purchaseOrderVM.PurchaseOrderDetails = details;

                //check to see if we are kicking off a cover letter report
                if (poCoverLetterDefId > 0)
                {
                    // Same cover-letter handling as the other print method: a definition that
                    // cannot be found falls back to the plain report.
                    using (ReportDefinitionService service = new ReportDefinitionService())
                    {
                        var reportDef = service.GetById(manager, poCoverLetterDefId, logger, queryStrategy, exCoreInfo.LoggingLevel);
                        if (reportDef != null && !reportDef.IsNullEntity)
                        {
                            return EntityServices.Utilities.PurchaseOrderOperations.PrintPurchaseOrder_CoverLetter(purchaseOrderVM, reportDef, LoggingService.Instance, exCoreInfo, printerLayout);
                        }
                    }
                }
                return EntityServices.Utilities.PurchaseOrderOperations.PrintPurchaseOrder(purchaseOrderVM, logger, exCoreInfo, printerLayout);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }

            return false;
        }
        #endregion

        //grab the purchase Order trailer template
        public static string GetPOTrailer(PersistenceManager manager, long companyCode, long invGroupId, QueryStrategy strategy,
            ILoggingService logger, string loggingLevel)
        {
            // Starts empty, so a failed lookup or a missing template yields an empty trailer
            // rather than null.
            string returnVal = string.Empty;
            try
            {
                var docTrailerTemplates = new EntityList<DocTrailerTemplate>();
                using (DocTrailerTemplateService service = new DocTrailerTemplateService())
                {

                    //get templates based on company
                    DocTrailerTemplateSearchDTO searchDTO = new DocTrailerTemplateSearchDTO(companyCode);
                    // Company-wide results are added before the company-and-warehouse results.
                    // FirstOrDefault below therefore prefers a matching template from this first
                    // search over one from the second.
                    docTrailerTemplates.AddRange(service.SearchBy(manager, searchDTO, LoggingService.Instance, strategy, loggingLevel));

                    //get templates based on company and warehouse
                    DocTrailerTemplateSearchDTO searchDTO2 = new DocTrailerTemplateSearchDTO(companyCode);
                    searchDTO2.InvGroupId = invGroupId;
                    docTrailerTemplates.AddRange(service.SearchBy(manager, searchDTO2, LoggingService.Instance, strategy, loggingLevel));

                }

                // Only templates whose DocTypeId equals the purchase-order document type are
                // considered; the enum value is cast to long to match the id's type.
                DocTrailerTemplate template = docTrailerTemplates.Where(f => f.DocTypeId.Equals((long)typeEnumMapper.DocumentTypes.PurchaseOrder)).FirstOrDefault();
                // A missing template and a template with a null trailer both fall back to the
                // empty string.
                returnVal = template?.DocTrailer ?? string.Empty;
            }
            catch (Exception ex)
            {
                // Errors are only logged; nothing assigns returnVal after the lookup, so the
                // caller receives the empty string.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }


            return returnVal;
        }

        /// <summary>
        /// Renders the same report as the plain preview path, exports it to PDF in memory and hands
        /// it to EmailOperations.SendEmail as an attachment. Returns true once the send call
        /// returns, or false after logging and showing the message if anything throws.
        /// </summary>
        public static bool EmailPurchaseOrder(SpecificPurchaseOrder purchaseOrderVM, EmailConfigViewModel emailConfig,
            EmailSubjectBodyInfo emailInfo, ILoggingService logger, string loggingLevel,
            PrinterLayout printerLayout)
        {
            try
            {
                PurchaseOrderReportDynamic report = new PurchaseOrderReportDynamic(printerLayout);
                report.LoadLogo();
                report.SetShownExtraFields(GetShowFieldStack(printerLayout));
                report.DataSource = new List<SpecificPurchaseOrder>() { purchaseOrderVM };

                //email info
                string emailRecipientAddress = emailInfo.Address;
                // Every attachment gets this fixed file name, whatever the order number.
                string emailRecipientFilename = "PurchaseOrder.Pdf";
                string emailRecipientName = purchaseOrderVM.VendorName;

                MemoryStream reportStream = new MemoryStream();
                // After the export the stream position sits at its end; the rewind below makes the
                // attachment read the PDF from its first byte.
                report.ExportToPdf(reportStream);
                reportStream.Seek(0, SeekOrigin.Begin);
                Attachment attachment = new Attachment(reportStream, emailRecipientFilename, "application/pdf");

                long len = attachment.ContentStream.Length;
                string emailRecipientSubject = emailInfo.Subject;
                string emailRecipientMessage = emailInfo.Body;

                // Subject, body and recipient come from emailInfo itself, which is passed through
                // unchanged along with the report and the PDF attachment.
                EmailOperations.SendEmail(emailConfig, emailInfo, report, true, attachment, logger, loggingLevel);

                // Closed only after the send call, because the attachment was built on this stream
                // and reads its content from it.
                reportStream.Close();
                return true;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Turns the layout's show flags into the field names the report expects, always in this
        /// order: Size1, Size2, Color, Notes1, Notes2. With ShowSize1 and ShowColor set, the result
        /// is ["Size1", "Color"]. A null layout counts as all flags off and gives an empty list.
        /// </summary>
        static List<string> GetShowFieldStack(PrinterLayout printerLayout)
        {
            List<string> returnVal = new List<string>();
            if (printerLayout?.ShowSize1 ?? false)
            {
                returnVal.Add("Size1");
            }
            if (printerLayout?.ShowSize2 ?? false)
            {
                returnVal.Add("Size2");
            }
            if (printerLayout?.ShowColor ?? false)
            {
                returnVal.Add("Color");
            }
            if (printerLayout?.ShowPoNotes1 ?? false)
            {
                returnVal.Add("Notes1");
            }
            if (printerLayout?.ShowPoNotes2 ?? false)
            {
                returnVal.Add("Notes2");
            }
            return returnVal;
        }

        //replace certain keywords in a template with actual info
        public static string ReplaceKeywords(String input,
           string vendorName,
           ExCoreInfo exCoreInfo)
        {
            // Each Replace works on the output of the previous one, in the order shown. Matching
            // is case-sensitive, so "[vendorname]" is left alone. [OrderNum] and the three
            // customer tokens are always removed, so "Order [OrderNum] for [VendorName]" with
            // vendor "Vendor A" becomes "Order  for Vendor A". A null input or a null
            // exCoreInfo.InvGroup throws.
            string returnVal = input;
            returnVal = returnVal.Replace("[CompanyName]", exCoreInfo.CompanyName);
            returnVal = returnVal.Replace("[StoreName]", exCoreInfo.InvGroupName);
            returnVal = returnVal.Replace("[StorePhone]", exCoreInfo.InvGroup.Phone);
            returnVal = returnVal.Replace("[OrderNum]", string.Empty);
            returnVal = returnVal.Replace("[StoreAddress1]", exCoreInfo.InvGroup.Address1);
            returnVal = returnVal.Replace("[StoreAddress2]", exCoreInfo.InvGroup.Address2);
            returnVal = returnVal.Replace("[StoreCity]", exCoreInfo.InvGroup.City);
            returnVal = returnVal.Replace("[StoreState]", exCoreInfo.InvGroup.State);
            returnVal = returnVal.Replace("[StoreZip]", exCoreInfo.InvGroup.Zip);
            returnVal = returnVal.Replace("[CustLastSaleAmt]", "");
            returnVal = returnVal.Replace("[CustLastSaleDate]", "");
            returnVal = returnVal.Replace("[CustLastStore]", "");
            // Because this runs last, a value inserted earlier that itself contains
            // "[VendorName]", such as a store name, is replaced here too. A null vendorName simply
            // removes the token.
            returnVal = returnVal.Replace("[VendorName]", vendorName);
            return returnVal;
        }

        /// <summary>
        /// Same substitutions as the vendor-name overload, plus [PurchaseOrderNumber] and
        /// [ReferenceNumber] from the view model. po must not be null. A null value on po, such as
        /// a missing reference number, removes its token, because String.Replace treats a null
        /// replacement as empty.
        /// </summary>
        public static string ReplaceKeywords(String input, SpecificPurchaseOrder po,
            ExCoreInfo exCoreInfo)
        {
            string returnVal = input;
            returnVal = returnVal.Replace("[CompanyName]", exCoreInfo.CompanyName);
            returnVal = returnVal.Replace("[StoreName]", exCoreInfo.InvGroupName);
            returnVal = returnVal.Replace("[StorePhone]", exCoreInfo.InvGroup.Phone);
            returnVal = returnVal.Replace("[OrderNum]", string.Empty);
            returnVal = returnVal.Replace("[StoreAddress1]", exCoreInfo.InvGroup.Address1);
            returnVal = returnVal.Replace("[StoreAddress2]", exCoreInfo.InvGroup.Address2);
            returnVal = returnVal.Replace("[StoreCity]", exCoreInfo.InvGroup.City);
            returnVal = returnVal.Replace("[StoreState]", exCoreInfo.InvGroup.State);
            returnVal = returnVal.Replace("[StoreZip]", exCoreInfo.InvGroup.Zip);
            returnVal = returnVal.Replace("[CustLastSaleAmt]", "");
            returnVal = returnVal.Replace("[CustLastSaleDate]", "");
            returnVal = returnVal.Replace("[CustLastStore]", "");
            returnVal = returnVal.Replace("[VendorName]", po.VendorName);
            returnVal = returnVal.Replace("[PurchaseOrderNumber]", po.PONumber);
            returnVal = returnVal.Replace("[ReferenceNumber]", po.ReferenceNumber);
            return returnVal;
        }

        public static string ReplaceKeywords_Body(EmailTemplateViewModel emailTemplate, SpecificPurchaseOrder po,
                ExCoreInfo exCoreInfo)
        {
            // A null template or a null body starts from the empty string, so the result is empty
            // rather than an exception; the substitutions are the same as in the
            // SpecificPurchaseOrder overload above.
            string returnVal = emailTemplate?.Body ?? string.Empty;
            returnVal = returnVal.Replace("[CompanyName]", exCoreInfo.CompanyName);
            returnVal = returnVal.Replace("[StoreName]", exCoreInfo.InvGroupName);
            returnVal = returnVal.Replace("[StorePhone]", exCoreInfo.InvGroup.Phone);
            returnVal = returnVal.Replace("[OrderNum]", string.Empty);
            returnVal = returnVal.Replace("[StoreAddress1]", exCoreInfo.InvGroup.Address1);
            returnVal = returnVal.Replace("[StoreAddress2]", exCoreInfo.InvGroup.Address2);
            returnVal = returnVal.Replace("[StoreCity]", exCoreInfo.InvGroup.City);
            returnVal = returnVal.Replace("[StoreState]", exCoreInfo.InvGroup.State);
            returnVal = returnVal.Replace("[StoreZip]", exCoreInfo.InvGroup.Zip);
            returnVal = returnVal.Replace("[CustLastSaleAmt]", "");
            returnVal = returnVal.Replace("[CustLastSaleDate]", "");
            returnVal = returnVal.Replace("[CustLastStore]", "");
            returnVal = returnVal.Replace("[VendorName]", po.VendorName);
            returnVal = returnVal.Replace("[PurchaseOrderNumber]", po.PONumber);
            returnVal = returnVal.Replace("[ReferenceNumber]", po.ReferenceNumber);
            return returnVal;
        }

        public static string ReplaceKeywords_Subject(EmailTemplateViewModel emailTemplate, SpecificPurchaseOrder po,
                ExCoreInfo exCoreInfo)
        {
            // The same substitutions, applied to the template's subject instead of its body; a
            // null template or subject gives an empty subject.
            string returnVal = emailTemplate?.Subject ?? string.Empty;
            returnVal = returnVal.Replace("[CompanyName]", exCoreInfo.CompanyName);
            returnVal = returnVal.Replace("[StoreName]", exCoreInfo.InvGroupName);
            returnVal = returnVal.Replace("[StorePhone]", exCoreInfo.InvGroup.Phone);
            returnVal = returnVal.Replace("[OrderNum]", string.Empty);
            returnVal = returnVal.Replace("[StoreAddress1]", exCoreInfo.InvGroup.Address1);
            returnVal = returnVal.Replace("[StoreAddress2]", exCoreInfo.InvGroup.Address2);
            returnVal = returnVal.Replace("[StoreCity]", exCoreInfo.InvGroup.City);
            returnVal = returnVal.Replace("[StoreState]", exCoreInfo.InvGroup.State);
            returnVal = returnVal.Replace("[StoreZip]", exCoreInfo.InvGroup.Zip);
            returnVal = returnVal.Replace("[CustLastSaleAmt]", "");
            returnVal = returnVal.Replace("[CustLastSaleDate]", "");
            returnVal = returnVal.Replace("[CustLastStore]", "");
            returnVal = returnVal.Replace("[VendorName]", po.VendorName);
            returnVal = returnVal.Replace("[PurchaseOrderNumber]", po.PONumber);
            returnVal = returnVal.Replace("[ReferenceNumber]", po.ReferenceNumber);
            return returnVal;
        }

        public static string ReplaceImages(String input, EmailTemplateViewModel emailTemplate)
        {
            // Turns each [IMG:caption] token into an HTML img tag pointing at that image's
            // ImageUrl. An image captioned Logo replaces every [IMG:Logo] with an img tag that
            // carries its URL. Tokens with no matching caption stay in the text. If two images
            // share a caption, only the first one's URL is used, because the token is already gone
            // when the second is reached.
            string returnVal = input;
            // Without a template or an image list, the input comes back unchanged.
            if (emailTemplate != null && emailTemplate.EmailTemplateImages != null)
            {
                foreach (EmailTemplateImageViewModel im in emailTemplate?.EmailTemplateImages?.ToList() ?? new List<EmailTemplateImageViewModel>())
                {
                    string tempImgString = "[IMG:" + im.Caption + "]";
                    string replacementImgTag = "<img src=\"" + im.ImageUrl + "\"/>";

                    returnVal = returnVal.Replace(tempImgString, replacementImgTag);
                }
            }
            return returnVal;
        }
    }
}
