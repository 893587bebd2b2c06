/*
 * Reads QB_ClassMaster rows through a PersistenceManager for callers that use the generic
 * persistence-service interface. Every public method first runs the shared connection check. When
 * that check fails, the method logs an info message and returns null or an empty list without
 * querying. Queries are built as RdbQuery objects with equality clauses and handed to the manager
 * or to PmUtilities to run. Exceptions never escape: each one is passed to the logger and the
 * method falls through to its default result, so a caller cannot tell a failure from an empty
 * answer.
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
    public class QB_ClassMasterService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.QB_ClassMaster>, System.IDisposable
    {
        /// <summary>
        /// Holds no resources, so disposal does nothing; it lets callers wrap the service in a
        /// using block.
        /// </summary>
        public void Dispose() { }


        public RT2_5.Models.QB_ClassMaster GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(QB_ClassMaster));
                // Matches on the ClassId column, so the long Id is compared against that key; for
                // example, Id 42 builds a query for the row whose ClassId equals 42.
                query.AddClause(RT2_5.Models.QB_ClassMasterDataRow.ClassIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<RT2_5.Models.QB_ClassMaster>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            // Reached only after a logged exception, because a disconnected manager already
            // returned null above.
            return null;
        }


        public EntityList<RT2_5.Models.QB_ClassMaster> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_ClassMaster>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Any other DTO type skips the query entirely, and the empty list created above is
                // returned.
                if (searchParams is EntityServices.DTO.QB_ClassMasterSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(QB_ClassMaster));

                        //COMPANY CODE METHOD  --------------------------------------
                        EntityServices.DTO.QB_ClassMasterSearchDTO p = searchParams as EntityServices.DTO.QB_ClassMasterSearchDTO;

                        // A CompanyCode of zero or less adds no clause, which leaves the query
                        // without any filter, so all QB_ClassMaster rows are requested.
                        if (p.CompanyCode > 0) { query.AddClause(RT2_5.Models.QB_ClassMasterDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, p.CompanyCode); }



                        //--------------------------------------------

                        entities = PmUtilities.GetEntities<RT2_5.Models.QB_ClassMaster>(manager, query, strategy);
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

            return entities;
        }

        public EntityList<RT2_5.Models.QB_ClassMaster> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_ClassMaster>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Runs the caller's query unchanged; the only filtering is whatever clauses the
                // caller already added.
                entities = PmUtilities.GetEntities<RT2_5.Models.QB_ClassMaster>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entities;
        }

        public EntityList<RT2_5.Models.QB_ClassMaster> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entities = new EntityList<RT2_5.Models.QB_ClassMaster>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            // Page size and overlap come from the caller's PagedRdbQuery; Int32.MaxValue is passed
            // as the limit, so this method sets no smaller bound of its own.
            try
            {
                // unlimited id count
                entities = PmUtilities.GetPages<RT2_5.Models.QB_ClassMaster>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return entities;
        }

    }
}
