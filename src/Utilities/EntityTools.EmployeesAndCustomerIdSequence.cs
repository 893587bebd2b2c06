/*
 * Static lookup helpers that each build an IdeaBlade RdbQuery or search DTO and run it through a
 * PersistenceManager, either directly via PmUtilities.GetEntities and GetEntity or through a
 * service object that a using block disposes. Most of them catch exceptions, log them through the
 * logger they were given or through LoggingService.Instance, and return null. A few return an
 * empty list instead, and some let exceptions reach the caller. Two helpers hand out sequence
 * numbers. GetNextTransactionSequenceFromView parses and increments the highest transaction number
 * for a workstation. GetNextAvailableCustomerIdWithRetry reads the customer sequence, skips ids
 * already in use, and writes the new position back through UpdateNextCustomerIdSequence.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Services;
using EntityServices.DTO;
using RT2_5.Models.Unmapped;
using System.Security.Cryptography;

namespace EntityServices.Utilities
{
    public static partial class EntityTools
    {
        #region Entity Extensions
        /// <summary>
        /// Runs a query with no clauses, so it returns every ShopifyAdminAccount row the query
        /// strategy yields.
        /// </summary>
        public static EntityList<ShopifyAdminAccount> GetShopifyAdminAccounts(PersistenceManager persistenceManager, QueryStrategy queryStrategy, ILoggingService logger, string loggingLevel)
        {
            try
            {
                RdbQuery qry = new RdbQuery(typeof(ShopifyAdminAccount));

                return PmUtilities.GetEntities<ShopifyAdminAccount>(persistenceManager, qry, queryStrategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            // Reached only after an exception has been logged, so callers can tell a failed query
            // (null) from an empty result.
            return null;
        }

        /// <summary>
        /// Variant without logging, so exceptions go to the caller. It keeps rows whose customer
        /// code is in the list and whose Inactive flag is false.
        /// </summary>
        public static EntityList<viewCustomerAddress> GetActiveCustomerAddressesByCustomerCode(PersistenceManager persistenceManager, QueryStrategy queryStrategy, List<long> customerCodes)
        {
            RdbQuery qry = new RdbQuery(typeof(viewCustomerAddress));

            qry.AddClause(viewCustomerAddressDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, customerCodes);
            qry.AddClause(viewCustomerAddressDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            return PmUtilities.GetEntities<viewCustomerAddress>(persistenceManager, qry, queryStrategy);
        }

        /// <summary>
        /// Same filter as the overload above, but a failure is logged and returned as null instead
        /// of thrown.
        /// </summary>
        public static EntityList<viewCustomerAddress> GetActiveCustomerAddressesByCustomerCode(PersistenceManager persistenceManager, QueryStrategy queryStrategy, List<long> customerCodes, ILoggingService logger, string loggingLevel)
        {
            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewCustomerAddress));

                qry.AddClause(viewCustomerAddressDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, customerCodes);
                qry.AddClause(viewCustomerAddressDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                return PmUtilities.GetEntities<viewCustomerAddress>(persistenceManager, qry, queryStrategy);
            }
            catch (Exception ex)
            {
                // The three empty strings fill the positional arguments that come before
                // loggingLevel.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Each filter is added only when its argument is usable. With a blank serialNumber and
        /// productId 0, no clause is added and the first row of the whole SerialNumber set is
        /// returned. With only productId 12 given, the first serial number for product 12 is
        /// returned.
        /// </summary>
        public static SerialNumber GetSerialNumber(PersistenceManager persistenceManager, QueryStrategy queryStrategy, string serialNumber, long productId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            SerialNumber entity = null;

            try
            {
                RdbQuery qry = new RdbQuery(typeof(SerialNumber));

                if (!string.IsNullOrWhiteSpace(serialNumber))
                {
                    qry.AddClause(SerialNumberDataRow.SerialNumberEntityColumn, EntityQueryOp.EQ, serialNumber);
                }

                if (productId > 0)
                {
                    qry.AddClause(SerialNumberDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
                }

                EntityList<SerialNumber> entities = PmUtilities.GetEntities<SerialNumber>(persistenceManager, qry, queryStrategy);
                // The null-conditional covers a null list, so no match and a null list both leave
                // entity as null.
                entity = entities?.FirstOrDefault();

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, true);
            }

            return entity;
        }

        /// <summary>
        /// No try block: query failures reach the caller.
        /// </summary>
        public static EntityList<viewEmployeePermissions> GetEmployeePerms(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long employeeId)
        {
            RdbQuery qry = new RdbQuery(typeof(viewEmployeePermissions));

            qry.AddClause(viewEmployeePermissionsDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, employeeId);

            return PmUtilities.GetEntities<viewEmployeePermissions>(persistenceManager, qry, queryStrategy);
        }

        /// <summary>
        /// Finds the printer type whose display name is "Purchase Order Printer", loading its
        /// layouts, and returns its first layout, or null if none is found or the search fails.
        /// </summary>
        public static PrinterLayout GetPrinterLayout_PurchaseOrderPrinter(PersistenceManager manager, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            PrinterLayout layout = null;

            try
            {
                using (PrinterTypeService pts = new PrinterTypeService())
                {
                    PrinterTypeSearchDTO ptDTO = new PrinterTypeSearchDTO();
                    ptDTO.DisplayName = "Purchase Order Printer";
                    ptDTO.IncludeLayouts = true;
                    EntityList<PrinterType> printerTypes = pts.SearchBy(manager, ptDTO, LoggingService.Instance, queryStrategy, exCoreInfo.LoggingLevel);
                    PrinterType pt = printerTypes?.FirstOrDefault();

                    // IdeaBlade can hand back a null-entity object instead of null, so both cases
                    // are checked before the layouts are read.
                    if (pt != null && pt.IsNullEntity == false)
                    {
                        layout = pt.PrinterLayouts?.FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return layout;
        }

        /// <summary>
        /// Returns the employee's timecards for the company and inventory group in exCoreInfo. On
        /// failure it returns an empty list rather than null, so callers can enumerate the result
        /// without a null check.
        /// </summary>
        public static EntityList<Timecard> GetEmployeeTimecardsForCurrentStoreToday(PersistenceManager persistenceManager, long employeeId, QueryStrategy queryStrategy, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (TimecardService tcs = new TimecardService())
                {
                    RdbQuery qry = new RdbQuery(typeof(Timecard));
                    qry.AddClause(TimecardDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                    qry.AddClause(TimecardDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, exCoreInfo.InvGroupId);
                    qry.AddClause(TimecardDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, employeeId);
                    // DateTime.Today is local midnight, so a clock-in at 23:59 yesterday is
                    // excluded and one at 00:01 today is included.
                    qry.AddClause(TimecardDataRow.ClockInDateTimeEntityColumn, EntityQueryOp.GE, DateTime.Today);

                    return tcs.ToEntityList(persistenceManager, logger, qry, queryStrategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return new EntityList<Timecard>();
        }

        /// <summary>
        /// Filters only by company and employee, not inventory group, so the most recent timecard
        /// can come from any store. Sorting by clock-in descending with a page size of 1 makes the
        /// first page hold just that newest row.
        /// </summary>
        public static Timecard GetEmployeeLastTimecard(PersistenceManager persistenceManager, long employeeId, QueryStrategy queryStrategy, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (TimecardService tcs = new TimecardService())
                {
                    RdbQuery qry = new RdbQuery(typeof(Timecard));
                    qry.AddClause(TimecardDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                    qry.AddClause(TimecardDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, employeeId);
                    qry.AddOrderBy(TimecardDataRow.ClockInDateTimeEntityColumn, System.ComponentModel.ListSortDirection.Descending);
                    PagedRdbQuery pagedQuery = new PagedRdbQuery(qry) { PageSize = 1, PagesShouldOverlap = false };
                    EntityList<Timecard> timecards = tcs.ToEntityListPaged(persistenceManager, logger, pagedQuery, queryStrategy, exCoreInfo.LoggingLevel);
                    // The in-memory descending sort repeats the query order over the single
                    // fetched page, and FirstOrDefault yields null when the employee has no
                    // timecards.
                    return timecards.OrderByDescending(i => i.ClockInDateTime)?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, true);
            }

            return null;
        }

        /// <summary>
        /// Looks up audit rows for one transaction through the audits view service, and returns
        /// null on failure.
        /// </summary>
        public static EntityList<viewTransactionAudits> GetTransactionAudits(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long id, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (viewTransactionAuditsService service = new viewTransactionAuditsService())
                {
                    viewTransactionAuditsSearchDTO searchDto = new viewTransactionAuditsSearchDTO();
                    searchDto.TransactionId = id;

                    return service.SearchBy(persistenceManager, searchDto, logger, queryStrategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, true);
            }

            return null;
        }

        /// <summary>
        /// No clause is added, so the first row the view returns is the result.
        /// </summary>
        public static viewGetArPayment GetViewArPayment(PersistenceManager persistenceManager, QueryStrategy queryStrategy, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewGetArPayment));
                return PmUtilities.GetEntities<viewGetArPayment>(persistenceManager, qry, queryStrategy)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, true);
            }

            return null;
        }

        /// <summary>
        /// Same pattern as GetViewArPayment: no clause, first row of the view, null on failure.
        /// </summary>
        public static viewGetGiftCard GetViewGiftCard(PersistenceManager persistenceManager, QueryStrategy queryStrategy, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewGetGiftCard));
                return PmUtilities.GetEntities<viewGetGiftCard>(persistenceManager, qry, queryStrategy)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, true);
            }

            return null;
        }

        /// <summary>
        /// Loads one allotment by primary key through its service, and returns null if the load
        /// throws.
        /// </summary>
        public static OTBPSDeptAllotment GetOTBPSDeptAllotmentById(PersistenceManager manager, long id, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            OTBPSDeptAllotment entity = null;

            try
            {
                using (OTBPSDeptAllotmentService eService = new OTBPSDeptAllotmentService())
                {
                    OTBPSDeptAllotmentSearchDTO searchDto = new OTBPSDeptAllotmentSearchDTO();
                    entity = eService.GetById(manager, id, LoggingService.Instance, queryStrategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return entity;
        }

        /// <summary>
        /// Loads one plan by primary key through its service, and logs and returns null on failure.
        /// </summary>
        public static OpenToBuyPlan GetOpenToBuyPlanById(PersistenceManager manager, long id, LoggingService instance, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            OpenToBuyPlan entity = null;

            try
            {
                using (OpenToBuyPlanService eService = new OpenToBuyPlanService())
                {
                    OpenToBuyPlanSearchDTO searchDto = new OpenToBuyPlanSearchDTO();
                    entity = eService.GetById(manager, id, LoggingService.Instance, queryStrategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return entity;
        }

        /// <summary>
        /// Reads the highest transaction number recorded for the workstation and returns the number
        /// after it. An empty result is re-queried up to numOfRetries more times, so there are at
        /// most four queries. It returns 0 when no rows come back or the value can't be parsed.
        /// </summary>
        public static long GetNextTransactionSequenceFromView(PersistenceManager manager, long workstationId, QueryStrategy queryStrategy, ILoggingService logger, string loggingLevel)
        {
            Stopwatch sw = Stopwatch.StartNew();
            long retValue = 0;
            int numOfRetries = 3;
            int count = numOfRetries;
            string logInfo = "GetNextTransactionSequenceFromView Timing:";

            using (viewMaxTransactionNumberService service = new viewMaxTransactionNumberService())
            {
                // Exits on the first non-empty result, or once every retry has been used on empty
                // results.
                while (true)
                {

                    viewMaxTransactionNumberSearchDTO dto = new viewMaxTransactionNumberSearchDTO();
                    dto.WorkstationId = workstationId;

                    EntityList<viewMaxTransactionNumber> entities = service.SearchBy(manager, dto, logger, queryStrategy, loggingLevel);

                    if (entities != null && entities.Count > 0)
                    {
                        // Only the text after the last hyphen counts. For "12-34-0057" the last
                        // portion is "0057", which parses to 57, so the method returns 58.
                        string stringValue = entities.FirstOrDefault()?.MaxTransactionNumber;
                        string[] portions = stringValue?.Split(new char[] { '-' });
                        string lastPortion = portions?.LastOrDefault();

                        // TryParse fails on null, empty or non-numeric text, leaving retValue at
                        // 0.
                        if (long.TryParse(lastPortion, out long num))
                        {
                            retValue = ++num;
                        }

                        // The loop stops once any rows arrive, even if the value could not be
                        // parsed, so only empty results are retried.
                        break;
                    }
                    else
                    {
                        // Retries run back to back, with no delay between queries.
                        if (count > 0)
                        {
                            count--;
                            continue;
                        }
                    }

                    break;
                }
            }

            // numOfRetries - count is the number of repeat queries. For example, two empty results
            // followed by data leaves count at 1 and logs 2.
            logInfo += $"{Environment.NewLine}Number Of Retry Attempts: {numOfRetries - count}";
            logInfo += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref sw);
            LoggingService.Instance.LogInfo("EntityTools", logInfo, loggingLevel);

            return retValue;
        }

        /// <summary>
        /// Snapshots for the company in exCoreInfo and the given year and month. There is no try
        /// block, so errors reach the caller.
        /// </summary>
        public static EntityList<OpenToBuySnapshot> GetOpenToBuySnapshotByMonthYear(PersistenceManager manager, int month, int year, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            using (OpenToBuySnapshotService svc = new OpenToBuySnapshotService())
            {
                RdbQuery query = new RdbQuery(typeof(OpenToBuySnapshot));
                query.AddClause(OpenToBuySnapshotDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                query.AddClause(OpenToBuySnapshotDataRow.YearNumericEntityColumn, EntityQueryOp.EQ, year);
                query.AddClause(OpenToBuySnapshotDataRow.MonthNumericEntityColumn, EntityQueryOp.EQ, month);

                return svc.ToEntityList(manager, logger, query, queryStrategy, exCoreInfo.LoggingLevel);
            }
        }

        /// <summary>
        /// Fetches the company's customer-id sequence row, and logs and returns null if the query
        /// throws.
        /// </summary>
        public static NextCustomerIdSequence GetCurrentCustomerSequenceNumber(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(NextCustomerIdSequence));
                query.AddClause(NextCustomerIdSequenceDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                return manager.GetEntity<NextCustomerIdSequence>(query, queryStrategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                return null;
            }
        }


        /// <summary>
        /// Fetches one DefectiveItem by Id through GetEntity, and logs through the passed-in logger
        /// and returns null on failure.
        /// </summary>
        public static DefectiveItem GetDefectiveItemById(PersistenceManager manager, long id, ILoggingService instance, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(DefectiveItem));
                query.AddClause(DefectiveItemDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                return manager.GetEntity<DefectiveItem>(query, queryStrategy);
            }
            catch (Exception ex)
            {
                instance.LogException(ex, exCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// Reads the next customer sequence from the procedure service. If that id is not already a
        /// customer id, it is returned as is. If it is taken, the method scans forward in blocks of
        /// 10000 for the smallest open id, returns it, and stores that id + 1 as the next sequence.
        /// If five blocks in a row come back empty, it stores the advanced start and returns an
        /// empty string.
        /// </summary>
        public static string GetNextAvailableCustomerIdWithRetry(PersistenceManager manager, long companyCode, QueryStrategy queryStrategy, bool increment, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            long retValue = 0;
            Stopwatch sw = Stopwatch.StartNew();
            string strRetValue = string.Empty;
            //The next customer id is not always actually unused
            try
            {
                using (procGetCustomerSeqNumService service = new procGetCustomerSeqNumService())
                {
                    EntityList<procGetCustomerSeqNum> entities = service.GetNext(manager, companyCode, true, LoggingService.Instance, queryStrategy, exCoreInfo);

                    if (entities != null && entities.Count > 0)
                    {
                        // A null sequence value falls back to retValue, which is still 0 here.
                        long? val = entities.FirstOrDefault().NextCustomerIdSeq;
                        long intValue = val.GetValueOrDefault(retValue);

                        if (CustomerIdExists(manager, queryStrategy, exCoreInfo, intValue.ToString(), null))
                        {
                            //Customer Id exists, get the next available sequence
                            int loops = 5;
                            int startSeq = (int)intValue;
                            int increaseAmount = 10000;

                            while (true)
                            {
                                // Each pass asks for open ids in the block that begins at startSeq
                                // and is increaseAmount wide. An empty list moves the scan one
                                // block further.
                                List<long> customerCodes = GetNextOpenCustomerIdSeq(manager, queryStrategy, logger, exCoreInfo, startSeq, increaseAmount);

                                if (customerCodes.Count == 0)
                                {
                                    // For example, a start of 1500 with five empty blocks advances
                                    // 1500, 11500, 21500, 31500, 41500 and ends at 51500, which is
                                    // written back before returning.
                                    loops--;
                                    startSeq += increaseAmount;

                                    //If the loops are 0, we will exit the loop, and in this case...
                                    if (loops <= 0)
                                    {
                                        //..We will update the server with the last start sequence
                                        //Update the sequence number to the latest found
                                        UpdateNextCustomerIdSequence(manager, startSeq, companyCode, logger, queryStrategy, exCoreInfo.LoggingLevel);

                                        // The empty string sets an exhausted scan apart from a
                                        // found id and from the "0" returned after an exception.
                                        // This return also skips the timing log below.
                                        strRetValue = string.Empty;
                                        return strRetValue;
                                    }
                                }
                                else
                                {
                                    //Retrieve the smallest available
                                    retValue = customerCodes.OrderBy(i => i).ToList()[0];

                                    long nextAvailableSeq = retValue + 1;

                                    //Now we need to update the validation table with the new sequence
                                    UpdateNextCustomerIdSequence(manager, nextAvailableSeq, companyCode, logger, queryStrategy, exCoreInfo.LoggingLevel);
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // The sequence read from the service is free, so it is returned
                            // without writing anything back in this branch.
                            retValue = intValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, the code below still runs, so the caller gets whatever
                // retValue held: 0 if no id had been chosen yet.
                logger.LogException(ex, exCoreInfo, true);
            }

            // Timing is logged on every path except the early return for an exhausted scan.
            logger.LogInfo(LogLineUtil.Timing("EntityTools.GetNextAvailableSku", ref sw, true), exCoreInfo.LoggingLevel);
            strRetValue = retValue.ToString();

            return strRetValue;
        }

        /// <summary>
        /// Stores customerIdSeq as the company's next customer sequence through the update
        /// procedure service. The returned list is not used, and there is no catch here, so
        /// failures go to the caller; within GetNextAvailableCustomerIdWithRetry, they land in its
        /// catch block.
        /// </summary>
        public static void UpdateNextCustomerIdSequence(PersistenceManager manager, long customerIdSeq, long companyCode, ILoggingService logger, QueryStrategy queryStrategy, string loggingLevel)
        {
            using (procUpdateNextCustomerIdSequenceService service = new procUpdateNextCustomerIdSequenceService())
            {
                procUpdateNextCustomerIdSeqSearchDTO dto = new procUpdateNextCustomerIdSeqSearchDTO();
                dto.CompanyCode = companyCode;
                dto.Sequence = customerIdSeq;
                EntityList<procUpdateNextCustomerIdSequence> entities = service.SearchBy(manager, dto, LoggingService.Instance, queryStrategy, loggingLevel);
            }
        }
        #endregion

    }
}
