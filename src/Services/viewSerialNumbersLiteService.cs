/*
 * Reads rows of the lite serial-numbers view through a PersistenceManager: by id, through a search
 * DTO turned into an RdbQuery, or through a query the caller built (plain or paged). Each method
 * first calls PmUtilities.IsConnected and, when it fails, logs an info message and returns early.
 * Every method catches and logs exceptions, so callers get null or an empty list rather than an
 * exception when something fails.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class viewSerialNumbersLiteService : IPersistenceService<viewSerialNumbersLite>
    {
        #region IDisposable Support
        /// <summary>
        /// Dispose does nothing, so a using block around this service releases nothing of its own.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region manager Methods
        /// <summary>
        /// Returns null both when disconnected and when the query throws; the two cases differ only
        /// in what gets logged.
        /// </summary>
        public viewSerialNumbersLite GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewSerialNumbersLite));
                query.AddClause(viewSerialNumbersLiteDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewSerialNumbersLite>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// Only a viewSerialNumbersLiteSearchDTO builds a query; any other DTO type, or null,
        /// returns the empty list without writing to the log.
        /// </summary>
        public EntityList<viewSerialNumbersLite> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSerialNumbersLite> entities = new EntityList<viewSerialNumbersLite>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                if (searchParams is EntityServices.DTO.viewSerialNumbersLiteSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewSerialNumbersLite));
                        var sParams = searchParams as EntityServices.DTO.viewSerialNumbersLiteSearchDTO;

                        // Ids of zero or less count as unset and add no clause.
                        if (sParams.CompanyCode > 0) { query.AddClause(viewSerialNumbersLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sParams.CompanyCode); }
                        if (sParams.InvGroupId > 0) { query.AddClause(viewSerialNumbersLiteDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, sParams.InvGroupId); }
                        if (sParams.ProductId > 0) { query.AddClause(viewSerialNumbersLiteDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, sParams.ProductId); }
                        // The three flags are filtered only when not null, so false still adds an
                        // equality clause and selects, for example, unsold rows, while null leaves
                        // that flag unfiltered.
                        if (sParams.IsSold != null) { query.AddClause(viewSerialNumbersLiteDataRow.IsSoldEntityColumn, EntityQueryOp.EQ, sParams.IsSold); }
                        if (sParams.IsDefective != null) { query.AddClause(viewSerialNumbersLiteDataRow.IsDefectiveEntityColumn, EntityQueryOp.EQ, sParams.IsDefective); }
                        if (sParams.IsLostItem != null) { query.AddClause(viewSerialNumbersLiteDataRow.IsLostItemEntityColumn, EntityQueryOp.EQ, sParams.IsLostItem); }


                        // Clauses accumulate on the one query; with no field set, the query covers
                        // the whole view.
                        return PmUtilities.GetEntities<viewSerialNumbersLite>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, loggingLevel: loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            // Reached after a non-matching DTO type or a logged exception; this is always the
            // fresh empty list created at the top.
            return entities;
        }
        /// <summary>
        /// Runs a query the caller built, adding only the connection check and the exception
        /// logging.
        /// </summary>
        public EntityList<viewSerialNumbersLite> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSerialNumbersLite> entities = new EntityList<viewSerialNumbersLite>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetEntities<viewSerialNumbersLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return entities;
        }
        /// <summary>
        /// Same as ToEntityList, but the PagedRdbQuery is passed to PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewSerialNumbersLite> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSerialNumbersLite> entities = new EntityList<viewSerialNumbersLite>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetPages<viewSerialNumbersLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return entities;
        }
        #endregion
    }
}
