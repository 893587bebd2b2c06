/*
 * Reads TransferDetail entities through an IdeaBlade PersistenceManager, either from a query built
 * inside the method from its arguments or from one the caller supplies. Each method first asks
 * PmUtilities.IsConnected. On a negative answer it logs an info message at loggingLevel and
 * returns an empty list or null without querying. Query errors are caught and logged. Most methods
 * then fall back to an empty list, but GetById and GetByIdList return null.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;


namespace EntityServices.Services
{
    public class TransferDetailService : IPersistenceService<TransferDetail>, IDisposable
    {
        /// <summary>
        /// The class has no fields, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Calls manager.GetEntities directly, unlike the other list queries in this class, which
        /// go through PmUtilities.
        /// </summary>
        public EntityList<TransferDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransferDetail>();
                }
                // If the helper passes but manager.IsConnected is false, control falls to the
                // empty list at the end with no log entry.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(TransferDetail));
                    query.AddClause(TransferDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<TransferDetail>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return new EntityList<TransferDetail>();
        }

        /// <summary>
        /// Filters by CompanyCode and by Id, each only when above zero. CompanyCode 4 with Id 0
        /// selects every detail of company 4. Setting both narrows the result to that id within
        /// that company. With neither set, the query has no clauses and is unfiltered. A
        /// non-matching DTO type, or null, returns the empty result.
        /// </summary>
        public EntityList<TransferDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransferDetail> result = new EntityList<TransferDetail>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is TransferDetailSearchDTO)
                {
                    try
                    {
                        int queryParams = 0;

                        var transferDetailSearchParams = searchParams as TransferDetailSearchDTO;
                        var query = new RdbQuery(typeof(TransferDetail));
                        if (transferDetailSearchParams.CompanyCode > 0)
                        {
                            query.AddClause(TransferDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, transferDetailSearchParams.CompanyCode);
                            queryParams++;
                        }
                        if (transferDetailSearchParams.Id > 0) 
                        { 
                            query.AddClause(TransferDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, transferDetailSearchParams.Id);
                            queryParams++;
                        }
                        return PmUtilities.GetEntities<TransferDetail>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // The outer handler below only sees exceptions raised outside this block,
                        // such as one thrown by this LogException call.
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// Runs a caller-built query; returns an empty list when disconnected or on error.
        /// </summary>
        public EntityList<TransferDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransferDetail> result = new EntityList<TransferDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetEntities<TransferDetail>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the detail with this Id as GetEntity yields it, or null when either connection
        /// check fails or the query throws.
        /// </summary>
        public TransferDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(TransferDetail));
                    query.AddClause(TransferDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<TransferDetail>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return null;
        }

        /// <summary>
        /// Fetches every detail whose Id is in ids through an In clause; ids {5, 9} selects rows 5
        /// and 9. A failed helper check gives an empty list. An exception or a failed second
        /// IsConnected check gives null, so callers must handle both.
        /// </summary>
        public EntityList<TransferDetail> GetByIdList(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransferDetail>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(TransferDetail));
                    query.AddClause(TransferDetailDataRow.IdEntityColumn, EntityQueryOp.In, ids);
                    return PmUtilities.GetEntities<TransferDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return null;
        }

        public EntityList<TransferDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TransferDetail>();
            }
            try
            {
                // Both the disconnected and the error path give an empty list rather than null.
                return PmUtilities.GetPages<TransferDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // The caller's loggingLevel is recorded with the exception here, unlike the other
                // catches in this class.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TransferDetail>();
        }

        /// <summary>
        /// Returns the detail rows whose TransferId equals transferId. It takes the concrete
        /// LoggingService rather than ILoggingService, so callers must pass that type.
        /// </summary>
        public EntityList<TransferDetail> GetByTransferId(PersistenceManager manager, long transferId, LoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransferDetail>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(TransferDetail));
                    query.AddClause(TransferDetailDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, transferId);

                    return PmUtilities.GetEntities<TransferDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return new EntityList<TransferDetail>();
        }
    }
}
