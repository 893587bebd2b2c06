/*
 * Looks up unpaid-invoice entities through an IdeaBlade PersistenceManager: a single fetch by Id,
 * a fetch by a list of ids sent in chunks, a filtered paged search, and running a query the caller
 * has already built. Each query method first checks the manager with PmUtilities.IsConnected and,
 * if it is not connected, logs and returns null (GetById) or an empty list. Exceptions are logged
 * and turned into the same null or list results rather than thrown. GetByIdList feeds chunks to
 * the private GetByIdList_retrieve, and SearchBy hands its paged query to ToEntityListPaged. The
 * class keeps no state between calls.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using System.Collections.Generic;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;

using RT2_5.Models;

using EntityServices.Utilities;
using System.Linq;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class QB_UnPaidInvoiceService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.QB_UnPaidInvoice>
    {
        /// <summary>
        /// No fields are held and the manager is only borrowed per call, so there is nothing to
        /// release.
        /// </summary>
        public void Dispose()
        {
        }
        /// <summary>
        /// Returns null when disconnected or when the query throws, so callers must test the result
        /// before use.
        /// </summary>
        public RT2_5.Models.QB_UnPaidInvoice GetById(IdeaBlade.Persistence.PersistenceManager manager, Int64 Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.QB_UnPaidInvoice));
                // One equality clause on the Id column; the strategy argument is passed through
                // unchanged to decide how the manager resolves the query.
                query.AddClause(RT2_5.Models.QB_UnPaidInvoiceDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<RT2_5.Models.QB_UnPaidInvoice>(query, strategy);
            }
            catch (Exception ex)
            {
                // The three descriptive arguments are left empty, so only the exception and level
                // reach the log.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Unlike the other methods, errors here go to LoggingService.Instance with exCoreInfo
        /// rather than to the logger argument, which is used only for the disconnected message.
        /// </summary>
        public EntityList<RT2_5.Models.QB_UnPaidInvoice> GetByIdList(IdeaBlade.Persistence.PersistenceManager manager, List<int> idList, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            // Created before the connection check so that every exit returns a list, never null.
            EntityList<RT2_5.Models.QB_UnPaidInvoice> result = new EntityList<RT2_5.Models.QB_UnPaidInvoice>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return result;
            }

            try
            {
                int skip_count = 50; //SQL IN() clause is not efficient if you are looking for too many items at once.  Chop your queries into chunks.  
                // A null idList throws here, and the catch below logs it and returns the empty
                // result.
                idList = idList.ToList();
                while (idList.Count > skip_count)
                {
                    List<int> idList_chunk = idList.Take(skip_count).ToList<int>();
                    // Removing the consumed chunk from the front shrinks the copy; the caller's
                    // list is left unchanged.
                    idList.RemoveRange(0, skip_count);
                    // Chunks are appended in list order, and retrieve catches its own errors, so a
                    // failing chunk adds nothing while the others still arrive.
                    result.AddRange(GetByIdList_retrieve(manager, idList_chunk, logger, queryStrategy, exCoreInfo));
                }
                // Always runs, even when the remainder is empty, so an empty idList still produces
                // one IN query with no values.
                result.AddRange(GetByIdList_retrieve(manager, idList, logger, queryStrategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return result;
        }

        /// <summary>
        /// Runs one IN query for the ids it is given and re-checks the connection per chunk. It
        /// returns an empty list on failure, so the caller's AddRange never receives null.
        /// </summary>
        private EntityList<RT2_5.Models.QB_UnPaidInvoice> GetByIdList_retrieve(IdeaBlade.Persistence.PersistenceManager manager, List<int> idList, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<RT2_5.Models.QB_UnPaidInvoice> result = new EntityList<RT2_5.Models.QB_UnPaidInvoice>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return result;
            }

            try
            {
                var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.QB_UnPaidInvoice));
                query.AddClause(RT2_5.Models.QB_UnPaidInvoiceDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                return EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.QB_UnPaidInvoice>(manager, query, queryStrategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return result;
        }

        /// <summary>
        /// Only a QB_UnPaidInvoiceSearchDTO produces a query; any other type, or null (for which
        /// the is test is false), returns an empty list.
        /// </summary>
        public EntityList<RT2_5.Models.QB_UnPaidInvoice> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            EntityList<RT2_5.Models.QB_UnPaidInvoice> result = new EntityList<RT2_5.Models.QB_UnPaidInvoice>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is EntityServices.DTO.QB_UnPaidInvoiceSearchDTO)
                {
                    try
                    {
                        var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.QB_UnPaidInvoice));
                        EntityServices.DTO.QB_UnPaidInvoiceSearchDTO search_params = searchParams as EntityServices.DTO.QB_UnPaidInvoiceSearchDTO;

                        // A CompanyCode of zero or less counts as unset and adds no filter.
                        if (search_params.CompanyCode > 0)
                        {
                            query.AddClause(RT2_5.Models.QB_UnPaidInvoiceDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search_params.CompanyCode);
                        }
                        // Start and end bounds are inclusive (GE and LE), and either may be
                        // omitted for an open-ended range. With no criteria set, the query has no
                        // clauses and matches every row.
                        if (search_params.CreateTime_start.HasValue)
                        {
                            query.AddClause(RT2_5.Models.QB_UnPaidInvoiceDataRow.CreateTimeEntityColumn, EntityQueryOp.GE, search_params.CreateTime_start);
                        }
                        if (search_params.CreateTime_end.HasValue)
                        {
                            query.AddClause(RT2_5.Models.QB_UnPaidInvoiceDataRow.CreateTimeEntityColumn, EntityQueryOp.LE, search_params.CreateTime_end);
                        }
                        if (search_params.LastUpdatedTime_start.HasValue)
                        {
                            query.AddClause(RT2_5.Models.QB_UnPaidInvoiceDataRow.LastUpdatedTimeEntityColumn, EntityQueryOp.GE, search_params.LastUpdatedTime_start);
                        }
                        if (search_params.LastUpdatedTime_end.HasValue)
                        {
                            query.AddClause(RT2_5.Models.QB_UnPaidInvoiceDataRow.LastUpdatedTimeEntityColumn, EntityQueryOp.LE, search_params.LastUpdatedTime_end);
                        }

                        // Page size comes straight from the DTO, and pages are requested without
                        // overlap.
                        var paged_query = new IdeaBlade.Persistence.Rdb.PagedRdbQuery(query)
                        {
                            PageSize = search_params.PageSize,
                            PagesShouldOverlap = false
                        };

                        // Copies the paged results into this method's own list rather than
                        // returning the list built by ToEntityListPaged.
                        result.AddRange(this.ToEntityListPaged(manager, logger, paged_query, strategy, loggingLevel));

                        return result;
                    }
                    catch (Exception ex)
                    {
                        // After logging, control falls through to return result, which is still
                        // empty unless AddRange had already run.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        public EntityList<RT2_5.Models.QB_UnPaidInvoice> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<RT2_5.Models.QB_UnPaidInvoice>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                result = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.QB_UnPaidInvoice>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Same pattern as ToEntityList, but the paged query goes through PmUtilities.GetPages. On
        /// error the empty list created first is returned.
        /// </summary>
        public EntityList<RT2_5.Models.QB_UnPaidInvoice> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<RT2_5.Models.QB_UnPaidInvoice>();
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                result = EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.QB_UnPaidInvoice>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }
    }

}
