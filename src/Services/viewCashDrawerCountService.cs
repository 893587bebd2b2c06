/*
 * Reads rows of the cash drawer count view through an IdeaBlade PersistenceManager: one row by Id,
 * a filtered search, or a caller-built plain or paged query. Each public method first asks
 * PmUtilities.IsConnected, and if that returns false it gives back an empty result without
 * querying. Exceptions are logged through the supplied ILoggingService at the caller's logging
 * level and are not rethrown, so callers get null or an empty list instead of an error. The class
 * has no fields, so Dispose does nothing and one instance can serve any number of calls.
 */
using System;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class viewCashDrawerCountService : IPersistenceService<viewCashDrawerCount>
    {
        public void Dispose() { }
        /// <summary>
        /// Builds an equality query on the Id column and passes it to PmUtilities.GetEntity. It
        /// returns null when the manager is not connected and also when the query throws, so a null
        /// result alone does not tell the caller which of these happened.
        /// </summary>
        public viewCashDrawerCount GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewCashDrawerCount));
                    query.AddClause(viewCashDrawerCountDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewCashDrawerCount>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// The results list is the fallback returned on every early exit: a disconnected manager,
        /// search parameters of the wrong type, or a failed query.
        /// </summary>
        public EntityList<viewCashDrawerCount> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCashDrawerCount> results = new EntityList<viewCashDrawerCount>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                string notConnected = "Persistence Manager is not connected!";
                logger.LogInfo(notConnected, loggingLevel);
                return results;
            }
            try
            {
                // Only a viewCashDrawerCountSearchDTO is understood. Any other type, and null,
                // fails this test, skips the query and reaches the empty list at the end.
                if (searchParams is viewCashDrawerCountSearchDTO)
                {
                    try
                    {
                        RdbQuery queryViewCashDrawerCount = new RdbQuery(typeof(viewCashDrawerCount));
                        viewCashDrawerCountSearchDTO searchDTO = searchParams as viewCashDrawerCountSearchDTO;

                        // A filter is added only when its field is set, and ids of zero or below
                        // count as unset. A DTO with CompanyCode 0 and EmployeeId 7 therefore
                        // queries on EmployeeId alone, and a DTO with no field set adds no clause
                        // at all.
                        if (searchDTO.CompanyCode > 0) queryViewCashDrawerCount.AddClause(viewCashDrawerCountDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);
                        if (searchDTO.InvGroupId > 0) queryViewCashDrawerCount.AddClause(viewCashDrawerCountDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchDTO.InvGroupId);
                        if (searchDTO.WorkstationId > 0) queryViewCashDrawerCount.AddClause(viewCashDrawerCountDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, searchDTO.WorkstationId);
                        if (searchDTO.EmployeeId > 0) queryViewCashDrawerCount.AddClause(viewCashDrawerCountDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, searchDTO.EmployeeId);
                        // Start and end both apply to the same TimeStamp column, with GE and LE,
                        // so both endpoints are included. Either one may be given alone for an
                        // open-ended range.
                        if (searchDTO.TimeStamp_Start != null) queryViewCashDrawerCount.AddClause(viewCashDrawerCountDataRow.TimeStampEntityColumn, EntityQueryOp.GE, searchDTO.TimeStamp_Start);
                        if (searchDTO.TimeStamp_End != null) queryViewCashDrawerCount.AddClause(viewCashDrawerCountDataRow.TimeStampEntityColumn, EntityQueryOp.LE, searchDTO.TimeStamp_End);
                        return PmUtilities.GetEntities<viewCashDrawerCount>(manager, queryViewCashDrawerCount, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // Failures while building or running the query are logged and turned into
                        // the empty list created at the top.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                        return results;
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewCashDrawerCount>();
            }
            return results;
        }
        /// <summary>
        /// Runs a query the caller has already built, for clauses SearchBy does not offer. The
        /// result is an empty list on disconnect or on error.
        /// </summary>
        public EntityList<viewCashDrawerCount> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewCashDrawerCount>();
            }
            try
            {
                return PmUtilities.GetEntities<viewCashDrawerCount>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewCashDrawerCount>();
        }
        /// <summary>
        /// Works like ToEntityList, but hands the caller's PagedRdbQuery to PmUtilities.GetPages so
        /// results come back in pages.
        /// </summary>
        public EntityList<viewCashDrawerCount> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewCashDrawerCount>();
            }
            try
            {
                return PmUtilities.GetPages<viewCashDrawerCount>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewCashDrawerCount>();
        }
    }
}
