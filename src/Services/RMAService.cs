/*
 * Reads RMA entities through an IdeaBlade PersistenceManager, by company code, by id, by a search
 * DTO, or by a query the caller built, either plain or paged. Every method first calls
 * PmUtilities.IsConnected on the manager. If it reports the manager as not connected, the method
 * logs that and returns an empty list or null without querying. Queries are RdbQuery objects on
 * RMA, and most of them span RMA_RMAItem so the related items come back with each RMA. Exceptions
 * are caught and logged, not rethrown, so a failure reaches the caller as an empty list or null,
 * the same as finding no data.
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
    public class RMAService : IPersistenceService<RMA>
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
           
        }

        public EntityList<RMA> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the try so the catch block can include the query text in its log
            // message.
            var query = new RdbQuery(typeof(RMA));
            try
            {
                if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<RMA>();
                }
                // If this check is false, control leaves the try and the method returns the empty
                // list at the end.
                if (manager.IsConnected)
                {
                    
                    query.AddClause(RMADataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // Spans RMA_RMAItem so the related RMAItem entities are fetched together with
                    // the matching RMAs.
                    query.AddSpan(EntityRelations.RMA_RMAItem);
                    return manager.GetEntities<RMA>(query, strategy, EffDateCriteria.Current);
                }


            }
            catch (Exception ex)
            {
                // The sender label is built with nameof, so renaming the class or the method keeps
                // the label in step, and the message carries the query, the exception text and the
                // stack trace.
                logger.LogException(ex, loggingLevel: loggingLevel, sender: $"{nameof(RMAService)}.{nameof(GetByCompanyCode)} HeadOffice 2.5",
                    message: $"query: {query.ToString()} ,\r\n" +
                    $"Exception:{ex.Message} ,\r\n" +
                    $"Stack Trace:{ex.StackTrace}");
            }
            return new EntityList<RMA>();

        }

        /// <summary>
        /// Acts only on an RMASearchDTO; any other DTO type, or null, yields the empty list. The
        /// company code clause is always added, while the id clause is added only for an id above
        /// zero. For example, CompanyCode 7 with Id 0 queries all of company 7, and Id 42 narrows
        /// the query to that one RMA.
        /// </summary>
        public EntityList<RMA> SearchBy(PersistenceManager manager,IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var _entityList = new EntityList<RMA>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return _entityList;
            }

            try
            {

                if (searchParams is RMASearchDTO)
                {
                    try
                    {
                        var selectedCriterion = 0;

                        var dto = searchParams as RMASearchDTO;
                        var query = new RdbQuery(typeof(RMA));
                        query.AddClause(RMADataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        query.AddSpan(EntityRelations.RMA_RMAItem);
                        if (dto.Id > 0)
                        {
                            query.AddClause(RMADataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                            selectedCriterion++;
                        }

                        if (selectedCriterion > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);

                        }
                        return manager.GetEntities<RMA>(query, strategy, EffDateCriteria.Current);

                    }
                    catch (Exception exDTO)
                    {
                        // The failure is logged with empty sender and message fields, and the
                        // method then falls through to return the empty list.
                        logger.LogException(exDTO, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return _entityList;

        }

        /// <summary>
        /// Runs the caller's query unchanged, adding no clauses or spans.
        /// </summary>
        public EntityList<RMA> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var _entityList = new EntityList<RMA>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return _entityList;
            }
            try
            {
                return manager.GetEntities<RMA>(query, strategy, EffDateCriteria.Current);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return _entityList;
        }

        /// <summary>
        /// Fetches one RMA by id with its items, employee and inventory group relations spanned, so
        /// callers can reach those entities from the result. Returns null when the manager is not
        /// connected or the query throws.
        /// </summary>
        public RMA GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {


            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(RMA));
                query.AddClause(RMADataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                query.AddSpan(EntityRelations.RMA_RMAItem);
                query.AddSpan(EntityRelations.Employee_RMA);
                query.AddSpan(EntityRelations.InvGroup_RMA);

                return manager.GetEntity<RMA>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return null;
        }

        /// <summary>
        /// Paging is handed to PmUtilities.GetPages with the caller's PagedRdbQuery; if that
        /// throws, the error is logged and an empty list is returned.
        /// </summary>
        public EntityList<RMA> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<RMA>();
            }
            try
            {
                return PmUtilities.GetPages<RMA>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<RMA>();
        }
    }
}
