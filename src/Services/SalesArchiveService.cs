/*
 * Reads SalesArchive rows through an IdeaBlade PersistenceManager for callers of
 * IPersistenceService<SalesArchive>. Every method catches its own exceptions, logs them and
 * returns a fallback instead of throwing: null, false or an empty list. Callers must therefore
 * treat those values as possibly meaning failure. GetById, SearchBy and the two list methods first
 * check the manager's connection through PmUtilities. GetHasData and GetMaxDateRange skip that
 * check and run raw SQL mapped onto a type built at run time. The class has no fields, so one
 * instance can serve whatever manager each call passes in.
 */
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Data;

namespace EntityServices.Services
{
    public class SalesArchiveService : IPersistenceService<SalesArchive>, IDisposable
    {

        /// <summary>
        /// The class has no fields or resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Looks up one archive row through an equality clause on the Id column. Null comes back
        /// both when the manager is disconnected and when the query throws, so null alone does not
        /// mean the row is missing.
        /// </summary>
        public SalesArchive GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(SalesArchive));
                query.AddClause(SalesArchiveDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<SalesArchive>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Reports whether the SalesArchive table has at least one row. TOP(1) caps the result at a
        /// single Id, which keeps the check to one row however large the table is. Any exception is
        /// logged and reported as false, the same answer an empty table gives.
        /// </summary>
        public bool GetHasData(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            bool _hasData = false;
            try
            {

                string sql = "SELECT TOP(1) sa.Id FROM SalesArchive AS sa";
                string className = Constants.QueryName.SalesArchive_GetHasData.ToString();
                Type newType = null;

                // The pass-through query is given a type built at run time under the name of the
                // query constant. This step logs through LoggingService.Instance, not through the
                // logger argument.
                newType = EntityTools.CreateType(newType, className, LoggingService.Instance, exCoreInfo.LoggingLevel);

                PassthruRdbQuery query = new PassthruRdbQuery(newType, sql);

                IList<DynamicEntity> entities = manager.GetEntities<DynamicEntity>(query);
                // A null list leaves the result at its initial false.
                if (entities != null)
                {
                    _hasData = entities.Count > 0;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return _hasData;

        }

        /// <summary>
        /// Returns the earliest and latest TransactionDate in the archive as the start and end of a
        /// search DTO, giving the widest date range a search can use. Null comes back when the
        /// query yields no rows or throws.
        /// </summary>
        public SalesArchiveSearchDTO GetMaxDateRange(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            SalesArchiveSearchDTO s = null;
            try
            {
                // Aggregates without GROUP BY give a single row, so column 0 holds the minimum
                // date and column 1 the maximum.
                string sql = "SELECT MIN(sa.TransactionDate), MAX(sa.TransactionDate) FROM SalesArchive AS sa";
                string className = Constants.QueryName.SalesArchive_GetMinMaxTransactionDate.ToString();
                Type newType = null;

                newType = EntityTools.CreateType(newType, className, LoggingService.Instance, exCoreInfo.LoggingLevel);

                PassthruRdbQuery query = new PassthruRdbQuery(newType, sql);

                IList<DynamicEntity> entities = manager.GetEntities<DynamicEntity>(query);
                if (entities != null)
                {
                    if (entities.Count > 0)
                    {
                        s = new SalesArchiveSearchDTO();
                        // The loop overwrites both dates on each row, so for the single aggregate
                        // row it runs once. If more rows were returned, the last one would win.
                        foreach (var item in entities)
                        {
                            ItemArrayUtilities ia = new ItemArrayUtilities(item.ItemArray);
                            s.TransactionDate_Start = ia.GetDateTime(0);
                            s.TransactionDate_End = ia.GetDateTime(1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return s;
        }

        /// <summary>
        /// Builds a filtered query from a SalesArchiveSearchDTO, adding a clause only for each
        /// field that carries a value. Any other DTO type, a disconnected manager or an exception
        /// yields the empty list r.
        /// </summary>
        public EntityList<SalesArchive> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SalesArchive> r = new EntityList<SalesArchive>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                if (searchParams is SalesArchiveSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(SalesArchive));

                        SalesArchiveSearchDTO s = searchParams as SalesArchiveSearchDTO;

                        // A null, empty or whitespace-only CustomerId adds no clause, so it does
                        // not filter.
                        if (!string.IsNullOrWhiteSpace(s.CustomerId))
                        {
                            query.AddClause(SalesArchiveDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, s.CustomerId);
                        }

                        // Both date bounds are inclusive (LE and GE on TransactionDate), and each
                        // is optional. For example, with only End set the query returns every row
                        // on or before that moment, further limited by CustomerId if one is given.
                        if (s.TransactionDate_End.HasValue)
                        {
                            query.AddClause(SalesArchiveDataRow.TransactionDateEntityColumn, EntityQueryOp.LE, s.TransactionDate_End);
                        }

                        if (s.TransactionDate_Start.HasValue)
                        {
                            query.AddClause(SalesArchiveDataRow.TransactionDateEntityColumn, EntityQueryOp.GE, s.TransactionDate_Start);
                        }

                        return PmUtilities.GetEntities<SalesArchive>(manager, query, strategy);

                    }
                    catch (Exception ex)
                    {
                        // An error while building or running the query is logged here, and control
                        // then falls through to return the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return r;
        }

        /// <summary>
        /// Runs a query built by the caller against SalesArchive. The empty list stands for both a
        /// disconnected manager and a failed query, as well as for no matches.
        /// </summary>
        public EntityList<SalesArchive> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SalesArchive> r = new EntityList<SalesArchive>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                return PmUtilities.GetEntities<SalesArchive>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return r;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, reading through PmUtilities.GetPages. Disconnection
        /// and failures return the empty list.
        /// </summary>
        public EntityList<SalesArchive> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SalesArchive> r = new EntityList<SalesArchive>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                return PmUtilities.GetPages<SalesArchive>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return r;
        }
    }
}
