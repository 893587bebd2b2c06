/*
 * Loads a transfer by id and opens a print preview, either as a 4x6 shipping label or as a full
 * printout that also carries the transfer's serial numbers. It also writes the lock fields of a
 * transfer and saves them through the given manager. The preview methods log any exception through
 * the logger with exCoreInfo and return nothing. The lock methods reject the manager's pending
 * changes on failure, log, and return null instead of the transfer, so callers must check for
 * null.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using EntityServices.Reports;
using EntityServices.Reports.Labels;
using EntityServices.Services;
using EntityServices.ViewModels;

namespace EntityServices.Utilities
{
    public static class TransferOperations
    {
        public static void PrintShippingLabel(PersistenceManager manager, long transferId,
            PrinterLayout printerLayout, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (var service = new TransferService())
                {
                    // DataSourceThenCache reads the data source first and falls back to the entity
                    // cache, so the label reflects the stored transfer where possible.
                    var transfer = service.GetById(manager, transferId, logger,
                        QueryStrategy.DataSourceThenCache, exCoreInfo.LoggingLevel);
                    var transferView = new TransferBaseViewModel(transfer, printerLayout, true);

                    // The report's DataSource takes a collection, so the single view model is
                    // wrapped in a one-element list.
                    var report = new TransferLabel4x6() { DataSource = new List<TransferBaseViewModel>() { transferView } };

                    PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
        }

        public static void PreviewTransfer(PersistenceManager manager, long transferId,
            PrinterLayout printerLayout, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (var service = new TransferService())
                {
                    var transfer = service.GetById(manager, transferId, logger,
                        QueryStrategy.DataSourceThenCache, exCoreInfo.LoggingLevel);
                    var transferView = new TransferBaseViewModel(transfer, printerLayout, true);

                    // Serial numbers are loaded into the view model before the report is built,
                    // because the printout shows them and the label does not.
                    SerialNumberBaseUtility.LoadIntoTransferViewModel(manager, transferView,
                        QueryStrategy.DataSourceThenCache, logger, exCoreInfo);

                    var report = new TransferPrintout() { DataSource = new List<TransferBaseViewModel>() { transferView } };

                    PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
        }

        /// <summary>
        /// The transfer should belong to this manager, because SaveChanges persists the changes the
        /// manager is tracking.
        /// </summary>
        public static Transfer LockTransfer(PersistenceManager manager, Transfer transfer, string lockingReason,
            long employeeId, long workstationId, ILoggingService logger, string loggingLevel)
        {
            try
            {
                transfer.IsLocked = true;
                transfer.LockedBy = employeeId;
                transfer.LockedByWorkstationId = workstationId;
                // The lock is stamped with local machine time, not UTC.
                transfer.LockedTimestamp = DateTime.Now;
                transfer.LockedReason = lockingReason;

                manager.SaveChanges();

                return transfer;
            }
            catch (Exception ex)
            {
                // Cancel changes
                manager.RejectChanges();

                // No exCoreInfo is available here, so empty strings fill the other logging
                // arguments and only loggingLevel is passed.
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
                // After RejectChanges the in-memory lock edits are undone, and null tells the
                // caller that nothing was saved.
                return null;
            }
        }

        public static Transfer UnLockTransfer(PersistenceManager manager, Transfer transfer,
            ILoggingService logger, string loggingLevel)
        {
            try
            {
                transfer.IsLocked = false;
                transfer.LockedBy = null;
                transfer.LockedByWorkstationId = null;
                transfer.LockedTimestamp = null;
                // The reason is cleared to an empty string rather than null, unlike the other lock
                // fields.
                transfer.LockedReason = string.Empty;

                manager.SaveChanges();

                return transfer;
            }
            catch (Exception ex)
            {
                // Cancel changes
                manager.RejectChanges();

                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// This always locks the transfer and overwrites the employee, workstation, timestamp and
        /// reason, exactly as LockTransfer does. Note that workstationId comes before employeeId
        /// here, the reverse of LockTransfer's parameter order.
        /// </summary>
        public static Transfer ToggleLockReason(PersistenceManager manager, long workstationId,
            long employeeId, Transfer transfer, string reason, ILoggingService logger, string loggingLevel)
        {
            try
            {
                transfer.IsLocked = true;
                transfer.LockedBy = employeeId;
                transfer.LockedByWorkstationId = workstationId;
                transfer.LockedTimestamp = DateTime.Now;
                transfer.LockedReason = reason;

                manager.SaveChanges();

                return transfer;
            }
            catch (Exception ex)
            {
                // Cancel changes
                manager.RejectChanges();

                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
                return null;
            }
        }
    }
}
