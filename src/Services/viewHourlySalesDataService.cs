/*
 * Reads viewHourlySalesData entities through an IdeaBlade PersistenceManager. It offers lookup by
 * the MinId column, a filtered search from a viewHourlySalesDataSearchDTO, and execution of plain
 * or paged queries that the caller builds. Every method starts with PmUtilities.IsConnected, and
 * when that fails it logs at info level and returns null or an empty list. Exceptions from
 * building or running a query are logged with the method's name and not rethrown. The class keeps
 * no state; all dependencies are passed into each call.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.Interfaces;
using EntityServices.Utilities;
using System.Web.UI.WebControls;

namespace EntityServices.Services
{
    /// <summary>
    /// IPersistenceService implementation for viewHourlySalesData; Dispose has nothing to release.
    /// </summary>
    public class viewHourlySalesDataService 
        : IPersistenceService<viewHourlySalesData>
    {
        public void Dispose()
        {
            // Nothing to dispose
        }

        /// <summary>
        /// The long Id is compared with MinIdEntityColumn, not an Id column, so callers must pass a
        /// MinId value. Null comes back when nothing matches, when the connection check fails, or
        /// when the query throws.
        /// </summary>
        public viewHourlySalesData GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewHourlySalesData));
                query.AddClause(viewHourlySalesDataDataRow.MinIdEntityColumn, EntityQueryOp.EQ, Id);
                return (manager.GetEntity<viewHourlySalesData>(query, strategy) as viewHourlySalesData);
            }
            catch (Exception e)
            {
                // The reflected method name tags the log entry, since the other text fields are
                // passed empty.
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return null;
        }

        public EntityList<viewHourlySalesData> SearchBy(PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewHourlySalesData>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            // A searchParams that is null or not a viewHourlySalesDataSearchDTO fails the is test
            // and returns the empty list without running a query.
            if (searchParams is DTO.viewHourlySalesDataSearchDTO)
            {
                try
                {
                    var query = new RdbQuery(typeof(viewHourlySalesData));
                    DTO.viewHourlySalesDataSearchDTO dto = searchParams as DTO.viewHourlySalesDataSearchDTO;
                    // CompanyCode, InvGroupId and WorkstationId each add a filter only when above
                    // zero; zero or negative values leave that column unrestricted.
                    if (dto.CompanyCode > 0)
                    {
                        query.AddClause(viewHourlySalesDataDataRow.CompanyCodeEntityColumn,
                            EntityQueryOp.EQ, dto.CompanyCode);
                    }

                    // The two optional dates bound the EndDateTest column inclusively. A start S
                    // alone keeps rows at or after S, an end E alone keeps rows at or before E,
                    // and both together give the closed range from S to E.
                    if (dto.EndDate_start.HasValue)
                    {
                        query.AddClause(viewHourlySalesDataDataRow.EndDateTestEntityColumn,
                            EntityQueryOp.GE,
                            dto.EndDate_start);
                    }

                    if (dto.EndDate_end.HasValue)
                    {
                        query.AddClause(viewHourlySalesDataDataRow.EndDateTestEntityColumn,
                            EntityQueryOp.LE,
                            dto.EndDate_end);
                    }

                    if (dto.InvGroupId > 0)
                    {
                        query.AddClause(viewHourlySalesDataDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                    }
                    if (dto.WorkstationId > 0)
                    {
                        query.AddClause(viewHourlySalesDataDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, dto.WorkstationId);
                    }
                    // When OnlyCompleteStatus is set, only rows whose TransactionStatus equals the
                    // string Complete are kept.
                    if (dto.OnlyCompleteStatus)
                    {
                        query.AddClause(viewHourlySalesDataDataRow.TransactionStatusEntityColumn,
                            EntityQueryOp.EQ, "Complete");
                    }
                    // The query runs through PmUtilities.GetEntities under the caller's
                    // QueryStrategy; any exception leaves results as the empty list.
                    results = PmUtilities.GetEntities<viewHourlySalesData>(manager, query, strategy);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty,
                        loggingLevel, false, string.Empty, string.Empty, string.Empty,
                        string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
            return results;
        }

        /// <summary>
        /// Runs the caller's RdbQuery as given after the connection check, and returns an empty
        /// list on disconnect or error.
        /// </summary>
        public EntityList<viewHourlySalesData> ToEntityList(PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewHourlySalesData>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                results = PmUtilities.GetEntities<viewHourlySalesData>(manager, query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return results;
        }

        /// <summary>
        /// Paged version of ToEntityList: PmUtilities.GetPages receives the PagedRdbQuery, and a
        /// failed connection check or a thrown exception yields an empty list.
        /// </summary>
        public EntityList<viewHourlySalesData> ToEntityListPaged(PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewHourlySalesData>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                results = PmUtilities.GetPages<viewHourlySalesData>(manager, query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return results;
        }
    }
}
