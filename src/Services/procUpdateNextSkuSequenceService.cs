/*
 * Exposes the procUpdateNextSkuSequence stored procedure through the same IPersistenceService
 * shape as the table services. SearchBy builds a StoredProcRdbQuery from a
 * procUpdateNextSkuSequenceSearchDTO and turns the returned rows into procUpdateNextSkuSequence
 * entities. ToEntityList and ToEntityListPaged pass caller-built queries through PmUtilities. Each
 * of these three methods checks the connection first and logs failures rather than throwing.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    /// <summary>
    /// Runs the stored procedure that advances a company's next SKU sequence. SearchBy runs it;
    /// the procedure result has no key, so GetById gives null.
    /// </summary>
    public class procUpdateNextSkuSequenceService : IPersistenceService<procUpdateNextSkuSequence>, IDisposable
    {
        public void Dispose()
        {
        }

        public procUpdateNextSkuSequence GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Each call with the matching DTO type executes the procedure again, so repeated calls run
        /// it repeatedly; any other DTO type, or null, skips it and returns the empty list.
        /// </summary>
        public EntityList<procUpdateNextSkuSequence> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<procUpdateNextSkuSequence> procOutput = new EntityList<procUpdateNextSkuSequence>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return procOutput;
            }
            try
            {
                if (searchParams is EntityServices.DTO.procUpdateNextSkuSequenceSearchDTO)
                {
                    var searchParam = searchParams as EntityServices.DTO.procUpdateNextSkuSequenceSearchDTO;
                    IdeaBlade.Persistence.Rdb.StoredProcRdbQuery query = new IdeaBlade.Persistence.Rdb.StoredProcRdbQuery("dbo", "procUpdateNextSkuSequence", typeof(RT2_5.Models.procUpdateNextSkuSequence));
                    // Both values are sent as Int64 parameters; CompanyCode 12 and Sequence 500
                    // call the procedure with those two numbers, and the rows it returns become
                    // the list.
                    query.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@pComapanyCode", System.Data.DbType.Int64) { Value = searchParam.CompanyCode });
                    query.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@pSequenceNum", System.Data.DbType.Int64) { Value = searchParam.Sequence });

                    // This call goes straight to manager.GetEntities with only the query, not
                    // through PmUtilities; if it throws, the catch below logs it and procOutput
                    // stays empty.
                    procOutput = manager.GetEntities<procUpdateNextSkuSequence>(query);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return procOutput;
        }

        /// <summary>
        /// Passes a caller-built query to PmUtilities.GetEntities; no connection or an exception
        /// gives an empty list.
        /// </summary>
        public EntityList<procUpdateNextSkuSequence> ToEntityList(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procUpdateNextSkuSequence>();
            }
            try
            {
                return PmUtilities.GetEntities<procUpdateNextSkuSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procUpdateNextSkuSequence>();
        }

        /// <summary>
        /// Same pattern through PmUtilities.GetPages for a paged query, with an empty list on no
        /// connection or a logged exception.
        /// </summary>
        public EntityList<procUpdateNextSkuSequence> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procUpdateNextSkuSequence>();
            }
            try
            {
                return PmUtilities.GetPages<procUpdateNextSkuSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procUpdateNextSkuSequence>();
        }
    }
}
