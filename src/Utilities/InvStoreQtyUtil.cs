/*
 * Retrieves, creates and deducts per-store inventory quantity records through a
 * PersistenceManager, and reports most outcomes in a MethodResult whose ContinueOn flag tells the
 * caller whether to proceed. Both retrieval methods follow the same order. They first try to
 * reconnect, then call GetInvStoreQtys_StartRPC, and query records only if that call reports
 * ContinueOn. CreateStoreQuantity begins a checkpoint and rolls it back only on an exception, so
 * CreateStoreQuantity_View and CheckQtyRecordExists inherit the need for a commit.
 * DeductQuantitiesFromStore_RPC runs on the server with one shared retry.
 * RetrieveCompanyQuantities merges company totals into a dictionary the caller owns.
 */
using System.Diagnostics;
using System.Linq;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Services;
using System.Collections.Generic;
using System;

namespace EntityServices.Utilities
{
    public static class InvStoreQtyUtil
    {
        /// <summary>
        /// ContinueOn starts false and becomes true only after the service query succeeds. Every
        /// early return also sets Warn, so callers can tell a failure from a success with no rows.
        /// The whole productDetails dictionary goes to the RPC, but only its keys are used as
        /// product ids in the query.
        /// </summary>
        public static MethodResult<InvStoreQty> RetrieveQuantityRecords(PersistenceManager manager, Dictionary<long, string> productDetails, long invGroupId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var requestResult = new MethodResult<InvStoreQty>
            {
                ResultList = new List<InvStoreQty>(),
                Log = "Beginning RetrieveQuantityRecords",
                ContinueOn = false
            };

            try
            {
                // This allows at most two Connect calls. If the first Connect succeeds, the loop
                // ends with attempts at 1. If both fail, attempts reaches 0 and the check below
                // returns.
                var attempts = 2;
                while (!manager.IsConnected)
                {
                    if (attempts <= 0) break;
                    requestResult.Log += System.Environment.NewLine + "Server was not connected, attempting to connect.";
                    attempts--;
                    manager.Connect(); //reconnects to server
                }

                if (!manager.IsConnected)
                {
                    requestResult.Log += System.Environment.NewLine +
                                         "Cannot Retrieve Up To Date Quantities! Server connection could not be established.";
                    requestResult.WarningMessage = "Server is not currently connected!";
                    requestResult.ContinueOn = false;
                    requestResult.Warn = true;
                    return requestResult;
                }

                var updateResult = InvStoreQtyRpc.GetInvStoreQtys_StartRPC(manager, productDetails, invGroupId, exCoreInfo.CompanyCode);
                // A null RPC result counts as failure through the ?? false, just like ContinueOn
                // being false.
                if (!(updateResult?.ContinueOn ?? false))
                {
                    requestResult.Log += System.Environment.NewLine + "Cannot Retrieve Up To Date Quantities!";
                    requestResult.WarningMessage = "Cannot Retrieve Up To Date Quantities!";
                    requestResult.Warn = true;
                    requestResult.ContinueOn = false;
                    return requestResult;
                }

                using (var service = new InvStoreQtyService())
                {
                    var existingQtys = service.getByIdListAndInvGroupId(manager, productDetails.Keys.ToList(), invGroupId, logger, QueryStrategy.DataSourceThenCache, exCoreInfo.LoggingLevel, 3);
                    requestResult.Log += $"{System.Environment.NewLine}Total existing InvStoreQty :{existingQtys?.Count}";
                    // If the service returns null, ToList throws ArgumentNullException, and the
                    // catch below turns that into a warning result.
                    requestResult.ResultList = existingQtys.ToList();
                    requestResult.ContinueOn = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed Connect or RPC, ends here with ContinueOn
                // false and whatever ResultList held before the throw.
                logger.LogException(ex, exCoreInfo, false);
                requestResult.Log += System.Environment.NewLine + "Exception Thrown:" + ex.Message;
                requestResult.WarningMessage = "There was an exception retrieving the store quantites! Could not continue.";
                requestResult.Warn = true;
                requestResult.ContinueOn = false;
            }

            return requestResult;
        }

        /// <summary>
        /// Same steps as RetrieveQuantityRecords, with three differences. It reads viewInvStoreQty
        /// rows through a direct RdbQuery. ContinueOn starts true, so a successful query needs no
        /// further assignment. The connection failure path sets no Warn.
        /// </summary>
        public static MethodResult<viewInvStoreQty> RetrieveQuantityRecords_View(PersistenceManager manager, Dictionary<long, string> productDetails, long invGroupId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var requestResult = new MethodResult<viewInvStoreQty>
            {
                ResultList = new List<viewInvStoreQty>(),
                Log = "",
                ContinueOn = true
            };

            try
            {
                var attempts = 2;
                while (!manager.IsConnected)
                {
                    if (attempts <= 0) break;
                    requestResult.Log += System.Environment.NewLine + "Server was not connected, attempting to connect.";
                    attempts--;
                    manager.Connect(); //reconnects to server
                }

                // Only this early return leaves Warn unset; the RPC failure and exception paths
                // both set it.
                if (!manager.IsConnected)
                {
                    requestResult.Log += System.Environment.NewLine +
                                         "Cannot Retrieve Up To Date Quantities! Server connection could not be established.";
                    requestResult.WarningMessage = "Server is not currently connected!";
                    requestResult.ContinueOn = false;
                    return requestResult;
                }

                var updateResult = InvStoreQtyRpc.GetInvStoreQtys_StartRPC(manager, productDetails, invGroupId, exCoreInfo.CompanyCode);
                if (!(updateResult?.ContinueOn ?? false))
                {
                    requestResult.Log += System.Environment.NewLine + "Cannot Retrieve Up To Date Quantities!";
                    requestResult.WarningMessage = "Cannot Retrieve Up To Date Quantities!";
                    requestResult.Warn = true;
                    requestResult.ContinueOn = false;
                    return requestResult;
                }

                var qry = new RdbQuery(typeof(viewInvStoreQty));

                qry.AddClause(viewInvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                // The two clauses together match rows in this inventory group whose product id is
                // any key of productDetails.
                qry.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productDetails.Keys.ToList());

                requestResult.ResultList.AddRange(PmUtilities.GetEntities<viewInvStoreQty>(manager, qry, QueryStrategy.DataSourceThenCache));

                // The count is only logged; an empty result still leaves ContinueOn true.
                requestResult.Log += $"{System.Environment.NewLine}Total Retrieved InvStoreQty :{requestResult.ResultList?.Count}";

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                requestResult.Log += System.Environment.NewLine + "Exception Thrown:" + ex.Message;
                requestResult.WarningMessage = "There was an exception retrieving the store quantites! Could not continue.";
                requestResult.Warn = true;
                requestResult.ContinueOn = false;
            }

            return requestResult;
        }

        /// <summary>
        /// Returns the created entity whenever SaveChanges does not throw. The result of
        /// SaveChanges is not inspected. All three quantity arguments to Create are zero, and only
        /// the defaultMin and defaultMax values come from the caller. On an exception it rolls back
        /// its own checkpoint and returns null.
        /// </summary>
        public static InvStoreQty CreateStoreQuantity(PersistenceManager persistenceManager, long companyCode, long invGroupId, long productId, string skuExtended, int defaultMin, int defaultMax, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            //Caller Method Make Sure CheckPoint is Commited/Rolled Back!
            //Transaction Not Complete Until Then!

            InvStoreQty newStoreQty=null;
            
            try
            {                
                // Beginning the checkpoint before Create lets the RollbackCheckpoint in the catch
                // discard the new entity when the save fails.
                persistenceManager.BeginCheckpoint();

                //creates a new store quantity for the new product, setting qty values to 0
                newStoreQty = InvStoreQty.Create(persistenceManager, companyCode, invGroupId, productId, skuExtended, 0, 0, 0, defaultMin, defaultMax);

                var result = persistenceManager.SaveChanges(new EntityList<Entity>{newStoreQty});
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                persistenceManager.RollbackCheckpoint();
                newStoreQty = null;
            }

            return newStoreQty;
        }

        /// <summary>
        /// Returns the view row for the record just created by re-reading it by group and product.
        /// It returns null when creation fails, when the query finds no row, or when an exception
        /// occurs.
        /// </summary>
        public static viewInvStoreQty CreateStoreQuantity_View(PersistenceManager persistenceManager, long companyCode, long invGroupId, long productId, string skuExtended, int defaultMin, int defaultMax, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            //Dont Start Checkpoint Here!
            //Caller Method Make Sure CheckPoint is Commited/Rolled Back!
            //Transaction Not Complete Until Then!

            viewInvStoreQty newStoreQty = null;

            try
            {
                var newQty = CreateStoreQuantity(persistenceManager, companyCode, invGroupId, productId, skuExtended, defaultMin, defaultMax, logger, exCoreInfo);
                // Stopping here when creation failed means no query runs. The checkpoint was
                // already rolled back inside CreateStoreQuantity.
                if(newQty==null || newQty.IsNullEntity) return null;

                var qry = new RdbQuery(typeof(viewInvStoreQty));
                qry.AddClause(viewInvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                qry.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

                // Both clauses use EQ, so at most the first matching row is returned, and
                // FirstOrDefault gives null when there is none.
                return PmUtilities.GetEntities<viewInvStoreQty>(persistenceManager, qry, QueryStrategy.DataSourceThenCache)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            // This line is reached only after an exception, so newStoreQty is still null here.
            return newStoreQty;
        }

        /// <summary>
        /// Looks up the quantity record for one product and group through
        /// procCheckQtyRecordExistsService, and creates the record when it is missing. ContinueOn
        /// becomes true only when a row with a positive InvStoreQtyId is found. It stays false when
        /// the query is empty, the row is null, creation fails, or an exception occurs. Timings for
        /// each step collect in one log string that is traced once at the end.
        /// </summary>
        public static MethodResult<Entity> CheckQtyRecordExists(PersistenceManager persistenceManager, long productId, long invGroupId, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            MethodResult<Entity> result = new MethodResult<Entity>
            {
                ContinueOn = false,
                ResultList = new List<Entity>()
            };

            Stopwatch fullProc = Stopwatch.StartNew();
            Stopwatch timerSw = Stopwatch.StartNew();
            // The -*- marker is later replaced with the total elapsed time, so the total appears
            // at the start of the traced log.
            string log = "Logging:-*-";
            try
            {
                using (var service = new procCheckQtyRecordExistsService())
                {
                    // The loop ends only at a break or an exception. Every successful creation
                    // leads to another query pass.
                    while (true)
                    {
                        timerSw.Restart();

                        var searchDto = new procCheckQtyRecordExistsSearchDTO
                        {
                            InvGroupId = invGroupId,
                            ProductId = productId
                        };

                        log += LogLineUtil.Timing($"{Environment.NewLine}Build SearchDTO", ref timerSw, true);

                        var serviceResult = service.SearchBy(persistenceManager, searchDto, logger, queryStrategy, exCoreInfo.LoggingLevel);

                        log += LogLineUtil.Timing(Environment.NewLine + "Run Query", ref timerSw, true);

                        //should never happen
                        if (!(serviceResult?.Count > 0)) break;

                        var inv = serviceResult.FirstOrDefault();

                        //should never happen
                        if (inv == null || inv.IsNullEntity) break;

                        // An id of zero or less means no quantity record exists yet. The row still
                        // supplies the SkuExtended and the default min and max that the creation
                        // below uses.
                        if (inv?.InvStoreQtyId > 0)
                        {
                            log += LogLineUtil.Timing(Environment.NewLine + "Product was found", ref timerSw, false);

                            result.ResultList.Add(inv);
                            result.ContinueOn = true;
                            break;
                        }

                        //InvStore was not found create it
                        log += $"{Environment.NewLine}InvStoreQty not found. Creating for SkuExctended:{inv.SkuExtended}";
                        logger.LogInfo("Creating InvStoreQty for SKuExtened:"+inv.SkuExtended, exCoreInfo.LoggingLevel);

                        // The returned entity is only checked for failed creation, because the next
                        // pass re-queries. The checkpoint opened inside is left for the caller to
                        // commit or roll back.
                        var invStoreQty = CreateStoreQuantity(persistenceManager, exCoreInfo.CompanyCode, invGroupId, productId, inv.SkuExtended, inv.DefaultMin, inv.DefaultMax, logger, exCoreInfo);
                        // A failed creation exits with ContinueOn false and an empty ResultList.
                        if (invStoreQty == null || invStoreQty.IsNullEntity) break;

                        log += LogLineUtil.Timing(Environment.NewLine + $"Creating InvStoreQty For SkuExtended: {inv.SkuExtended}", ref timerSw, true);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            fullProc.Stop();
            // fullProc is stopped first, so the value written at the marker and the Full Process
            // line appended next report the same elapsed time.
            log = log.Replace("-*-", LogLineUtil.Timing("", fullProc.Elapsed));
            log += LogLineUtil.Timing(Environment.NewLine + "Full Process", ref fullProc, false);
            logger.LogTrace("CheckQtyRecordExists", log, exCoreInfo.LoggingLevel);

            return result;
        }

        /// <summary>
        /// Runs the quantity deduction for a transaction on the server and passes the group,
        /// workstation and employee ids from exCoreInfo. The method returns the server's
        /// MethodResult as is. If every attempt throws, it returns the initial result, which has
        /// ContinueOn false and an empty list.
        /// </summary>
        public static MethodResult<Entity> DeductQuantitiesFromStore_RPC(PersistenceManager persistenceManager, long transactionId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            MethodResult<Entity> result = new MethodResult<Entity>
            {
                ResultList = new List<Entity>(),
                ContinueOn = false
            };

            Stopwatch fullProc = Stopwatch.StartNew();

            //the invokeserer attempt was failing with error that a random method name had not been intialized. So, a silly test for that error message and retry invoke
            var attempts = 1;

            while (true)
            {
                try
                {
                    // A server return value of another type throws InvalidCastException, which is
                    // caught below. A null return makes result null, and null is returned.
                    result = (MethodResult<Entity>)persistenceManager.InvokeServerMethod(InvStoreQtyRpc.DeductTransactionQtys, 
                                                                                         transactionId, 
                                                                                         exCoreInfo.InvGroupId, 
                                                                                         exCoreInfo.Workstation.WorkstationId,
                                                                                         exCoreInfo.Employee.EmployeeId);

                    if (result?.Log == "Unable to invoke EntityRelations.Initialize reflectively" && attempts>0)
                    {
                        attempts--;
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, exCoreInfo, false);

                    // Any other exception, or a second abort, falls through to the break with
                    // result unchanged from before the failing call.
                    if (ex.Message.Contains("The request was aborted") && attempts>0)
                    {
                        attempts--;
                        continue;
                    }
                }

                break;
            }

            // The fallback text covers a null result or a null Log, so the trace is always
            // written.
            var log = result?.Log ?? "Bad Logging";

            log += LogLineUtil.Timing(Environment.NewLine + "Deduct Qty", ref fullProc, false);

            logger.LogTrace("Deduct Qtys RPC", log, exCoreInfo.LoggingLevel);

            return result;
        }

        /// <summary>
        /// Searches by company code, id and inventory group, and returns the first match or null
        /// when there is none. Any exception is logged and also gives null.
        /// </summary>
        private static InvStoreQty GetInvStoreQty(PersistenceManager persistenceManager, long id, long invGroupId, ILoggingService loggingService, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (var service = new InvStoreQtyService())
                {
                    var searchDto = new InvStoreQtySearchDTO(exCoreInfo.CompanyCode,id,invGroupId);
                    var serviceResult = service.SearchBy(persistenceManager, searchDto, loggingService,QueryStrategy.DataSourceThenCache, exCoreInfo.LoggingLevel);

                    return serviceResult.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, exCoreInfo,true);
                return null;
            }
        }

        /// <summary>
        /// Runs procProductCompanyQtyService for rows changed since modifyDate and writes each
        /// TotalOnHandQty into the caller's existingQtys, changing that dictionary in place.
        /// MaxModifyDate stays equal to modifyDate unless rows come back. On an exception,
        /// Dictionary is not assigned, and existingQtys may already be partly updated.
        /// </summary>
        public static CompanyQtyResultSet RetrieveCompanyQuantities(PersistenceManager persistenceManager, QueryStrategy queryStrategy, Dictionary<long, decimal> existingQtys, DateTime modifyDate, bool includeInactive, ExCoreInfo exCoreInfo)
        {
            var result = new CompanyQtyResultSet
            {
                MaxModifyDate = modifyDate
            };

            try
            {
                using (var service = new procProductCompanyQtyService())
                {
                    var searchDto = new procProductCompanyQtySearchDTO()
                    {
                        ModifyDate = modifyDate,
                        IncludeInactive = includeInactive
                    };

                    var serviceResult = service.SearchBy(persistenceManager, searchDto, LoggingService.Instance, queryStrategy, exCoreInfo.LoggingLevel);

                    // Rows with an Id of zero or less are dropped before merging.
                    var qtys = serviceResult?.Where(w => w.Id > 0)?.ToList();
                    if (qtys?.Count > 0)
                    {
                        foreach (var qty in qtys)
                        {
                            // New ids are added, and ids already present are overwritten. For
                            // example, existing {5: 10} and a row with Id 5 and total 7 give {5:
                            // 7}.
                            if (!existingQtys.ContainsKey(qty.Id))
                            {
                                existingQtys.Add(qty.Id, qty.TotalOnHandQty);
                            }
                            else
                            {
                                existingQtys[qty.Id] = qty.TotalOnHandQty;
                            }
                        }

                        // A row with no MaxModifyDate counts as a fixed fallback value in the
                        // maximum.
                        result.MaxModifyDate = qtys.Max(m => m.MaxModifyDate ?? new DateTime(2019,1,1));
                    }

                    // The result gets a copy, so later changes to existingQtys do not show up in
                    // result.Dictionary.
                    result.Dictionary = new Dictionary<long, decimal>(existingQtys);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo, false);
            }

            return result;
        }

    }
}
