/*
 * Reads TenderType entities through an IdeaBlade PersistenceManager in three ways: by id, by a
 * TenderTypeSearchDTO, or by a plain or paged query the caller supplies. Each query method first
 * checks the manager with PmUtilities.IsConnected. If that check fails, it logs an info message
 * and returns null or an empty list. Filters are added as EQ clauses on TenderTypeDataRow columns,
 * and the query runs through manager.GetEntity or PmUtilities. Exceptions from these steps are
 * logged and replaced by null or an empty list rather than rethrown. The class keeps no fields and
 * Dispose is empty.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
#nullable enable
namespace EntityServices.Services
{
    public class TenderTypeService : IPersistenceService<TenderType>
    {
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns null when the manager is not connected or when the lookup throws. Otherwise it
        /// returns whatever manager.GetEntity gives for the Id clause.
        /// </summary>
        public TenderType? GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // The inner catch logs any failure while building or running the query. Control
                // then falls through to the null return below.
                try
                {
                    RdbQuery query = new RdbQuery(typeof(TenderType));
                    query.AddClause(TenderTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<TenderType>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }

        /// <summary>
        /// Unlike SpeedMenuService.SearchBy, company code is filtered only when it is positive. A
        /// DTO with CompanyCode 0, Id 0 and both flags null adds no clauses at all, so the query is
        /// not limited to any company.
        /// </summary>
        public EntityList<TenderType> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TenderType> retVal = new EntityList<TenderType>();
            
            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                // A searchParams that is null or not a TenderTypeSearchDTO skips the query and
                // returns the empty list without logging.
                if (searchParams is TenderTypeSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(TenderType));
                        TenderTypeSearchDTO _search = searchParams as TenderTypeSearchDTO;
                        
                        if (_search.CompanyCode > 0)
                        {
                            query.AddClause(TenderTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, _search.CompanyCode);
                        }

                        if (_search.Id > 0)
                        {
                            query.AddClause(TenderTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, _search.Id);
                        }

                        // Accepted and IsCustomTender are three-state: null leaves that column
                        // unfiltered, and a value restricts the result to it. Example: Accepted
                        // true with IsCustomTender null adds only Accepted = true.
                        if (_search.Accepted != null)
                        {
                            query.AddClause(TenderTypeDataRow.AcceptedEntityColumn, EntityQueryOp.EQ, _search.Accepted);
                        }
                        
                        if (_search.IsCustomTender != null)
                        {
                            query.AddClause(TenderTypeDataRow.IsCustomTenderEntityColumn, EntityQueryOp.EQ, _search.IsCustomTender);
                        }

                        // The result is assigned rather than returned, so a failure keeps the
                        // empty list created at the start.
                        retVal = PmUtilities.GetEntities<TenderType>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }

        /// <summary>
        /// Runs the caller's query as given, with no clauses added. An exception leaves the initial
        /// empty list as the result.
        /// </summary>
        public EntityList<TenderType> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TenderType> retVal = new EntityList<TenderType>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetEntities<TenderType>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }
        /// <summary>
        /// Paged counterpart of ToEntityList: PmUtilities.GetPages runs the PagedRdbQuery, and the
        /// same empty-list fallback applies on failure.
        /// </summary>
        public EntityList<TenderType> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TenderType> retVal = new EntityList<TenderType>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetPages<TenderType>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }
    }
}
