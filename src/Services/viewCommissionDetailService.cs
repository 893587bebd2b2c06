/*
 * Reads rows of the commission detail view: one row by Id, a search filtered by company, inventory
 * group, workstation, time window and transaction status, or a plain or paged query the caller
 * builds. Every method first checks the connection through PmUtilities.IsConnected. Any exception
 * is logged at the caller's logging level and not rethrown, giving null or an empty list. The
 * search turns each set field of viewCommissionDetailSearchDTO into one query clause and then runs
 * the query once. The class has no fields, so Dispose is empty.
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
    public class viewCommissionDetailService : IPersistenceService<viewCommissionDetail>
    {
        public void Dispose() { }
        /// <summary>
        /// Looks up a row by equality on the Id column. It returns null both when the manager is
        /// not connected and when the query throws.
        /// </summary>
        public viewCommissionDetail GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewCommissionDetail));
                    query.AddClause(viewCommissionDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewCommissionDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
        public EntityList<viewCommissionDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCommissionDetail> results = new EntityList<viewCommissionDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                string notConnected = "Persistence Manager is not connected!";
                logger.LogInfo(notConnected, loggingLevel);
                return results;
            }
            try
            {
                // Only a viewCommissionDetailSearchDTO is searched. Any other type, and null,
                // returns the empty list created above.
                if (searchParams is viewCommissionDetailSearchDTO)
                {
                    try
                    {
                        RdbQuery queryViewCommissionDetail = new RdbQuery(typeof(viewCommissionDetail));
                        viewCommissionDetailSearchDTO searchDTO = searchParams as viewCommissionDetailSearchDTO;

                        // Id filters apply only when the value is above zero, so 0 means "any".
                        // Unlike the cash drawer search, this search has no employee filter.
                        if (searchDTO.CompanyCode > 0) queryViewCommissionDetail.AddClause(viewCommissionDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);
                        if (searchDTO.InvGroupId > 0) queryViewCommissionDetail.AddClause(viewCommissionDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchDTO.InvGroupId);
                        if (searchDTO.WorkstationId > 0) queryViewCommissionDetail.AddClause(viewCommissionDetailDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, searchDTO.WorkstationId);
                        // Both bounds use the Timestamp column, GE for the start and LE for the
                        // end, so a window from start S to end E includes rows stamped exactly S
                        // or exactly E.
                        if (searchDTO.TimeStamp_Start != null) queryViewCommissionDetail.AddClause(viewCommissionDetailDataRow.TimestampEntityColumn, EntityQueryOp.GE, searchDTO.TimeStamp_Start);
                        if (searchDTO.TimeStamp_End != null) queryViewCommissionDetail.AddClause(viewCommissionDetailDataRow.TimestampEntityColumn, EntityQueryOp.LE, searchDTO.TimeStamp_End);
                        // The In clause matches any status in the list. For a list holding 2 and
                        // 5, rows with status 2 or status 5 are returned, and an empty list adds
                        // no status filter. If the list is null, reading Count throws, and the
                        // catch below logs that and returns the empty list.
                        if (searchDTO.TransactionStatusList.Count > 0) queryViewCommissionDetail.AddClause(viewCommissionDetailDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, searchDTO.TransactionStatusList);
                        return PmUtilities.GetEntities<viewCommissionDetail>(manager, queryViewCommissionDetail, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // Any failure while building or running the query is logged and answered
                        // with the empty results list.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                        return results;
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewCommissionDetail>();
            }
            return results;
        }
        /// <summary>
        /// Runs a caller-built query and returns the same empty list whether the manager was
        /// disconnected or the query threw.
        /// </summary>
        public EntityList<viewCommissionDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCommissionDetail> results = new EntityList<viewCommissionDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                string notConnected = "Persistence Manager is not connected!";
                logger.LogInfo(notConnected, loggingLevel);
                return results;
            }
            try { return PmUtilities.GetEntities<viewCommissionDetail>(manager, query, strategy, 1); }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return results;
        }
        /// <summary>
        /// Paged form of ToEntityList. It passes the PagedRdbQuery to PmUtilities.GetPages and
        /// falls back to the same empty list on disconnect or error.
        /// </summary>
        public EntityList<viewCommissionDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCommissionDetail> results = new EntityList<viewCommissionDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                string notConnected = "Persistence Manager is not connected!";
                logger.LogInfo(notConnected, loggingLevel);
                return results;
            }
            try { return PmUtilities.GetPages<viewCommissionDetail>(manager, query, strategy); }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return results;
        }
    }
}
