/*
 * Looks up ServicedItem entities through an IdeaBlade PersistenceManager in three ways: by id, by
 * the fields of a search DTO, or by a query the caller has already built, either plain or paged.
 * Every method first calls PmUtilities.IsConnected. If that check fails, the method logs an info
 * line and returns null or an empty list without querying. Exceptions from the query are caught,
 * logged through the supplied ILoggingService and turned into that same null or empty result, so a
 * caller cannot tell a failure from a search with no match. The class keeps no state, and each
 * call receives its manager, logger, strategy and logging level as arguments.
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
    public class ServicedItemService : IPersistenceService<ServicedItem>
    {
        /// <summary>
        /// Dispose has nothing to release because the class declares no fields.
        /// </summary>
        public void Dispose() { }

        public ServicedItem GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // The connection check sits outside the try, so an exception thrown by
            // PmUtilities.IsConnected itself is not caught here and reaches the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(ServicedItem));
                // The single EQ clause matches the Id column against the long passed in, and the
                // generic GetEntity call types the result as ServicedItem.
                query.AddClause(ServicedItemDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<ServicedItem>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<ServicedItem> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // This empty list is the fallback for every path that does not reach GetEntities: a
            // disconnected manager, a DTO of the wrong type, or a caught exception.
            EntityList<ServicedItem> entities = new EntityList<ServicedItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Any searchParams that is not a ServicedItemSearchDTO, including null, skips the
                // query and falls through to the empty list without any log entry.
                if (searchParams is ServicedItemSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(ServicedItem));
                        ServicedItemSearchDTO searchFields = searchParams as ServicedItemSearchDTO;

                        // A filter is added only when its field is set: numeric codes must be
                        // above zero, and IdNumber must hold non-whitespace text. Zero, negative
                        // or blank fields therefore mean "no filter". For example, CompanyCode 5
                        // and ProductId 12 with everything else unset give two EQ clauses, while a
                        // DTO with nothing set gives a query with no clause at all.
                        if (searchFields.CompanyCode > 0)
                        {
                            query.AddClause(ServicedItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchFields.CompanyCode);
                        }

                        if (!string.IsNullOrWhiteSpace(searchFields.IdNumber))
                        {
                            query.AddClause(ServicedItemDataRow.IdNumberEntityColumn, EntityQueryOp.EQ, searchFields.IdNumber);
                        }

                        if (searchFields.CustomerCode > 0)
                        {
                            query.AddClause(ServicedItemDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, searchFields.CustomerCode);
                        }

                        if (searchFields.ProductId > 0)
                        {
                            query.AddClause(ServicedItemDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchFields.ProductId);
                        }

                        if (searchFields.SerialNumberId > 0)
                        {
                            query.AddClause(ServicedItemDataRow.SerialNumberIdEntityColumn, EntityQueryOp.EQ, searchFields.SerialNumberId);
                        }

                        // The built query goes through the same helper call, with the same
                        // arguments, that ToEntityList uses.
                        return PmUtilities.GetEntities<ServicedItem>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // This catch logs the error and lets control fall through to the final
                        // return, so the outer catch only sees exceptions raised outside this
                        // inner block.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }

        /// <summary>
        /// Runs a caller-built RdbQuery for ServicedItem; the caller owns the clauses, and this
        /// method adds only the connection check and exception handling.
        /// </summary>
        public EntityList<ServicedItem> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<ServicedItem> entities = new EntityList<ServicedItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                return PmUtilities.GetEntities<ServicedItem>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }

        public EntityList<ServicedItem> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<ServicedItem> entities = new EntityList<ServicedItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // The paged query goes to PmUtilities.GetPages with int.MaxValue as its last
                // argument; on error the method returns the empty list instead.
                return PmUtilities.GetPages<ServicedItem>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }
    }
}
