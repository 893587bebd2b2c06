/*
 * Reads QB_ErrorLog rows through a PersistenceManager in the same pattern as the other entity
 * services: a connection check, an RdbQuery built from equality and range clauses, and execution
 * through the manager or PmUtilities. Its search can narrow rows by company code, by id and by an
 * inclusive creation-date window taken from a QB_ErrorLogSearchDTO. Every method catches and logs
 * its exceptions and returns null or an empty list. As a result, a failure looks the same to a
 * caller as no data.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;


namespace EntityServices.Services
{
    public class QB_ErrorLogService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.QB_ErrorLog>, System.IDisposable
    {
        /// <summary>
        /// There is nothing to release, so disposal is empty.
        /// </summary>
        public void Dispose() { }


        public RT2_5.Models.QB_ErrorLog GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // The inner handler logs any query error first, so the outer handler would only
                // see an exception thrown by the logger itself.
                try
                {
                    RdbQuery query = new RdbQuery(typeof(QB_ErrorLog));
                    // Matches the Id column exactly against the long argument.
                    query.AddClause(RT2_5.Models.QB_ErrorLogDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<RT2_5.Models.QB_ErrorLog>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return null;
        }


        public EntityList<RT2_5.Models.QB_ErrorLog> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_ErrorLog>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A search with any other DTO type returns the empty list without touching the
                // database.
                if (searchParams is EntityServices.DTO.QB_ErrorLogSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(QB_ErrorLog));

                        //COMPANY CODE METHOD  --------------------------------------
                        EntityServices.DTO.QB_ErrorLogSearchDTO p = searchParams as EntityServices.DTO.QB_ErrorLogSearchDTO;

                        if (p.CompanyCode > 0) { query.AddClause(RT2_5.Models.QB_ErrorLogDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, p.CompanyCode); }
                        // An Id of zero or less is treated as unset and adds no clause.
                        if (p.Id > 0) { query.AddClause(RT2_5.Models.QB_ErrorLogDataRow.IdEntityColumn, EntityQueryOp.EQ, p.Id); }
                        // The two date checks build an inclusive range, GE on the start and LE on
                        // the end, so a row created exactly at either bound is kept. Setting only
                        // the start leaves the range open at the end, and setting only the end
                        // leaves it open at the start. With neither set, no date clause is added.
                        if (p.CreateDate_Start != null) { query.AddClause(RT2_5.Models.QB_ErrorLogDataRow.CreateDateEntityColumn, EntityQueryOp.GE, p.CreateDate_Start); }
                        if (p.CreateDate_End != null) { query.AddClause(RT2_5.Models.QB_ErrorLogDataRow.CreateDateEntityColumn, EntityQueryOp.LE, p.CreateDate_End); }


                        //--------------------------------------------

                        entities = PmUtilities.GetEntities<RT2_5.Models.QB_ErrorLog>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            // Holds the search results, or the empty list when the DTO type did not match or the
            // query threw.
            return entities;
        }

        public EntityList<RT2_5.Models.QB_ErrorLog> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_ErrorLog>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Runs the caller-built query unchanged.
                entities = PmUtilities.GetEntities<RT2_5.Models.QB_ErrorLog>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entities;
        }

        public EntityList<RT2_5.Models.QB_ErrorLog> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_ErrorLog>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            // Paging settings come from the caller's PagedRdbQuery; this method adds no filter and
            // passes Int32.MaxValue as the limit.
            try
            {
                // unlimited id count
                entities = PmUtilities.GetPages<RT2_5.Models.QB_ErrorLog>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entities;
        }

    }
}
